/*
 * Builds the item collections that pair HMI command, variable, ID-zone, sync-zone and energy-zone
 * keys with text from a local and an English ApplicationTextViewModel, by passing each key to
 * InitDictionary. Keys come either from enum values, picked by position or filtered by name, or
 * from enum names turned into strings and paired with the name of a text property. Each method
 * passes only its own collections to InitDictionary, and calls run in the order written, so fixed
 * entries are added before the looped ones. The methods take both text models as arguments and
 * otherwise share only those collections.
 */
using CommonControlsLibrary.Helpers;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using System;
using System.Linq;
using System.Windows;

namespace VALMELIX.CommonViewModels
{
    public partial class ApplicationTextViewModel
    {
        public partial class CommonDataContainer : ApplicationViewModelBase
        {
            #region Methods

            /// <summary>
            /// Fills nine HMI collections. Each starts with HMI_RESET and ends with the same
            /// sixteen HMI values from the shared query. The Rpa1, Rpa3 and Rpa4 collections also
            /// add HMI_LBC and HMI_LBO before HMI_START_OSC. The other six add only HMI_START_OSC.
            /// </summary>
            private void CreateHMIInfoList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                // Enum.GetValues returns values sorted by their numeric value, so Skip(4).Take(16)
                // keeps the values at sorted positions 4 to 19. If the enum had only 10 values,
                // this would yield just positions 4 to 9. The query is deferred, so each foreach
                // below runs it again and gets the same sequence.
                var _mmi_HMI_items = (from HMI hmi in Enum.GetValues(typeof(HMI)) select hmi).Skip(4).Take(16);


                #region HMIRpa1ItemsSource
                //0
                InitDictionary(HMIRpa1ItemsSource, localAppText, enAppText, true, HMI.HMI_RESET);//initializes the dictionary with HMI_RESET as the key value
                //1
                InitDictionary(HMIRpa1ItemsSource, localAppText, enAppText, true, HMI.HMI_LBC);
                //2
                InitDictionary(HMIRpa1ItemsSource, localAppText, enAppText, true, HMI.HMI_LBO);

                //3
                InitDictionary(HMIRpa1ItemsSource, localAppText, enAppText, true, HMI.HMI_START_OSC);

                //4
                foreach (HMI h in _mmi_HMI_items)
                {
                    // With four fixed entries added first, the first looped HMI value is the fifth
                    // entry here. Looped entries pass false and a null middle argument, unlike the
                    // fixed entries above. They also pass the enum name as the last argument.
                    InitDictionary(HMIRpa1ItemsSource, localAppText, enAppText, false, h, null, h.ToString());
                }
                #endregion

                #region HMIRpa2ItemsSource
                //0
                InitDictionary(HMIRpa2ItemsSource, localAppText, enAppText, true, HMI.HMI_RESET);
                //1
                InitDictionary(HMIRpa2ItemsSource, localAppText, enAppText, true, HMI.HMI_START_OSC);

                //2
                foreach (HMI h in _mmi_HMI_items)
                {
                    // Only two fixed entries come before the loop here, so the looped values start
                    // at position 2 instead of 4. A consumer that indexes into this collection
                    // must allow for that difference.
                    InitDictionary(HMIRpa2ItemsSource, localAppText, enAppText, false, h, null, h.ToString());
                }
                #endregion

                #region HMIRpa3ItemsSource
                //0
                InitDictionary(HMIRpa3ItemsSource, localAppText, enAppText, true, HMI.HMI_RESET);
                //1
                InitDictionary(HMIRpa3ItemsSource, localAppText, enAppText, true, HMI.HMI_LBC);
                //2
                InitDictionary(HMIRpa3ItemsSource, localAppText, enAppText, true, HMI.HMI_LBO);

                //3
                InitDictionary(HMIRpa3ItemsSource, localAppText, enAppText, true, HMI.HMI_START_OSC);

                //4
                foreach (HMI h in _mmi_HMI_items)
                {
                    // Rpa3 uses the same four-entry prefix as Rpa1, so its looped values also
                    // start at position 4.
                    InitDictionary(HMIRpa3ItemsSource, localAppText, enAppText, false, h, null, h.ToString());
                }
                #endregion

                #region HMIRpa4ItemsSource
                //0
                InitDictionary(HMIRpa4ItemsSource, localAppText, enAppText, true, HMI.HMI_RESET);
                //1
                InitDictionary(HMIRpa4ItemsSource, localAppText, enAppText, true, HMI.HMI_LBC);
                //2
                InitDictionary(HMIRpa4ItemsSource, localAppText, enAppText, true, HMI.HMI_LBO);

                //3
                InitDictionary(HMIRpa4ItemsSource, localAppText, enAppText, true, HMI.HMI_START_OSC);

