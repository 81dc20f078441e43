/*
 * Builds the localized text tables for the current and default cultures. SetSupportedCulture finds
 * both cultures in the supported-culture list and loads each into its own
 * ApplicationTextViewModel. It then passes them to a fixed sequence of list builders, most of
 * which take both instances. CreateErrorMessages fills ErrorMessages by reflection, reading the
 * same-named string property of the current-culture text for each result code.
 */
using VALMELIX.Helpers;
using System;
using System.Linq;
using System.Reflection;
using LanguageHelper;

namespace VALMELIX.CommonViewModels
{
    public partial class ApplicationTextViewModel : TextViewModelBase
    {
        public partial class CommonDataContainer : ApplicationViewModelBase
        {
            protected override void SetSupportedCulture()
            {
                // Both instances start from the constructor's state, and either one stays
                // unchanged if no supported culture has a matching name.
                ApplicationTextViewModel currentText = new ApplicationTextViewModel();
                ApplicationTextViewModel defaultText = new ApplicationTextViewModel();

                using (SupportedCultureManager scm = new SupportedCultureManager())
                {
                    // Cultures are matched by Culture.Name, and when the current and default
                    // cultures share a name, the same entry configures both instances.
                    foreach (SupportedCultureInfo sCultureInfo in scm.SupportedCultures)
                    {
                        if (sCultureInfo.Culture.Name == AppText.CurrentSupportedCultureContainer.CurrentSupportedCulture.Culture.Name)
                        {
                            currentText.SetCustomSupportedCulture(sCultureInfo);
                        }

                        if (sCultureInfo.Culture.Name == scm.DefaultCulture.Culture.Name)
                        {
                            defaultText.SetCustomSupportedCulture(sCultureInfo);
                        }
                    }
                }

                // The builders run in this order, and an exception from any of them, such as a
                // missing error-text property, stops the ones after it.
                CreateErrorMessages(currentText);
                CreateFunctionInputList(currentText, defaultText);
                CreateFunctionOutputList(currentText, defaultText);
                CreateLocalFunctionList(currentText, defaultText);

                CreateLegacyList();

                CreateInputList(currentText, defaultText);

                CreateTisList(currentText, defaultText);
                CreateZonesInfoList(currentText, defaultText);
                CreateStatusList(currentText, defaultText);
                CreateTCList(currentText, defaultText);
                CreateNDIInfoList(currentText, defaultText);
                CreateAEInfoList(currentText, defaultText);
                CreateAIInfoList(currentText, defaultText);
                CreateHMIInfoList(currentText, defaultText);

                CreateVariableList(currentText, defaultText);
                CreateVLList(currentText, defaultText);
                CreateVEList(currentText, defaultText);

                CreateIdZoneList(currentText, defaultText);
                InitSyncZoneList(currentText, defaultText);
                InitEnergyZoneList(currentText, defaultText);
            }

            private void CreateErrorMessages(ApplicationTextViewModel localAppText)
            {
                // Each result code is looked up as a public property of the same name on
                // ApplicationTextViewModel.
                SRESULT[] results = (SRESULT[])Enum.GetValues(typeof(SRESULT));
                string resultName;
                Type localAppTextType = typeof(ApplicationTextViewModel);
                PropertyInfo localAppTextTypeProperty;

                foreach (SRESULT result in results)
                {
                    resultName = result.ToString();

                    // Names containing SR_RESERVE_ anywhere are skipped, so those codes get no
                    // entry in ErrorMessages.
                    if (resultName.Contains("SR_RESERVE_") == false)
                    {
                        localAppTextTypeProperty = localAppTextType.GetProperty(resultName);

                        if (localAppTextTypeProperty != null)
                        {
                            // The indexer overwrites any text already stored for this code, and
                            // the cast requires the property to return a string.
                            ErrorMessages[result] = (string)localAppTextTypeProperty.GetValue(localAppText);
                        }
                        else
                        {
                            // An unmatched name aborts the loop, leaving later codes without text.
                            throw new ArgumentNullException("Property \"" + resultName + "\" not found!");
                        }
                    }
                }
            }
        }
    }



}
