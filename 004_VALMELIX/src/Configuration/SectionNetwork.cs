/*
 * Settings section bound to the INI section named Network, holding the second Ethernet interface's
 * enable flag, address, mask, gateway and DHCP flag with their defaults. Legacy adjusts these for
 * configurations written before version 1.0.0.
 */
using System;
using System.Collections.Generic;

using IniParser.Model;

using VALMELIX.Helpers;


namespace VALMELIX.Configuration
{
    public class SectionNetwork : Section
    {
        public ParamBool                Ethernet2_Enable = new ParamBool (true, "");
        public ParamString              Ethernet2_Ip     = new ParamString ("192.168.87.200", 15, "");
        public ParamString              Ethernet2_Mask   = new ParamString ("255.255.255.0", 15, "");
        public ParamString              Ethernet2_Gateway = new ParamString ("192.168.87.1", 15, "");
        public ParamBool                Ethernet2_DHCP   = new ParamBool (true, "");


        public SectionNetwork (FileData fileData) :
            base (fileData, "Network")
        {
            InitVariables ();
        }


        protected override void SetSupportedCulture ()
        {
        }

        public override void Legacy (IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (mFileData.Config.Version < new Version (1, 0, 0))
            {
                // DHCP defaults to true, but configurations older than 1.0.0 get it switched off;
                // for example, a 0.9.0 file loads with DHCP false.
                Ethernet2_DHCP.Value = false;
            }
        }
    }
}
