/*
 * Holds one register-zone record whose properties map to the JSON keys code, name, startAddress,
 * endAddress, regCount and functions through Newtonsoft attributes.
 */
using System;
namespace VALMELIX.Helpers.ModbusAddressUnloader
{
    public class ZonesData
    {
        #region Json-pacing
        [Newtonsoft.Json.JsonProperty("code")]
        public int Code { get; set; }
        [Newtonsoft.Json.JsonProperty("name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("startAddress")]
        public int StartAddress { get; set; }
        [Newtonsoft.Json.JsonProperty("endAddress")]
        public int EndAddress { get; set; }
        [Newtonsoft.Json.JsonProperty("regCount")]
        public int RegCount { get; set; }
        /// <summary>
        /// Function codes arrive as a JSON integer array.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("functions")]
        public int[] Func { get; set; }
        #endregion
        /// <summary>
        /// Code and Name are left at 0 and null here unless assigned afterwards.
        /// </summary>
        public ZonesData(int startAddress, int endAddress, int regCount, int[] func)
        {
            StartAddress = startAddress;
            EndAddress = endAddress;
            RegCount = regCount;
            Func = func;
        }
    }
}
