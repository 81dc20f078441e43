/*
 * Fills the ElementLib-valued dictionaries of this container by calling InitDictionary once per
 * key, so that the result depends on which keys are passed and in what order. CreateNDIInfoList
 * fills nine NDI-keyed dictionaries, one per region. Each gets the same first 24 NDI values plus
 * its own set of named extras. CreateAEInfoList fills three string-keyed AE dictionaries, and
 * CreateAIInfoList fills one string-keyed AI dictionary. Every call passes the caller's
 * localAppText and enAppText unchanged, together with a boolean flag and the key. The NDI calls
 * also pass either bindToRangeName or bindName.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALMELIX.Helpers;

namespace VALMELIX.CommonViewModels
{
    /// <summary>
    /// Класс локализации пользовательского интерфейса
    /// </summary>
    public partial class ApplicationTextViewModel : TextViewModelBase
    {
        /// <summary>
        /// Класс контейнера для хранения необходимых элементов во ViewModel
        /// </summary>
        public partial class CommonDataContainer : ApplicationViewModelBase
        {
            /// <summary>
            /// Nine NDI-keyed dictionaries, each filled by one region of CreateNDIInfoList. They
            /// are get-only auto-properties, so only a constructor or initializer of this class can
            /// assign them. The Create methods never replace them; they only hand the existing
            /// instances to InitDictionary. A new NDI set therefore needs a property here, an
            /// assignment where the others are assigned, and a region in CreateNDIInfoList.
            /// </summary>
            public Dictionary<NDI, ElementLib> NDIInfoRpa1ItemsSource { get; }
            public Dictionary<NDI, ElementLib> NDIInfoRpa2ItemsSource { get; }
            public Dictionary<NDI, ElementLib> NDIInfoRpa3ItemsSource { get; }
            public Dictionary<NDI, ElementLib> NDIInfoRpa4ItemsSource { get; }
            public Dictionary<NDI, ElementLib> NDIInfoRpa5ItemsSource { get; }
            public Dictionary<NDI, ElementLib> NDIInfoFabt1ItemsSource { get; }
            public Dictionary<NDI, ElementLib> NDIInfoFabt2ItemsSource { get; }
            public Dictionary<NDI, ElementLib> NDIInfoFabt3ItemsSource { get; }
            public Dictionary<NDI, ElementLib> NDIInfoAbt2ItemsSource { get; }

            /// <summary>
            /// Three AE dictionaries keyed by string rather than by NDI. The key lists are literals
            /// in CreateAEInfoList, so the compiler does not check a misspelt or duplicated key.
            /// </summary>
            public Dictionary<string, ElementLib> AEInfoFabtItemsSource { get; }
            public Dictionary<string, ElementLib> AEInfoRpaItemsSource { get; }
            public Dictionary<string, ElementLib> AEInfoAbtItemsSource { get; }

            /// <summary>
            /// The single AI dictionary, filled from a fixed list of twelve string keys in
            /// CreateAIInfoList.
            /// </summary>
            public Dictionary<string, ElementLib> AIInfoItemsSource { get; }

            /// <summary>
            /// Метод создания списка параметров цифровых входов
            /// </summary>
            private void CreateNDIInfoList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                // Количество цифровых входов в самом старом и общем файле конфигурации
                IEnumerable<NDI> NDIEnumers = Enum.GetValues(typeof(NDI)).Cast<NDI>().Take(24);

                #region NDI РАСП_ШДЗФ_012
                // NDIEnumers takes the first 24 values in the order Enum.GetValues returns them,
                // which is ascending by underlying value, not declaration order. Adding an NDI
                // member with a lower value than the current 24th pushes another member out of
                // every base set below. If NDI had fewer than 24 members, Take would return all of
                // them without error. The query is deferred, so each of the nine foreach loops
                // re-runs GetValues, Cast and Take. Every loop sees the same 24 values.
                foreach (var varNDI in NDIEnumers)
                {
                    // Base entries are passed with the flag false and bindToRangeName set to the
                    // enum member's name from ToString. For a member named NDI_X, bindToRangeName
                    // is the text "NDI_X". If two members shared one underlying value, ToString
                    // would yield only one of their names for both.
                    InitDictionary(NDIInfoRpa1ItemsSource, localAppText, enAppText, false, varNDI, bindToRangeName: varNDI.ToString());
                }
                // Named extras are passed with the flag true and bindName instead of
                // bindToRangeName. Each bindName is the enum member's name with the leading NDI
                // replaced by RDI, so NDI.NDI_RESET pairs with "RDI_RESET". The string is typed by
                // hand, not derived from the enum, so renaming a member does not change it. This
                // region makes six extra calls, giving 24 + 6 = 30 calls into
                // NDIInfoRpa1ItemsSource.
                InitDictionary(NDIInfoRpa1ItemsSource, localAppText, enAppText, true, NDI.NDI_RESET, bindName: "RDI_RESET");
                InitDictionary(NDIInfoRpa1ItemsSource, localAppText, enAppText, true, NDI.NDI_DCO, bindName: "RDI_DCO");
                InitDictionary(NDIInfoRpa1ItemsSource, localAppText, enAppText, true, NDI.NDI_DCC, bindName: "RDI_DCC");
                InitDictionary(NDIInfoRpa1ItemsSource, localAppText, enAppText, true, NDI.NDI_OVC_BLOCK, bindName: "RDI_OVC_BLOCK");
                InitDictionary(NDIInfoRpa1ItemsSource, localAppText, enAppText, true, NDI.NDI_REL_SET_CHG, bindName: "RDI_REL_SET_CHG");
                InitDictionary(NDIInfoRpa1ItemsSource, localAppText, enAppText, true, NDI.NDI_START_OSC, bindName: "RDI_START_OSC");
                #endregion

                #region NDI ТЯГА_012
                // Same 24 base values as the first region, with the same false flag and
                // name-derived bindToRangeName.
                foreach (var varNDI in NDIEnumers)
                {
                    InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, false, varNDI, bindToRangeName : varNDI.ToString());
                }
                // This set keeps RESET, REL_SET_CHG and START_OSC but has no single DCO, DCC or
                // OVC_BLOCK. Instead it has two of each, suffixed _1VV for DCO/DCC and _1BS/_2BS
                // for OVC_BLOCK. That makes nine extras, or 24 + 9 = 33 calls. The bindName
                // strings follow the same NDI-to-RDI pattern, suffixes included.
                InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, true, NDI.NDI_RESET, bindName: "RDI_RESET");
                InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, true, NDI.NDI_REL_SET_CHG, bindName: "RDI_REL_SET_CHG");
                InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, true, NDI.NDI_START_OSC, bindName: "RDI_START_OSC");
                InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, true, NDI.NDI_DCO_1VV, bindName: "RDI_DCO_1VV");
                InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, true, NDI.NDI_DCO_2VV, bindName: "RDI_DCO_2VV");
                InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, true, NDI.NDI_DCC_1VV, bindName: "RDI_DCC_1VV");
                InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, true, NDI.NDI_DCC_2VV, bindName: "RDI_DCC_2VV");
                InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, true, NDI.NDI_OVC_BLOCK_1BS, bindName: "RDI_OVC_BLOCK_1BS");
                InitDictionary(NDIInfoRpa2ItemsSource, localAppText, enAppText, true, NDI.NDI_OVC_BLOCK_2BS, bindName: "RDI_OVC_BLOCK_2BS");
                #endregion

                #region NDI ТЯГА_3
                // Base values for NDIInfoRpa3ItemsSource, built exactly as in the earlier regions.
                foreach (var varNDI in NDIEnumers)
                {
                    InitDictionary(NDIInfoRpa3ItemsSource, localAppText, enAppText, false, varNDI, bindToRangeName: varNDI.ToString());
                }
                // The same six extras as NDIInfoRpa1ItemsSource, in the same order, giving 30
                // calls.
                InitDictionary(NDIInfoRpa3ItemsSource, localAppText, enAppText, true, NDI.NDI_RESET, bindName: "RDI_RESET");
                InitDictionary(NDIInfoRpa3ItemsSource, localAppText, enAppText, true, NDI.NDI_DCO, bindName: "RDI_DCO");
                InitDictionary(NDIInfoRpa3ItemsSource, localAppText, enAppText, true, NDI.NDI_DCC, bindName: "RDI_DCC");
                InitDictionary(NDIInfoRpa3ItemsSource, localAppText, enAppText, true, NDI.NDI_OVC_BLOCK, bindName: "RDI_OVC_BLOCK");
                InitDictionary(NDIInfoRpa3ItemsSource, localAppText, enAppText, true, NDI.NDI_REL_SET_CHG, bindName: "RDI_REL_SET_CHG");
                InitDictionary(NDIInfoRpa3ItemsSource, localAppText, enAppText, true, NDI.NDI_START_OSC, bindName: "RDI_START_OSC");
                #endregion

                #region NDI ОТПАЙКА_012
                // Base values for NDIInfoRpa4ItemsSource, built exactly as in the earlier regions.
                foreach (var varNDI in NDIEnumers)
                {
                    InitDictionary(NDIInfoRpa4ItemsSource, localAppText, enAppText, false, varNDI, bindToRangeName: varNDI.ToString());
                }
                // The same six extras as the first and third regions, giving 30 calls. If these
                // lists must stay identical, they have to be kept in step by hand.
                InitDictionary(NDIInfoRpa4ItemsSource, localAppText, enAppText, true, NDI.NDI_RESET, bindName: "RDI_RESET");
                InitDictionary(NDIInfoRpa4ItemsSource, localAppText, enAppText, true, NDI.NDI_DCO, bindName: "RDI_DCO");
                InitDictionary(NDIInfoRpa4ItemsSource, localAppText, enAppText, true, NDI.NDI_DCC, bindName: "RDI_DCC");
                InitDictionary(NDIInfoRpa4ItemsSource, localAppText, enAppText, true, NDI.NDI_OVC_BLOCK, bindName: "RDI_OVC_BLOCK");
                InitDictionary(NDIInfoRpa4ItemsSource, localAppText, enAppText, true, NDI.NDI_REL_SET_CHG, bindName: "RDI_REL_SET_CHG");
                InitDictionary(NDIInfoRpa4ItemsSource, localAppText, enAppText, true, NDI.NDI_START_OSC, bindName: "RDI_START_OSC");
                #endregion

                #region NDI ОТПАЙКА_3
                // Base values for NDIInfoRpa5ItemsSource.
                foreach (var varNDI in NDIEnumers)
                {
                    InitDictionary(NDIInfoRpa5ItemsSource, localAppText, enAppText, false, varNDI, bindToRangeName: varNDI.ToString());
                }
                // Only the three extras shared by every NDI set: RESET, REL_SET_CHG and START_OSC.
                // No DCO, DCC or OVC_BLOCK entries are added, giving 24 + 3 = 27 calls.
                InitDictionary(NDIInfoRpa5ItemsSource, localAppText, enAppText, true, NDI.NDI_RESET, bindName: "RDI_RESET");
                InitDictionary(NDIInfoRpa5ItemsSource, localAppText, enAppText, true, NDI.NDI_REL_SET_CHG, bindName: "RDI_REL_SET_CHG");
                InitDictionary(NDIInfoRpa5ItemsSource, localAppText, enAppText, true, NDI.NDI_START_OSC, bindName: "RDI_START_OSC");
                #endregion

                #region NDI ФАБТ_ВСТ
                // Base values for NDIInfoFabt1ItemsSource, built the same way as the NDIInfoRpa
                // sets.
                foreach (var varNDI in NDIEnumers)
                {
                    InitDictionary(NDIInfoFabt1ItemsSource, localAppText, enAppText, false, varNDI, bindToRangeName: varNDI.ToString());
                }
                // The three common extras, as in NDIInfoRpa5ItemsSource, giving 27 calls.
                InitDictionary(NDIInfoFabt1ItemsSource, localAppText, enAppText, true, NDI.NDI_RESET, bindName: "RDI_RESET");
                InitDictionary(NDIInfoFabt1ItemsSource, localAppText, enAppText, true, NDI.NDI_REL_SET_CHG, bindName: "RDI_REL_SET_CHG");
                InitDictionary(NDIInfoFabt1ItemsSource, localAppText, enAppText, true, NDI.NDI_START_OSC, bindName: "RDI_START_OSC");
                #endregion

                #region NDI ФАБТ_ШИН
                // Base values for NDIInfoFabt2ItemsSource.
                foreach (var varNDI in NDIEnumers)
                {
                    InitDictionary(NDIInfoFabt2ItemsSource, localAppText, enAppText, false, varNDI, bindToRangeName: varNDI.ToString());
                }
                // The three common extras, giving 27 calls, the same as NDIInfoFabt1ItemsSource.
                InitDictionary(NDIInfoFabt2ItemsSource, localAppText, enAppText, true, NDI.NDI_RESET, bindName: "RDI_RESET");
                InitDictionary(NDIInfoFabt2ItemsSource, localAppText, enAppText, true, NDI.NDI_REL_SET_CHG, bindName: "RDI_REL_SET_CHG");
                InitDictionary(NDIInfoFabt2ItemsSource, localAppText, enAppText, true, NDI.NDI_START_OSC, bindName: "RDI_START_OSC");
                #endregion

                #region NDI ФАБТ_ЛИН
                // Base values for NDIInfoFabt3ItemsSource.
                foreach (var varNDI in NDIEnumers)
                {
                    InitDictionary(NDIInfoFabt3ItemsSource, localAppText, enAppText, false, varNDI, bindToRangeName: varNDI.ToString());
                }
                // The three common extras, giving 27 calls, the same as the other two NDIInfoFab
                // sets.
                InitDictionary(NDIInfoFabt3ItemsSource, localAppText, enAppText, true, NDI.NDI_RESET, bindName: "RDI_RESET");
                InitDictionary(NDIInfoFabt3ItemsSource, localAppText, enAppText, true, NDI.NDI_REL_SET_CHG, bindName: "RDI_REL_SET_CHG");
                InitDictionary(NDIInfoFabt3ItemsSource, localAppText, enAppText, true, NDI.NDI_START_OSC, bindName: "RDI_START_OSC");
                #endregion

                #region NDI ОТПАЙКА_012
                // Fills NDIInfoAbt2ItemsSource; the region header above does not decide which
                // dictionary is filled, the first argument does. It uses the same 24 base values
                // as every other set.
                foreach (var varNDI in NDIEnumers)
                {
                    InitDictionary(NDIInfoAbt2ItemsSource, localAppText, enAppText, false, varNDI, bindToRangeName: varNDI.ToString());
                }
                // The three common extras, giving 27 calls; this extra list matches
                // NDIInfoRpa5ItemsSource and the three NDIInfoFab sets.
                InitDictionary(NDIInfoAbt2ItemsSource, localAppText, enAppText, true, NDI.NDI_RESET, bindName: "RDI_RESET");
                InitDictionary(NDIInfoAbt2ItemsSource, localAppText, enAppText, true, NDI.NDI_REL_SET_CHG, bindName: "RDI_REL_SET_CHG");
                InitDictionary(NDIInfoAbt2ItemsSource, localAppText, enAppText, true, NDI.NDI_START_OSC, bindName: "RDI_START_OSC");
                #endregion
            }

            /// <summary>
            /// Метод создания списка параметров функций регистрации
            /// </summary>
            private void CreateAEInfoList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                #region AE ФАБТ
                // Every AE call passes the flag true and a string key with no bind name, unlike
                // the NDI calls. This list has 32 keys: Iabc, the six sequence voltages, I1, 3I0,
                // IH2, the six line and six phase voltages, cosFi, f, the three powers, InHH, and
                // four PDR keys.
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Iabc");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_U1_BB");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_U2_BB");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_3U0_BB");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_U1_CL");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_U2_CL");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_3U0_CL");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_I1");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_3I0");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_IH2");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Uab_BB");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Ubc_BB");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Uca_BB");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Uab_CL");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Ubc_CL");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Uca_CL");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Ua_BB");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Ub_BB");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Uc_BB");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Ua_CL");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Ub_CL");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_Uc_CL");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_cosFi");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_f");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_PowerP");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_PowerQ");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_PowerS");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_InHH");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_PDR");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_PDR_A");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_PDR_B");
                InitDictionary(AEInfoFabtItemsSource, localAppText, enAppText, true, "AE_PDR_C");
                #endregion

                #region AE РПА
                // This list has 47 keys. It shares the first part with the list above and adds I2,
                // the four energy keys, eight Z keys and the Idiff and It phase keys. It has no
                // PDR keys. The count: 11 current and sequence keys, 12 voltages, 5 cosFi/f/power
                // keys, 4 energies, InHH, 8 impedances and 6 differential/through keys, so 11 + 12
                // + 5 + 4 + 1 + 8 + 6 = 47.
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Iabc");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_U1_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_U2_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_3U0_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_U1_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_U2_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_3U0_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_I1");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_I2");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_3I0");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_IH2");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Uab_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Ubc_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Uca_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Uab_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Ubc_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Uca_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Ua_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Ub_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Uc_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Ua_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Ub_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Uc_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_cosFi");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_f");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_PowerP");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_PowerQ");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_PowerS");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_EnergyPosP");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_EnergyNegP");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_EnergyPosQ");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_EnergyNegQ");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_InHH");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Z1_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Zab_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Zbc_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Zca_BB");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Z1_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Zab_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Zbc_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Zca_CL");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Idiffa");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Idiffb");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Idiffc");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Ita");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Itb");
                InitDictionary(AEInfoRpaItemsSource, localAppText, enAppText, true, "AE_Itc");
                #endregion

                #region AE Ответвлений
                // This list has 29 keys. Compared with the first AE list it omits 3I0, IH2 and
                // InHH but keeps the four PDR keys, so 32 − 3 = 29.
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Iabc");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_U1_BB");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_U2_BB");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_3U0_BB");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_U1_CL");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_U2_CL");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_3U0_CL");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_I1");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Uab_BB");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Ubc_BB");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Uca_BB");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Uab_CL");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Ubc_CL");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Uca_CL");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Ua_BB");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Ub_BB");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Uc_BB");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Ua_CL");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Ub_CL");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_Uc_CL");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_cosFi");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_f");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_PowerP");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_PowerQ");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_PowerS");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_PDR");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_PDR_A");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_PDR_B");
                InitDictionary(AEInfoAbtItemsSource, localAppText, enAppText, true, "AE_PDR_C");
                #endregion
            }

            /// <summary>
            /// Fills AIInfoItemsSource, the only AI dictionary, in the same way as the AE lists:
            /// the flag true, a string key and no bind name. The dictionary is shared rather than
            /// split per set as the NDI and AE ones are.
            /// </summary>
            private void CreateAIInfoList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                // Twelve keys in three groups of four: the currents Ia, Ib, Ic and In, then U1 to
                // U3 and Un with the _BB suffix, then the same four with _CL. A further channel
                // would need its own literal here, since nothing derives these keys.
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_Ia");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_Ib");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_Ic");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_In");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_U1_BB");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_U2_BB");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_U3_BB");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_Un_BB");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_U1_CL");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_U2_CL");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_U3_CL");
                InitDictionary(AIInfoItemsSource, localAppText, enAppText, true, "AI_Un_CL");
            }
        }
    }
}
