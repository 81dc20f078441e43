/*
 * Client failure exception with a caller-supplied message and an FsResult that defaults to
 * FAILURE_ERROR.
 */
using System;

namespace APS.Modbus
{
    public class ModbusClientException : Exception
    {
        public override string Message { get; }

        internal ModbusClientException(string msg)
        {
            Message = msg;
        }

        public FsResult Result = FsResult.FAILURE_ERROR;
    }
}
