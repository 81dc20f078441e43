/*
 * Holds the general settings of one configuration-file section and moves them between public
 * fields and INI key/value pairs. ReadVariables fills the fields from a section, WriteVariables
 * stores them back, and Legacy adjusts the fields for files older than version 1.1.0. Application
 * type and scheme are kept as two fields but stored as one combined number, converted through
 * ConfigurationTypeSetting.
 */
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using System;
using System.Collections.Generic;
using System.Windows;

namespace VALMELIX.Configuration
{
    public class Configuration : Section
    {
        public ApplicationTypeEnum ApplicationType;
        public SchemeTypeEnum SchemeType;
        public TerminalTypeEnum TerminalType;
        public FeederTypeEnum FeederType;
        public BusCouplerTypeEnum BusCouplerType;
        public string Location = "";
        /// <summary>
        /// Declared as double, but ReadVariables parses it as an int, so a fractional value in the
        /// file is not read back.
        /// </summary>
        public double TerminalNumber = 1;
        public string CompanyName = "";

        private const string mTerminalKeyName = "Terminal";
        private const string mSchemeTypeKeyName = "SchemeType";
        private const string mTerminalTypeKeyName = "TerminalType";
        /// <summary>
        /// Key name under which files older than 1.0.0 kept the feeder type; only Legacy reads it.
        /// </summary>
        private const string mFeederTypeOldKeyName = "B_8_0";
        private const string mFeederTypeKeyName = "FeederType";
        private const string mLocationKeyName = "Location";
        private const string mTerminalNumberKeyName = "TerminalNumber";
        private const string mCompanyNameKeyName = "CompanyName";

        public Configuration(ApplicationTextViewModel applicationText, FileData fileData, ApplicationTypeEnum applicationType = ApplicationTypeEnum.Rpa, TerminalTypeEnum terminalType = TerminalTypeEnum.Type100, SchemeTypeEnum schemeType = SchemeTypeEnum.Option1) : base(applicationText, fileData, applicationType, terminalType, schemeType, "Config")
        {
            ApplicationType = applicationType;
            TerminalType = terminalType;
            SchemeType = schemeType;
            // The company name starts from the application text and keeps that value until
            // ReadVariables replaces it.
            CompanyName = mApplicationText.LlcApsText;
        }

        protected override void SetSupportedCulture()
        {
        }

        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // A missing or non-numeric value makes TryParse yield 0, so the field becomes enum
            // value 0 rather than keeping its old value. The feeder type, bus coupler type and
            // terminal number below behave the same way.
            int.TryParse(sectionData.Keys[mTerminalTypeKeyName], out int terminalType);
            TerminalType = (TerminalTypeEnum)terminalType;

            // One combined number sets both fields: for example, 3 gives Fabt with Option2. On a
            // failed parse both fields keep their constructor values. A number outside 1..8
            // throws.
            if (int.TryParse(sectionData.Keys[mSchemeTypeKeyName], out int schemeTypeAll))
            {
                SchemeType = ConfigurationTypeSetting.GetSchemeType(schemeTypeAll);
                ApplicationType = ConfigurationTypeSetting.GetApplicationType(schemeTypeAll);
            }
            int.TryParse(sectionData.Keys[mFeederTypeKeyName], out int feederType);
            FeederType = (FeederTypeEnum)feederType;
            int.TryParse(sectionData.Keys["BusCouplerType"], out int liveBusType);
            BusCouplerType = (BusCouplerTypeEnum)liveBusType;
            Location = Utils.Deshielding(sectionData.Keys[mLocationKeyName]);
            int.TryParse(sectionData.Keys[mTerminalNumberKeyName], out int terminalNumber);
            TerminalNumber = terminalNumber;
            CompanyName = Utils.Deshielding(sectionData.Keys[mCompanyNameKeyName]);
        }

        public override void WriteVariables(SectionData sectionData)
        {
            // Writes one of two quoted literals, chosen by mFileData.IsFabt.
            sectionData.Keys[mTerminalKeyName] = mFileData.IsFabt ? "\"БАВР\"" : "\"РЗА\"";
            sectionData.Keys[mTerminalTypeKeyName] = ((int)TerminalType).ToString();
            // The pair is stored as its 1-based table position: for example, Rpa with Option3 is
            // written as 6. A pair not in the table is written as 0.
            sectionData.Keys[mSchemeTypeKeyName] = ConfigurationTypeSetting.GetSchemeType(ApplicationType, SchemeType).ToString();
            // The feeder type is written only for IsRpa1 files and the bus coupler type only for
            // IsFabt2 files; other files omit those keys.
            if (mFileData.IsRpa1)
                sectionData.Keys[mFeederTypeKeyName] = ((int)FeederType).ToString();
            if (mFileData.IsFabt2)
                sectionData.Keys["BusCouplerType"] = ((int)BusCouplerType).ToString();
            sectionData.Keys[mLocationKeyName] = Utils.Shielding(Location);
            sectionData.Keys[mTerminalNumberKeyName] = TerminalNumber.ToString();
            sectionData.Keys[mCompanyNameKeyName] = Utils.Shielding(CompanyName);
        }

        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            if (mFileData.Version<new Version(1, 0, 0))
            {
                // Older files that already hold a combined number decode it here. The Rpa case
                // resets the terminal type to Type100.
                if (int.TryParse(sectionData.Keys[mSchemeTypeKeyName], out int zone))
                {
                    ApplicationType = ConfigurationTypeSetting.GetApplicationType(zone);
                    SchemeType = ConfigurationTypeSetting.GetSchemeType(zone);
                    if (ApplicationType == ApplicationTypeEnum.Rpa)
                        TerminalType = TerminalTypeEnum.Type100;
                }
                else
                {
                    // Otherwise the TerminalType key held the scheme, offset by one: terminal 2
                    // becomes scheme enum value 1. A missing key parses as 0 and gives -1.
                    int.TryParse(sectionData.Keys[mTerminalTypeKeyName], out int terminal);

                    ApplicationType = ApplicationTypeEnum.Rpa;
                    SchemeType = (SchemeTypeEnum)(terminal - 1);
                    TerminalType = TerminalTypeEnum.Type100;
                }

                // The old key is used only when the new one is absent, so a feeder type already
                // read from FeederType is not overwritten.
                if (ApplicationType == ApplicationTypeEnum.Rpa && !sectionData.Keys.ContainsKey(mFeederTypeKeyName))
                {
                    if (int.TryParse(sectionData.Keys[mFeederTypeOldKeyName], out int feederType))
                        FeederType = (FeederTypeEnum)feederType;
                }
            }
            // Every file older than 1.1.0 gets Breaker, whatever value was read for it.
            if (mFileData.Version < new Version(1, 1, 0))
            {
                BusCouplerType = BusCouplerTypeEnum.Breaker;
            }
        }
    }
}
