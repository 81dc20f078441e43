/*
 * Exception that records which Modbus function code was rejected, as the enum member's name.
 */
using System;

namespace APS.Modbus
{
    public class IllegalModbusFunctionException : Exception
    {
        public readonly string FunctionName;

        internal IllegalModbusFunctionException(FunctionCode code)
        {
            FunctionName = code.ToString();
        }
    }
}
