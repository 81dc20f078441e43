/*
 * Holds a device's identification record as plain settable properties: raw chip ID bytes, version,
 * board revisions, serial number, unique ID words, and terminal and scheme types with their
 * permitted values. ChipIDString renders ChipID as text through Utils.
 */
using System;
using System.Security.Cryptography;

using VALMELIX.Helpers;

namespace VALMELIX.Configuration
{
    public class IdZone
    {
        public byte[]          ChipID               { get; set; }
        /// <summary>
        /// Starts at 0.0.0, so a record that was never filled still holds a usable Version instead
        /// of null.
        /// </summary>
        public Version         Version              { get; set; } = new Version (0, 0, 0);
        public MB_REV          MB_Revision          { get; set; }
        public PB_REV          PB_Revision          { get; set; }
        public ushort          SerialNumber         { get; set; }
        public ushort          Epoch                { get; set; }
        public SRESULT         Result               { get; set; }
        public ushort          Status               { get; set; }
        public ushort          Busy                 { get; set; }
        public uint[]          UniqueId             { get; set; } = new uint[3];
        public TerminalTypeDebugEnum TerminalType       { get; set; }
        public SchemeTypeEnum  SchemeType           { get; set; }
        public uint            PermittedTerminalType { get; set; }
        public uint            PermittedSchemeType  { get; set; }

        public string ChipIDString
        { 
            get
            {
                // Recomputed on every read, so it follows any later assignment to ChipID.
                return Utils.ConvertChipIDToString (ChipID);
            }
        }


        public void Update ()
        {
        }
    }
}
