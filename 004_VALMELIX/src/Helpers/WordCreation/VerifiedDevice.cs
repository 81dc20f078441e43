/*
 * Holds one verified device's details as strings, each bound through Newtonsoft to a JSON key
 * spelled exactly like its property.
 */
using System;
using System.Windows;
namespace VALMELIX.Helpers.WordCreation
{
    public class VerifiedDevice
    {

        #region JSON delcaration
        [Newtonsoft.Json.JsonProperty("Name")]
        public string Name { get; set; }
        [Newtonsoft.Json.JsonProperty("Type")]
        public string Type { get; set; }
        [Newtonsoft.Json.JsonProperty("SerialNumber")]
        public string SerialNumber { get; set; }
        [Newtonsoft.Json.JsonProperty("SertificateNumber")]
        public string SertificateNumber { get; set; }
        /// <summary>
        /// Kept as text, so no date format is parsed or checked here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("DateOfNextVerification")]
        public string DateOfNextVerification { get; set; }
        #endregion
    }
}