                //4
                foreach (HMI h in _mmi_HMI_items)
                {
                    // Rpa4 also uses the four-entry prefix, so it has 20 entries in total when all
                    // sixteen looped values exist.
                    InitDictionary(HMIRpa4ItemsSource, localAppText, enAppText, false, h, null, h.ToString());

                }
                #endregion

                #region HMIRpa5ItemsSource
                //0
                InitDictionary(HMIRpa5ItemsSource, localAppText, enAppText, true, HMI.HMI_RESET);
                //1
                InitDictionary(HMIRpa5ItemsSource, localAppText, enAppText, true, HMI.HMI_START_OSC);


                //2
                foreach (HMI h in _mmi_HMI_items)
                {
                    // Rpa5 uses the two-entry prefix, so it has 18 entries in total when all
                    // sixteen looped values exist.
                    InitDictionary(HMIRpa5ItemsSource, localAppText, enAppText, false, h, null, h.ToString());
                }
                #endregion

                #region HMIFabt1ItemsSource
                //0
                InitDictionary(HMIFabt1ItemsSource, localAppText, enAppText, true, HMI.HMI_RESET);
                //1
                InitDictionary(HMIFabt1ItemsSource, localAppText, enAppText, true, HMI.HMI_START_OSC);

                //2
                foreach (HMI h in _mmi_HMI_items)
                {
                    // Fabt1 has the same shape as Rpa2: HMI_RESET, HMI_START_OSC, then the shared
                    // sixteen.
                    InitDictionary(HMIFabt1ItemsSource, localAppText, enAppText, false, h, null, h.ToString());
                }
                #endregion

                #region HMIFabt2ItemsSource
                //0
                InitDictionary(HMIFabt2ItemsSource, localAppText, enAppText, true, HMI.HMI_RESET);
                //1
                InitDictionary(HMIFabt2ItemsSource, localAppText, enAppText, true, HMI.HMI_START_OSC);

                //2
                foreach (HMI h in _mmi_HMI_items)
                {
                    // Fabt2 repeats the Fabt1 layout exactly, so the looped values start at
                    // position 2.
                    InitDictionary(HMIFabt2ItemsSource, localAppText, enAppText, false, h, null, h.ToString());
                }
                #endregion

                #region HMIFabt3ItemsSource
                //0
                InitDictionary(HMIFabt3ItemsSource, localAppText, enAppText, true, HMI.HMI_RESET);
                //1
                InitDictionary(HMIFabt3ItemsSource, localAppText, enAppText, true, HMI.HMI_START_OSC);

                //2
                foreach (HMI h in _mmi_HMI_items)
                {
                    // Fabt3 repeats the same two-entry prefix and loop.
                    InitDictionary(HMIFabt3ItemsSource, localAppText, enAppText, false, h, null, h.ToString());
                }
                #endregion

                #region HMIAbt2ItemsSource
                //0
                InitDictionary(HMIAbt2ItemsSource, localAppText, enAppText, true, HMI.HMI_RESET);
                //1
                InitDictionary(HMIAbt2ItemsSource, localAppText, enAppText, true, HMI.HMI_START_OSC);

                //2
                foreach (HMI h in _mmi_HMI_items)
                {
                    // Abt2 is the last collection filled here. It uses the two-entry prefix, so
                    // its looped values also start at position 2.
                    InitDictionary(HMIAbt2ItemsSource, localAppText, enAppText, false, h, null, h.ToString());
                }
                #endregion
            }

            /// <summary>
            /// Adds one VItemsSource entry for each V value kept by the query, using the value's
            /// name as the last argument.
            /// </summary>
            private void CreateVariableList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                // Values are kept by sorted position, not by name. If V had 64 values, the 16 with
                // the highest numeric values would be dropped whatever they are called.
                // Renumbering V therefore changes which variables appear.
                var _mmi_V_items = (from V v in Enum.GetValues(typeof(V)) select v).Take(48);//remove reserved variables

                // Each kept value gets the true flag and a null middle argument. No prefix entries
                // are added, unlike the HMI collections.
                foreach (V v in _mmi_V_items)
                {
                    // ToString gives the enum member name, so renaming a V member changes the key
                    // text passed here.
                    InitDictionary(VItemsSource, localAppText, enAppText, true, v, null, v.ToString());
                }
            }

            /// <summary>
            /// Adds one VLItemsSource entry for each VL value whose name does not contain the
            /// reserve marker, in sorted numeric order.
            /// </summary>
            private void CreateVLList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                // Unlike CreateVariableList, this takes every VL value with no count limit, so
                // added members appear without code changes.
                var _mmi_VL_items = (from VL vl in Enum.GetValues(typeof(VL)) select vl);

                foreach (VL vl in _mmi_VL_items)
                {
                    // The name is read once for the filter. The call below reads it again to pass
                    // it as the last argument.
                    string vls = vl.ToString();
                    // string.Contains is ordinal and case-sensitive and matches anywhere in the
                    // name. A name such as VL_RESERVE_3 is skipped, but vl_reserve_3 would be
                    // kept.
                    if (vls.Contains("VL_RESERVE_")) continue;

                    // Passes true like the fixed HMI entries, with a null middle argument and the
                    // VL name as the last argument.
                    InitDictionary(VLItemsSource, localAppText, enAppText, true, vl, null, vl.ToString());
                }
            }

            /// <summary>
            /// Adds one VEItemsSource entry for each VE value whose name does not contain the VE
            /// reserve marker, using the same name-filter approach as CreateVLList.
            /// </summary>
            private void CreateVEList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                // Every VE value is enumerated once, in sorted numeric order, with no positional
                // limit.
                var _mmi_VE_items = (from VE ve in Enum.GetValues(typeof(VE)) select ve);

                foreach (VE ve in _mmi_VE_items)
                {
                    // The name is needed for the substring test. The match is ordinal and
                    // case-sensitive.
                    string ves = ve.ToString();
                    // Any name containing VE_RESERVE_ is skipped wherever the marker appears, so
                    // the entry count equals the VE member count minus the reserved names.
                    if (ves.Contains("VE_RESERVE_")) continue;

                    // The same name is passed again as the last argument, with the true flag and a
                    // null middle argument.
                    InitDictionary(VEItemsSource, localAppText, enAppText, true, ve, null, ve.ToString());
                }
            }

            /// <summary>
            /// Adds sixteen ID-zone entries. Each key is an IdZoneEnum name as a string, paired
            /// with the name of a text property. The pairing is set by these calls, not by a naming
            /// rule: Busy pairs with ConnectedStateText and TerminalType with
            /// DefaultTerminalTypeText.
            /// </summary>
            private void CreateIdZoneList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                //                                                0
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.UniqueId.ToString(), "UniqueIdText");
                //                                                1
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.MB_Revision.ToString(), "MotherboardRevisionText");
                //                                                2
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.FirmwareVersionMajor.ToString(), "FirmwareVersionMajorText");
                //                                                3
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.FirmwareVersionMinor.ToString(), "FirmwareVersionMinorText");
                //                                                4
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.FirmwareVersionPatch.ToString(), "FirmwareVersionPatchText");
                //                                                5
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.FirmwareVersionBetaBuild.ToString(), "FirmwareVersionBetaBuildText");
                //                                                6
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.SerialNumber.ToString(), "SerialNumberText");
                //                                                7
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.Epoch.ToString(), "EpochText");
                //                                                8
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.Result.ToString(), "ResultText");
                //                                                9
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.Status.ToString(), "StatusText");
                //                                               10
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.Busy.ToString(), "ConnectedStateText");
                //                                               11
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.TerminalType.ToString(), "DefaultTerminalTypeText");
                //                                               12
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.SchemeType.ToString(), "DefaultSchemeTypeText");
                //                                               13
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.PermittedTerminalType.ToString(), "PermittedTerminalTypesText");
                //                                               14
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.PermittedSchemeType.ToString(), "PermittedSchemeTypesText");
                //                                               15
                InitDictionary(IdZoneInfoItemsSource, localAppText, enAppText, true, IdZoneEnum.PB_Revision.ToString(), "PowerboardRevisionText");
            }

            /// <summary>
            /// Adds a single entry. Its key is the current value of mAppText.DateAndTimeText rather
            /// than an enum name, so that text must already be set when this runs. If the text
            /// changes later, the stored key does not follow it.
            /// </summary>
            private void InitSyncZoneList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                //                                                0
                InitDictionary(SyncZoneItemsSource, localAppText, enAppText, true, mAppText.DateAndTimeText, "DateAndTimeText");
            }

            /// <summary>
            /// Adds five energy-zone period entries, in order from hour through all-time, keyed by
            /// EnergyZone names. Each key is paired with the matching PeriodUnit text property
            /// name. Renaming an EnergyZone member changes its key.
            /// </summary>
            private void InitEnergyZoneList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                //                                                0
                InitDictionary(EnergyZoneItemsSource, localAppText, enAppText, true, EnergyZone.PerHour.ToString(), "PeriodUnitHourText");
                //                                                1
                InitDictionary(EnergyZoneItemsSource, localAppText, enAppText, true, EnergyZone.PerDay.ToString(), "PeriodUnitDayText");
                //                                                2
                InitDictionary(EnergyZoneItemsSource, localAppText, enAppText, true, EnergyZone.PerWeek.ToString(), "PeriodUnitWeekText");
                //                                                3
                InitDictionary(EnergyZoneItemsSource, localAppText, enAppText, true, EnergyZone.PerMonth.ToString(), "PeriodUnitMonthText");
                //                                                4
                InitDictionary(EnergyZoneItemsSource, localAppText, enAppText, true, EnergyZone.PerAllTime.ToString(), "PeriodUnitAllTimeText");
            }
            #endregion
        }
    }
}
