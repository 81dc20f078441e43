/*
 * Keeps the set of signals recorded in the "OscList" INI section, using the IniParser SectionData
 * model for reading and writing. The constructor picks hard-coded default name tables by the
 * configuration's application type and scheme type and flattens them into name lists. Those lists
 * decide which elements of the ParamsForSignalTree in ParamsForSignalTreeField get checked, both
 * by SetDefault and, for names that have just become visible, by UpdateSignalList. WriteVariables
 * appends one numbered key per checked leaf. ReadVariables rebuilds the tree, applies visibility,
 * checks the elements named in the section's keys and adds an error when the total count goes over
 * 256. Every branch on ApplicationType uses the single Rpa protection model for Rpa and the three
 * Fabt, Rnm and Abt models otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Configuration;
using VALMELIX.Helpers;
using VALMELIX.ViewModels;

namespace VALMELIX.Models
{
    /// <summary>
    /// The default tables and lists below are per-instance readonly fields, filled once in the
    /// constructor and only read afterwards. The tree held in ParamsForSignalTreeField is the only
    /// state the other methods change.
    /// </summary>
    public class SignalRecordingModel : Section
    {
        /// <summary>
        /// Replaced by a new instance in the constructor, SetDefault and ReadVariables, which
        /// throws away every checked and visible flag on the old one. Code that keeps a reference
        /// to an earlier instance will not see later changes.
        /// </summary>
        public ParamsForSignalTree ParamsForSignalTreeField;

        /// <summary>
        /// Default protection names for an Rpa configuration with SchemeTypeEnum.Option1. The outer
        /// key is the protection and the inner int key only groups the names.
        /// GetDefaultProtectionList ignores both keys and the order inside each array, because the
        /// flattened result is only used for name lookups and Intersect.
        /// </summary>
        private readonly Dictionary<ProtectionEnum, Dictionary<int, string[]>> mDefaultProtectionRpa1 =
            new Dictionary<ProtectionEnum, Dictionary<int, string[]>>
            {
                {ProtectionEnum.P50, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50/51_1_3", "TIS50/51_1_7", "TIS50/51_1_13", "TIS50/51_1_8", "TIS50/51_1_14", "TIS50/51_1_9", "TIS50/51_1_15", "TIS50/51_1_4"}},
                    {2, new[] {"TIS50/51_2_3", "TIS50/51_2_7", "TIS50/51_2_13", "TIS50/51_2_8", "TIS50/51_2_14", "TIS50/51_2_9", "TIS50/51_2_15", "TIS50/51_2_4"}},
                    {3, new[] {"TIS50/51_3_3", "TIS50/51_3_7", "TIS50/51_3_13", "TIS50/51_3_8", "TIS50/51_3_14", "TIS50/51_3_9", "TIS50/51_3_15", "TIS50/51_3_4"}}
                }},
                {ProtectionEnum.P50N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50N/51N_1_3", "TIS50N/51N_1_4"}},
                    {2, new[] {"TIS50N/51N_2_3", "TIS50N/51N_2_4"}},
                    {3, new[] {"TIS50N/51N_3_3", "TIS50N/51N_3_4"}}
                }},
                {ProtectionEnum.P50BF, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50BF_1_3", "TIS50BF_1_4"}}
                }},
                {ProtectionEnum.P46, new Dictionary<int, string[]>{
                    {1, new[] {"TIS46_1_3", "TIS46_1_4"}},
                    {2, new[] {"TIS46_2_3", "TIS46_2_4"}}
                }},
                {ProtectionEnum.P67, new Dictionary<int, string[]>{
                    {1, new[] {"TIS67_1_13", "TIS67_1_7", "TIS67_1_14", "TIS67_1_8", "TIS67_1_15", "TIS67_1_9", "TIS67_1_4"}},
                    {2, new[] {"TIS67_2_13", "TIS67_2_7", "TIS67_2_14", "TIS67_2_8", "TIS67_2_15", "TIS67_2_9", "TIS67_2_4"}}
                }},
                {ProtectionEnum.P67N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS67N_1_4", "TIS67N_1_7"}},
                    {2, new[] {"TIS67N_2_4", "TIS67N_2_7"}}
                }},
                {ProtectionEnum.P32P, new Dictionary<int, string[]>{
                    {1, new[] {"TIS32P_1_3", "TIS32P_1_4"}},
                    {2, new[] {"TIS32P_2_3", "TIS32P_2_4"}}
                }},
                {ProtectionEnum.P32Q, new Dictionary<int, string[]>{
                    {1, new[] {"TIS32Q_1_3", "TIS32Q_1_4"}},
                    {2, new[] {"TIS32Q_2_3", "TIS32Q_2_4"}},
                    {3, new[] {"TIS32Q_3_3", "TIS32Q_3_4"}}
                }},
                {ProtectionEnum.P37, new Dictionary<int, string[]>{
                    {1, new[] {"TIS37_1_3", "TIS37_1_4"}}
                }},
                {ProtectionEnum.P48_51LR, new Dictionary<int, string[]>{
                    {1, new[] {"TIS48/51LR_1_28", "TIS48/51LR_1_30", "TIS48/51LR_1_4"}}
                }},
                {ProtectionEnum.P40, new Dictionary<int, string[]>{
                    {1, new[] {"TIS40_1_3", "TIS40_1_4"}},
                    {2, new[] {"TIS40_2_3", "TIS40_2_4"}}
                }},
                {ProtectionEnum.P21, new Dictionary<int, string[]>{
                    {1, new[] {"TIS21_1_3", "TIS21_1_4", "TIS21_1_7", "TIS21_1_8", "TIS21_1_9", "TIS21_1_13", "TIS21_1_14", "TIS21_1_15"}},
                    {2, new[] {"TIS21_2_3", "TIS21_2_4", "TIS21_2_7", "TIS21_2_8", "TIS21_2_9", "TIS21_2_13", "TIS21_2_14", "TIS21_2_15"}},
                    {3, new[] {"TIS21_3_3", "TIS21_3_4", "TIS21_3_7", "TIS21_3_8", "TIS21_3_9", "TIS21_3_13", "TIS21_3_14", "TIS21_3_15"}}
                }},
                {ProtectionEnum.P27R, new Dictionary<int, string[]>{
                    {1, new[] {"TIS27R_1_3", "TIS27R_1_4"}}
                }},
                {ProtectionEnum.P27, new Dictionary<int, string[]>{
                    {1, new[] {"TIS27/27S_1_3", "TIS27/27S_1_7", "TIS27/27S_1_13", "TIS27/27S_1_8", "TIS27/27S_1_14", "TIS27/27S_1_9", "TIS27/27S_1_15", "TIS27/27S_1_4"}},
                    {2, new[] {"TIS27/27S_2_3", "TIS27/27S_2_7", "TIS27/27S_2_13", "TIS27/27S_2_8", "TIS27/27S_2_14", "TIS27/27S_2_9", "TIS27/27S_2_15", "TIS27/27S_2_4"}},
                    {3, new[] {"TIS27/27S_3_3", "TIS27/27S_3_7", "TIS27/27S_3_13", "TIS27/27S_3_8", "TIS27/27S_3_14", "TIS27/27S_3_9", "TIS27/27S_3_15", "TIS27/27S_3_4"}}
                }},
                {ProtectionEnum.P59, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59_1_7", "TIS59_1_13", "TIS59_1_8", "TIS59_1_14", "TIS59_1_9", "TIS59_1_15", "TIS59_1_4"}},
                    {2, new[] {"TIS59_2_7", "TIS59_2_13", "TIS59_2_8", "TIS59_2_14", "TIS59_2_9", "TIS59_2_15", "TIS59_2_4"}}
                }},
                {ProtectionEnum.P59N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59N_1_3", "TIS59N_1_4"}},
                    {2, new[] {"TIS59N_2_3", "TIS59N_2_4"}}
                }},
                {ProtectionEnum.P47, new Dictionary<int, string[]>{
                    {1, new[] {"TIS47_1_3", "TIS47_1_4"}}
                }},
                {ProtectionEnum.P81H, new Dictionary<int, string[]>{
                    {1, new[] {"TIS81H_1_3", "TIS81H_1_4"}},
                    {2, new[] {"TIS81H_2_3", "TIS81H_2_4"}}
                }},
                {ProtectionEnum.P81L, new Dictionary<int, string[]>{
                    {1, new[] {"TIS81L_1_3", "TIS81L_1_4"}},
                    {2, new[] {"TIS81L_2_3", "TIS81L_2_4"}}
                }},
                {ProtectionEnum.P79, new Dictionary<int, string[]>{
                    {0, new[] {"TIS79_1_64"}},
                    {1, new[] {"TIS79_1_70", "TIS79_1_74", "TIS79_1_78"}},
                    {2, new[] {"TIS79_1_71", "TIS79_1_75", "TIS79_1_79"}}
                }},
                {ProtectionEnum.P25, new Dictionary<int, string[]>{
                    {1, new[] {"TIS25_1_25"}}
                }},
                {ProtectionEnum.PCTS, new Dictionary<int, string[]>{
                    {1, new[] {"TISCTS_1_16", "TISCTS_1_17", "TISCTS_1_18", "TISCTS_1_4"}}
                }},
            };

        /// <summary>
        /// Default protection names for SchemeTypeEnum.Option2. Unlike Option1, each name has one
        /// more numeric segment (for example "TIS50/51_1_1_3" rather than "TIS50/51_1_3") and most
        /// protections have more inner entries. The table also adds P87T and has no P37, P48_51LR,
        /// P40, P21 or P79. Names must match the element names in the protection tree exactly, or
        /// nothing is checked for them.
        /// </summary>
        private readonly Dictionary<ProtectionEnum, Dictionary<int, string[]>> mDefaultProtectionRpa2 =
            new Dictionary<ProtectionEnum, Dictionary<int, string[]>>
            {
                {ProtectionEnum.P87T, new Dictionary<int, string[]>{
                    {1, new[] {"TIS87T_0_1_3", "TIS87T_0_1_4", "TIS87T_0_1_7", "TIS87T_0_1_8", "TIS87T_0_1_9", "TIS87T_0_1_13", "TIS87T_0_1_14", "TIS87T_0_1_15"}},
                }},
                {ProtectionEnum.P50, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50/51_1_1_3", "TIS50/51_1_1_7", "TIS50/51_1_1_13", "TIS50/51_1_1_8", "TIS50/51_1_1_14", "TIS50/51_1_1_9", "TIS50/51_1_1_15", "TIS50/51_1_1_4"}},
                    {2, new[] {"TIS50/51_1_2_3", "TIS50/51_1_2_7", "TIS50/51_1_2_13", "TIS50/51_1_2_8", "TIS50/51_1_2_14", "TIS50/51_1_2_9", "TIS50/51_1_2_15", "TIS50/51_1_2_4"}},
                    {3, new[] {"TIS50/51_1_3_3", "TIS50/51_1_3_7", "TIS50/51_1_3_13", "TIS50/51_1_3_8", "TIS50/51_1_3_14", "TIS50/51_1_3_9", "TIS50/51_1_3_15", "TIS50/51_1_3_4"}},
                    {4, new[] {"TIS50/51_2_1_3", "TIS50/51_2_1_7", "TIS50/51_2_1_13", "TIS50/51_2_1_8", "TIS50/51_2_1_14", "TIS50/51_2_1_9", "TIS50/51_2_1_15", "TIS50/51_2_1_4"}},
                    {5, new[] {"TIS50/51_2_2_3", "TIS50/51_2_2_7", "TIS50/51_2_2_13", "TIS50/51_2_2_8", "TIS50/51_2_2_14", "TIS50/51_2_2_9", "TIS50/51_2_2_15", "TIS50/51_2_2_4"}},
                    {6, new[] {"TIS50/51_2_3_3", "TIS50/51_2_3_7", "TIS50/51_2_3_13", "TIS50/51_2_3_8", "TIS50/51_2_3_14", "TIS50/51_2_3_9", "TIS50/51_2_3_15", "TIS50/51_2_3_4"}}
                }},
                {ProtectionEnum.P50N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50N/51N_1_1_3", "TIS50N/51N_1_1_4"}},
                    {2, new[] {"TIS50N/51N_1_2_3", "TIS50N/51N_1_2_4"}},
                    {3, new[] {"TIS50N/51N_1_3_3", "TIS50N/51N_1_3_4"}},
                    {4, new[] {"TIS50N/51N_2_1_3", "TIS50N/51N_2_1_4"}},
                    {5, new[] {"TIS50N/51N_2_2_3", "TIS50N/51N_2_2_4"}},
                    {6, new[] {"TIS50N/51N_2_3_3", "TIS50N/51N_2_3_4"}}
                }},
                {ProtectionEnum.P50BF, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50BF_1_1_3", "TIS50BF_1_1_4"}},
                    {2, new[] {"TIS50BF_2_1_3", "TIS50BF_2_1_4"}}
                }},
                {ProtectionEnum.P46, new Dictionary<int, string[]>{
                    {1, new[] {"TIS46_1_1_3", "TIS46_1_1_4"}},
                    {2, new[] {"TIS46_1_2_3", "TIS46_1_2_4"}},
                    {3, new[] {"TIS46_2_1_3", "TIS46_2_1_4"}},
                    {4, new[] {"TIS46_2_2_3", "TIS46_2_2_4"}}
                }},
                {ProtectionEnum.P67, new Dictionary<int, string[]>{
                    {1, new[] {"TIS67_1_1_13", "TIS67_1_1_7", "TIS67_1_1_14", "TIS67_1_1_8", "TIS67_1_1_15", "TIS67_1_1_9", "TIS67_1_1_4"}},
                    {2, new[] {"TIS67_1_2_13", "TIS67_1_2_7", "TIS67_1_2_14", "TIS67_1_2_8", "TIS67_1_2_15", "TIS67_1_2_9", "TIS67_1_2_4"}},
                    {3, new[] {"TIS67_2_1_13", "TIS67_2_1_7", "TIS67_2_1_14", "TIS67_2_1_8", "TIS67_2_1_15", "TIS67_2_1_9", "TIS67_2_1_4"}},
                    {4, new[] {"TIS67_2_2_13", "TIS67_2_2_7", "TIS67_2_2_14", "TIS67_2_2_8", "TIS67_2_2_15", "TIS67_2_2_9", "TIS67_2_2_4"}}
                }},
                {ProtectionEnum.P67N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS67N_1_1_4", "TIS67N_1_1_7"}},
                    {2, new[] {"TIS67N_1_2_4", "TIS67N_1_2_7"}},
                    {3, new[] {"TIS67N_2_1_4", "TIS67N_2_1_7"}},
                    {4, new[] {"TIS67N_2_2_4", "TIS67N_2_2_7"}}
                }},
                {ProtectionEnum.P32P, new Dictionary<int, string[]>{
                    {1, new[] {"TIS32P_1_1_3", "TIS32P_1_1_4"}},
                    {2, new[] {"TIS32P_1_2_3", "TIS32P_1_2_4"}},
                    {3, new[] {"TIS32P_2_1_3", "TIS32P_2_1_4"}},
                    {4, new[] {"TIS32P_2_2_3", "TIS32P_2_2_4"}}
                }},
                {ProtectionEnum.P32Q, new Dictionary<int, string[]>{
                    {1, new[] {"TIS32Q_1_1_3", "TIS32Q_1_1_4"}},
                    {2, new[] {"TIS32Q_1_2_3", "TIS32Q_1_2_4"}},
                    {3, new[] {"TIS32Q_1_3_3", "TIS32Q_1_3_4"}},
                    {4, new[] {"TIS32Q_2_1_3", "TIS32Q_2_1_4"}},
                    {5, new[] {"TIS32Q_2_2_3", "TIS32Q_2_2_4"}},
                    {6, new[] {"TIS32Q_2_3_3", "TIS32Q_2_3_4"}}
                }},
                {ProtectionEnum.P27R, new Dictionary<int,string[]>{
                    {1, new[] {"TIS27R_1_1_3", "TIS27R_1_1_4"}},
                    {2, new[] {"TIS27R_2_1_3", "TIS27R_2_1_4"}}
                }},
                {ProtectionEnum.P27, new Dictionary<int, string[]>{
                    {1, new[] {"TIS27/27S_1_1_3", "TIS27/27S_1_1_7", "TIS27/27S_1_1_13", "TIS27/27S_1_1_8", "TIS27/27S_1_1_14", "TIS27/27S_1_1_9", "TIS27/27S_1_1_15", "TIS27/27S_1_1_4"}},
                    {2, new[] {"TIS27/27S_1_2_3", "TIS27/27S_1_2_7", "TIS27/27S_1_2_13", "TIS27/27S_1_2_8", "TIS27/27S_1_2_14", "TIS27/27S_1_2_9", "TIS27/27S_1_2_15", "TIS27/27S_1_2_4"}},
                    {3, new[] {"TIS27/27S_1_3_3", "TIS27/27S_1_3_7", "TIS27/27S_1_3_13", "TIS27/27S_1_3_8", "TIS27/27S_1_3_14", "TIS27/27S_1_3_9", "TIS27/27S_1_3_15", "TIS27/27S_1_3_4"}},
                    {4, new[] {"TIS27/27S_2_1_3", "TIS27/27S_2_1_7", "TIS27/27S_2_1_13", "TIS27/27S_2_1_8", "TIS27/27S_2_1_14", "TIS27/27S_2_1_9", "TIS27/27S_2_1_15", "TIS27/27S_2_1_4"}},
                    {5, new[] {"TIS27/27S_2_2_3", "TIS27/27S_2_2_7", "TIS27/27S_2_2_13", "TIS27/27S_2_2_8", "TIS27/27S_2_2_14", "TIS27/27S_2_2_9", "TIS27/27S_2_2_15", "TIS27/27S_2_2_4"}},
                    {6, new[] {"TIS27/27S_2_3_3", "TIS27/27S_2_3_7", "TIS27/27S_2_3_13", "TIS27/27S_2_3_8", "TIS27/27S_2_3_14", "TIS27/27S_2_3_9", "TIS27/27S_2_3_15", "TIS27/27S_2_3_4"}}
                }},
                {ProtectionEnum.P59, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59_1_1_7", "TIS59_1_1_13", "TIS59_1_1_8", "TIS59_1_1_14", "TIS59_1_1_9", "TIS59_1_1_15", "TIS59_1_1_4"}},
                    {2, new[] {"TIS59_1_2_7", "TIS59_1_2_13", "TIS59_1_2_8", "TIS59_1_2_14", "TIS59_1_2_9", "TIS59_1_2_15", "TIS59_1_2_4"}},
                    {3, new[] {"TIS59_2_1_7", "TIS59_2_1_13", "TIS59_2_1_8", "TIS59_2_1_14", "TIS59_2_1_9", "TIS59_2_1_15", "TIS59_2_1_4"}},
                    {4, new[] {"TIS59_2_2_7", "TIS59_2_2_13", "TIS59_2_2_8", "TIS59_2_2_14", "TIS59_2_2_9", "TIS59_2_2_15", "TIS59_2_2_4"}}
                }},
                {ProtectionEnum.P59N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59N_1_1_3", "TIS59N_1_1_4"}},
                    {2, new[] {"TIS59N_1_2_3", "TIS59N_1_2_4"}},
                    {3, new[] {"TIS59N_2_1_3", "TIS59N_2_1_4"}},
                    {4, new[] {"TIS59N_2_2_3", "TIS59N_2_2_4"}}
                }},
                {ProtectionEnum.P47, new Dictionary<int, string[]>{
                    {1, new[] {"TIS47_1_1_3", "TIS47_1_1_4"}},
                    {2, new[] {"TIS47_2_1_3", "TIS47_2_1_4"}}
                }},
                {ProtectionEnum.P81H, new Dictionary<int, string[]>{
                    {1, new[] {"TIS81H_1_1_3", "TIS81H_1_1_4"}},
                    {2, new[] {"TIS81H_1_2_3", "TIS81H_1_2_4"}},
                    {3, new[] {"TIS81H_2_1_3", "TIS81H_2_1_4"}},
                    {4, new[] {"TIS81H_2_2_3", "TIS81H_2_2_4"}}
                }},
                {ProtectionEnum.P81L, new Dictionary<int, string[]>{
                    {1, new[] {"TIS81L_1_1_3", "TIS81L_1_1_4"}},
                    {2, new[] {"TIS81L_1_2_3", "TIS81L_1_2_4"}},
                    {3, new[] {"TIS81L_2_1_3", "TIS81L_2_1_4"}},
                    {4, new[] {"TIS81L_2_2_3", "TIS81L_2_2_4"}}
                }},
                {ProtectionEnum.P25, new Dictionary<int, string[]>{
                    {1, new[] {"TIS25_0_1_25"}}
                }},
                {ProtectionEnum.PCTS, new Dictionary<int, string[]>{
                    {1, new[] {"TISCTS_1_1_16", "TISCTS_1_1_17", "TISCTS_1_1_18", "TISCTS_1_1_4"}},
                    {2, new[] {"TISCTS_2_1_16", "TISCTS_2_1_17", "TISCTS_2_1_18", "TISCTS_2_1_4"}}
                }},
            };

        /// <summary>
        /// Default protection names for SchemeTypeEnum.Option3. The entries match Option1 except
        /// for three changes: P87M is added, P79 is absent, and PCTS has two inner entries that use
        /// the longer "TISCTS_1_1_16" style names also found in the Option2 table.
        /// </summary>
        private readonly Dictionary<ProtectionEnum, Dictionary<int, string[]>> mDefaultProtectionRpa3 =
            new Dictionary<ProtectionEnum, Dictionary<int, string[]>>
            {
                {ProtectionEnum.P87M, new Dictionary<int, string[]>{
                    {1, new[] {"TIS87M_0_1_3", "TIS87M_0_1_4", "TIS87M_0_1_7", "TIS87M_0_1_8", "TIS87M_0_1_9", "TIS87M_0_1_13", "TIS87M_0_1_14", "TIS87M_0_1_15"}},
                }},
                {ProtectionEnum.P50, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50/51_1_3", "TIS50/51_1_7", "TIS50/51_1_13", "TIS50/51_1_8", "TIS50/51_1_14", "TIS50/51_1_9", "TIS50/51_1_15", "TIS50/51_1_4"}},
                    {2, new[] {"TIS50/51_2_3", "TIS50/51_2_7", "TIS50/51_2_13", "TIS50/51_2_8", "TIS50/51_2_14", "TIS50/51_2_9", "TIS50/51_2_15", "TIS50/51_2_4"}},
                    {3, new[] {"TIS50/51_3_3", "TIS50/51_3_7", "TIS50/51_3_13", "TIS50/51_3_8", "TIS50/51_3_14", "TIS50/51_3_9", "TIS50/51_3_15", "TIS50/51_3_4"}}
                }},
                {ProtectionEnum.P50N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50N/51N_1_3", "TIS50N/51N_1_4"}},
                    {2, new[] {"TIS50N/51N_2_3", "TIS50N/51N_2_4"}},
                    {3, new[] {"TIS50N/51N_3_3", "TIS50N/51N_3_4"}}
                }},
                {ProtectionEnum.P50BF, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50BF_1_3", "TIS50BF_1_4"}}
                }},
                {ProtectionEnum.P46, new Dictionary<int, string[]>{
                    {1, new[] {"TIS46_1_3", "TIS46_1_4"}},
                    {2, new[] {"TIS46_2_3", "TIS46_2_4"}}
                }},
                {ProtectionEnum.P67, new Dictionary<int, string[]>{
                    {1, new[] {"TIS67_1_13", "TIS67_1_7", "TIS67_1_14", "TIS67_1_8", "TIS67_1_15", "TIS67_1_9", "TIS67_1_4"}},
                    {2, new[] {"TIS67_2_13", "TIS67_2_7", "TIS67_2_14", "TIS67_2_8", "TIS67_2_15", "TIS67_2_9", "TIS67_2_4"}}
                }},
                {ProtectionEnum.P67N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS67N_1_4", "TIS67N_1_7"}},
                    {2, new[] {"TIS67N_2_4", "TIS67N_2_7"}}
                }},
                {ProtectionEnum.P32P, new Dictionary<int, string[]>{
                    {1, new[] {"TIS32P_1_3", "TIS32P_1_4"}},
                    {2, new[] {"TIS32P_2_3", "TIS32P_2_4"}}
                }},
                {ProtectionEnum.P32Q, new Dictionary<int, string[]>{
                    {1, new[] {"TIS32Q_1_3", "TIS32Q_1_4"}},
                    {2, new[] {"TIS32Q_2_3", "TIS32Q_2_4"}},
                    {3, new[] {"TIS32Q_3_3", "TIS32Q_3_4"}}
                }},
                {ProtectionEnum.P37, new Dictionary<int, string[]>{
                    {1, new[] {"TIS37_1_3", "TIS37_1_4"}}
                }},
                {ProtectionEnum.P48_51LR, new Dictionary<int, string[]>{
                    {1, new[] {"TIS48/51LR_1_28", "TIS48/51LR_1_30", "TIS48/51LR_1_4"}}
                }},
                {ProtectionEnum.P40, new Dictionary<int, string[]>{
                    {1, new[] {"TIS40_1_3", "TIS40_1_4"}},
                    {2, new[] {"TIS40_2_3", "TIS40_2_4"}}
                }},
                {ProtectionEnum.P21, new Dictionary<int, string[]>{
                    {1, new[] {"TIS21_1_3", "TIS21_1_4", "TIS21_1_7", "TIS21_1_8", "TIS21_1_9", "TIS21_1_13", "TIS21_1_14", "TIS21_1_15"}},
                    {2, new[] {"TIS21_2_3", "TIS21_2_4", "TIS21_2_7", "TIS21_2_8", "TIS21_2_9", "TIS21_2_13", "TIS21_2_14", "TIS21_2_15"}},
                    {3, new[] {"TIS21_3_3", "TIS21_3_4", "TIS21_3_7", "TIS21_3_8", "TIS21_3_9", "TIS21_3_13", "TIS21_3_14", "TIS21_3_15"}}
                }},
                {ProtectionEnum.P27R, new Dictionary<int, string[]>{
                    {1, new[] {"TIS27R_1_3", "TIS27R_1_4"}}
                }},
                {ProtectionEnum.P27, new Dictionary<int, string[]>{
                    {1, new[] {"TIS27/27S_1_3", "TIS27/27S_1_7", "TIS27/27S_1_13", "TIS27/27S_1_8", "TIS27/27S_1_14", "TIS27/27S_1_9", "TIS27/27S_1_15", "TIS27/27S_1_4"}},
                    {2, new[] {"TIS27/27S_2_3", "TIS27/27S_2_7", "TIS27/27S_2_13", "TIS27/27S_2_8", "TIS27/27S_2_14", "TIS27/27S_2_9", "TIS27/27S_2_15", "TIS27/27S_2_4"}},
                    {3, new[] {"TIS27/27S_3_3", "TIS27/27S_3_7", "TIS27/27S_3_13", "TIS27/27S_3_8", "TIS27/27S_3_14", "TIS27/27S_3_9", "TIS27/27S_3_15", "TIS27/27S_3_4"}}
                }},
                {ProtectionEnum.P59, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59_1_7", "TIS59_1_13", "TIS59_1_8", "TIS59_1_14", "TIS59_1_9", "TIS59_1_15", "TIS59_1_4"}},
                    {2, new[] {"TIS59_2_7", "TIS59_2_13", "TIS59_2_8", "TIS59_2_14", "TIS59_2_9", "TIS59_2_15", "TIS59_2_4"}}
                }},
                {ProtectionEnum.P59N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59N_1_3", "TIS59N_1_4"}},
                    {2, new[] {"TIS59N_2_3", "TIS59N_2_4"}}
                }},
                {ProtectionEnum.P47, new Dictionary<int, string[]>{
                    {1, new[] {"TIS47_1_3", "TIS47_1_4"}}
                }},
                {ProtectionEnum.P81H, new Dictionary<int, string[]>{
                    {1, new[] {"TIS81H_1_3", "TIS81H_1_4"}},
                    {2, new[] {"TIS81H_2_3", "TIS81H_2_4"}}
                }},
                {ProtectionEnum.P81L, new Dictionary<int, string[]>{
                    {1, new[] {"TIS81L_1_3", "TIS81L_1_4"}},
                    {2, new[] {"TIS81L_2_3", "TIS81L_2_4"}}
                }},
                {ProtectionEnum.P25, new Dictionary<int, string[]>{
                    {1, new[] {"TIS25_1_25"}}
                }},
                {ProtectionEnum.PCTS, new Dictionary<int, string[]>{
                    {1, new[] {"TISCTS_1_1_16", "TISCTS_1_1_17", "TISCTS_1_1_18", "TISCTS_1_1_4"}},
                    {2, new[] {"TISCTS_2_1_16", "TISCTS_2_1_17", "TISCTS_2_1_18", "TISCTS_2_1_4"}}
                }},
            };

        /// <summary>
        /// Default protection names for SchemeTypeEnum.Option4. Every entry is the same as in
        /// Option1, but P32P, P32Q, P37, P48_51LR, P40, P21 and P25 are left out.
        /// </summary>
        private readonly Dictionary<ProtectionEnum, Dictionary<int, string[]>> mDefaultProtectionRpa4 =
            new Dictionary<ProtectionEnum, Dictionary<int, string[]>>
            {
                {ProtectionEnum.P50, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50/51_1_3", "TIS50/51_1_7", "TIS50/51_1_13", "TIS50/51_1_8", "TIS50/51_1_14", "TIS50/51_1_9", "TIS50/51_1_15", "TIS50/51_1_4"}},
                    {2, new[] {"TIS50/51_2_3", "TIS50/51_2_7", "TIS50/51_2_13", "TIS50/51_2_8", "TIS50/51_2_14", "TIS50/51_2_9", "TIS50/51_2_15", "TIS50/51_2_4"}},
                    {3, new[] {"TIS50/51_3_3", "TIS50/51_3_7", "TIS50/51_3_13", "TIS50/51_3_8", "TIS50/51_3_14", "TIS50/51_3_9", "TIS50/51_3_15", "TIS50/51_3_4"}}
                }},
                {ProtectionEnum.P50N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50N/51N_1_3", "TIS50N/51N_1_4"}},
                    {2, new[] {"TIS50N/51N_2_3", "TIS50N/51N_2_4"}},
                    {3, new[] {"TIS50N/51N_3_3", "TIS50N/51N_3_4"}}
                }},
                {ProtectionEnum.P50BF, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50BF_1_3", "TIS50BF_1_4"}}
                }},
                {ProtectionEnum.P46, new Dictionary<int, string[]>{
                    {1, new[] {"TIS46_1_3", "TIS46_1_4"}},
                    {2, new[] {"TIS46_2_3", "TIS46_2_4"}}
                }},
                {ProtectionEnum.P67, new Dictionary<int, string[]>{
                    {1, new[] {"TIS67_1_13", "TIS67_1_7", "TIS67_1_14", "TIS67_1_8", "TIS67_1_15", "TIS67_1_9", "TIS67_1_4"}},
                    {2, new[] {"TIS67_2_13", "TIS67_2_7", "TIS67_2_14", "TIS67_2_8", "TIS67_2_15", "TIS67_2_9", "TIS67_2_4"}}
                }},
                {ProtectionEnum.P67N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS67N_1_4", "TIS67N_1_7"}},
                    {2, new[] {"TIS67N_2_4", "TIS67N_2_7"}}
                }},
                {ProtectionEnum.P27R, new Dictionary<int, string[]>{
                    {1, new[] {"TIS27R_1_3", "TIS27R_1_4"}}
                }},
                {ProtectionEnum.P27, new Dictionary<int, string[]>{
                    {1, new[] {"TIS27/27S_1_3", "TIS27/27S_1_7", "TIS27/27S_1_13", "TIS27/27S_1_8", "TIS27/27S_1_14", "TIS27/27S_1_9", "TIS27/27S_1_15", "TIS27/27S_1_4"}},
                    {2, new[] {"TIS27/27S_2_3", "TIS27/27S_2_7", "TIS27/27S_2_13", "TIS27/27S_2_8", "TIS27/27S_2_14", "TIS27/27S_2_9", "TIS27/27S_2_15", "TIS27/27S_2_4"}},
                    {3, new[] {"TIS27/27S_3_3", "TIS27/27S_3_7", "TIS27/27S_3_13", "TIS27/27S_3_8", "TIS27/27S_3_14", "TIS27/27S_3_9", "TIS27/27S_3_15", "TIS27/27S_3_4"}}
                }},
                {ProtectionEnum.P59, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59_1_7", "TIS59_1_13", "TIS59_1_8", "TIS59_1_14", "TIS59_1_9", "TIS59_1_15", "TIS59_1_4"}},
                    {2, new[] {"TIS59_2_7", "TIS59_2_13", "TIS59_2_8", "TIS59_2_14", "TIS59_2_9", "TIS59_2_15", "TIS59_2_4"}}
                }},
                {ProtectionEnum.P59N, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59N_1_3", "TIS59N_1_4"}},
                    {2, new[] {"TIS59N_2_3", "TIS59N_2_4"}}
                }},
                {ProtectionEnum.P47, new Dictionary<int, string[]>{
                    {1, new[] {"TIS47_1_3", "TIS47_1_4"}}
                }},
                {ProtectionEnum.P81H, new Dictionary<int, string[]>{
                    {1, new[] {"TIS81H_1_3", "TIS81H_1_4"}},
                    {2, new[] {"TIS81H_2_3", "TIS81H_2_4"}}
                }},
                {ProtectionEnum.P81L, new Dictionary<int, string[]>{
                    {1, new[] {"TIS81L_1_3", "TIS81L_1_4"}},
                    {2, new[] {"TIS81L_2_3", "TIS81L_2_4"}}
                }},
                {ProtectionEnum.P79, new Dictionary<int, string[]>{
                    {0, new[] {"TIS79_1_64"}},
                    {1, new[] {"TIS79_1_70", "TIS79_1_74", "TIS79_1_78"}},
                    {2, new[] {"TIS79_1_71", "TIS79_1_75", "TIS79_1_79"}}
                }},
                {ProtectionEnum.PCTS, new Dictionary<int, string[]>{
                    {1, new[] {"TISCTS_1_16", "TISCTS_1_17", "TISCTS_1_18", "TISCTS_1_4"}}
                }},
            };

        /// <summary>
        /// Default protection names for SchemeTypeEnum.Option5, holding only P50. Its three arrays
        /// of eight names flatten to 24 defaults.
        /// </summary>
        private readonly Dictionary<ProtectionEnum, Dictionary<int, string[]>> mDefaultProtectionRpa5 =
            new Dictionary<ProtectionEnum, Dictionary<int, string[]>>
            {
                {ProtectionEnum.P50, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50/51_1_3", "TIS50/51_1_7", "TIS50/51_1_13", "TIS50/51_1_8", "TIS50/51_1_14", "TIS50/51_1_9", "TIS50/51_1_15", "TIS50/51_1_4"}},
                    {2, new[] {"TIS50/51_2_3", "TIS50/51_2_7", "TIS50/51_2_13", "TIS50/51_2_8", "TIS50/51_2_14", "TIS50/51_2_9", "TIS50/51_2_15", "TIS50/51_2_4"}},
                    {3, new[] {"TIS50/51_3_3", "TIS50/51_3_7", "TIS50/51_3_13", "TIS50/51_3_8", "TIS50/51_3_14", "TIS50/51_3_9", "TIS50/51_3_15", "TIS50/51_3_4"}}
                }}
            };

        /// <summary>
        /// Empty as declared. In the Rpa branch of the constructor it is added to
        /// mDefaultVariablesList ahead of the output names, so any names put here would become
        /// default variables.
        /// </summary>
        private readonly List<string> mDefaultFunctionInputRpaList = new List<string>();

        /// <summary>
        /// Default variable names for every Rpa scheme option. They join mDefaultVariablesList and
        /// are matched against VariablesModel by exact name.
        /// </summary>
        private readonly List<string> mDefaultFunctionOutputRpaList = new List<string>
        {
            // FUNCTIONAL PROTECTION M LPK //
            "V_RESET", "V_MCB_VT_FAULT_BS", "V_VT_FAULT_BS", "V_CONTR_BLOCK", "V_CONTR_FAULT", "V_COMM_ON",
            "V_COMM_OFF", "V_TERMINAL_FAULT", "V_START_OSC", 
            // FUNCTIONAL PROTECTION K RPA16_LPK //
            "V_CB_ABT_READY", "V_ABT_BBC_CLOSE", "V_RNM_BBC_OPEN", "V_BBC_ABT_READY", "V_BBC_RNM_READY", "V_ABT_CB_OPEN", "V_RNM_CB_CLOSE", "V_ABT_BLOCK", "V_START_CUR_PR",
            "V_CUR_PR", 
            // FUNCTIONAL PROTECTION M LPK //
            "V_MCB_VT_FAULT_VV", "V_VT_FAULT_VV"
        };

        /// <summary>
        /// Empty as declared. It is added to mDefaultVariablesList after the output names in every
        /// Rpa branch.
        /// </summary>
        private readonly List<string> mDefaultLocalFunctionRpaList = new List<string>();

        /// <summary>
        /// Default protection names checked in ProtectionsFabtModel when the application type is
        /// not Rpa. The scheme type plays no part in choosing it. PCTS here uses the "TISCTSF"
        /// names, so they differ from those of the Rpa tables. PFiF has an inner key 0, which
        /// GetDefaultProtectionList flattens like any other key.
        /// </summary>
        private readonly Dictionary<ProtectionEnum, Dictionary<int, string[]>> mDefaultProtectionFabt =
            new Dictionary<ProtectionEnum, Dictionary<int, string[]>>
            {
                {ProtectionEnum.P50F, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50/51F_1_1_3", "TIS50/51F_1_1_4", "TIS50/51F_2_1_3", "TIS50/51F_2_1_4", "TIS50/51F_3_1_3", "TIS50/51F_3_1_4"}},
                    {2, new[] {"TIS50/51F_1_2_3", "TIS50/51F_1_2_4", "TIS50/51F_2_2_3", "TIS50/51F_2_2_4", "TIS50/51F_3_2_3", "TIS50/51F_3_2_4"}}
                }},
                {ProtectionEnum.P27F, new Dictionary<int, string[]>{
                    {1, new[] {"TIS27/27SF_1_1_3", "TIS27/27SF_1_1_4", "TIS27/27SF_1_1_7", "TIS27/27SF_1_1_8", "TIS27/27SF_1_1_9", "TIS27/27SF_2_1_3", "TIS27/27SF_2_1_4", "TIS27/27SF_2_1_7", "TIS27/27SF_2_1_8", "TIS27/27SF_2_1_9", "TIS27/27SF_3_1_3", "TIS27/27SF_3_1_4", "TIS27/27SF_3_1_7", "TIS27/27SF_3_1_8", "TIS27/27SF_3_1_9"}},
                    {2, new[] {"TIS27/27SF_1_2_3", "TIS27/27SF_1_2_4", "TIS27/27SF_1_2_7", "TIS27/27SF_1_2_8", "TIS27/27SF_1_2_9", "TIS27/27SF_2_2_3", "TIS27/27SF_2_2_4", "TIS27/27SF_2_2_7", "TIS27/27SF_2_2_8", "TIS27/27SF_2_2_9", "TIS27/27SF_3_2_3", "TIS27/27SF_3_2_4", "TIS27/27SF_3_2_7", "TIS27/27SF_3_2_8", "TIS27/27SF_3_2_9"}}
                }},
                {ProtectionEnum.P59F, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59F_1_1_3", "TIS59F_1_1_4", "TIS59F_1_1_7", "TIS59F_1_1_8", "TIS59F_1_1_9", "TIS59F_2_1_3", "TIS59F_2_1_4", "TIS59F_2_1_7", "TIS59F_2_1_8", "TIS59F_2_1_9", "TIS59F_3_1_3", "TIS59F_3_1_4", "TIS59F_3_1_7", "TIS59F_3_1_8", "TIS59F_3_1_9"}},
                    {2, new[] {"TIS59F_1_2_3", "TIS59F_1_2_4", "TIS59F_1_2_7", "TIS59F_1_2_8", "TIS59F_1_2_9", "TIS59F_2_2_3", "TIS59F_2_2_4", "TIS59F_2_2_7", "TIS59F_2_2_8", "TIS59F_2_2_9", "TIS59F_3_2_3", "TIS59F_3_2_4", "TIS59F_3_2_7", "TIS59F_3_2_8", "TIS59F_3_2_9"}}}},
                {ProtectionEnum.P59NF, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59NF_1_1_3", "TIS59NF_1_1_4", "TIS59NF_2_1_3", "TIS59NF_2_1_4", "TIS59NF_3_1_3", "TIS59NF_3_1_4"}}
                }},
                {ProtectionEnum.P47F, new Dictionary<int, string[]>{
                    {1, new[] {"TIS47F_1_1_3", "TIS47F_1_1_4", "TIS47F_2_1_3", "TIS47F_2_1_4", "TIS47F_3_1_3", "TIS47F_3_1_4"}},
                    {2, new[] {"TIS47F_1_2_3", "TIS47F_1_2_4", "TIS47F_2_2_3", "TIS47F_2_2_4", "TIS47F_3_2_3", "TIS47F_3_2_4"}}
                }},
                {ProtectionEnum.PPDRF, new Dictionary<int, string[]>{
                    {1, new[] {"TISPDRF_1_1_7", "TISPDRF_1_1_8", "TISPDRF_1_1_9", "TISPDRF_1_1_4", "TISPDRF_2_1_7", "TISPDRF_2_1_8", "TISPDRF_2_1_9", "TISPDRF_2_1_4", "TISPDRF_3_1_7", "TISPDRF_3_1_8", "TISPDRF_3_1_9", "TISPDRF_3_1_4"}}
                }},
                {ProtectionEnum.PFiF, new Dictionary<int, string[]>{
                    {0, new[] {"TISFiF_0_0_10", "TISFiF_0_0_12", "TISFiF_0_0_14", "TISFiF_0_0_1", "TISFiF_0_0_20", "TISFiF_0_0_19"}},
                    {1, new[] {"TISFiF_0_1_11", "TISFiF_0_1_17", "TISFiF_1_1_4", "TISFiF_2_1_4"}},
                    {2, new[] {"TISFiF_0_2_11", "TISFiF_1_2_17", "TISFiF_1_2_4", "TISFiF_2_2_17", "TISFiF_2_2_4"}}
                }},
                { ProtectionEnum.P25F, new Dictionary<int, string[]>{
                    {1, new[]{"TIS25F_0_1_25"}}
                }},
                { ProtectionEnum.PCCBF, new Dictionary<int, string[]>{
                    {1, new[]{"TISCCBF_0_1_4", "TISCCBF_0_1_10"}}
                }},
                {ProtectionEnum.PSCBF, new Dictionary<int, string[]>{
                    {1, new[] {"TISSCBF_1_1_3", "TISSCBF_1_1_4", "TISSCBF_2_1_3", "TISSCBF_2_1_4", "TISSCBF_3_1_3", "TISSCBF_3_1_4" }}
                }},
                {ProtectionEnum.P37F, new Dictionary<int, string[]>{
                    {1, new[]{"TIS37F_1_1_3", "TIS37F_1_1_4", "TIS37F_2_1_3", "TIS37F_2_1_4", "TIS37F_3_1_3", "TIS37F_3_1_4"}}
                }},
                {ProtectionEnum.P81LF, new Dictionary<int, string[]>{
                    {1, new[]{"TIS81LF_1_1_3", "TIS81LF_1_1_4", "TIS81LF_2_1_3", "TIS81LF_2_1_4", "TIS81LF_3_1_3", "TIS81LF_3_1_4"}}
                }},
                {ProtectionEnum.PCTS, new Dictionary<int, string[]>{
                    {1, new[] {"TISCTSF_1_1_16", "TISCTSF_1_1_17", "TISCTSF_1_1_18", "TISCTSF_1_1_4"}},
                    {2, new[] {"TISCTSF_2_1_16", "TISCTSF_2_1_17", "TISCTSF_2_1_18", "TISCTSF_2_1_4"}}
                }},
            };

        /// <summary>
        /// Default protection names for ProtectionsRnmModel in a configuration that is not Rpa. Its
        /// two entries flatten to 21 names.
        /// </summary>
        private readonly Dictionary<ProtectionEnum, Dictionary<int, string[]>> mDefaultProtectionRnm =
            new Dictionary<ProtectionEnum, Dictionary<int, string[]>>
            {
                {ProtectionEnum.P59V, new Dictionary<int, string[]>{
                    {1, new[] {"TIS59V_1_1_3", "TIS59V_1_1_4", "TIS59V_1_1_7", "TIS59V_1_1_8", "TIS59V_1_1_9", "TIS59V_2_1_3", "TIS59V_2_1_4", "TIS59V_2_1_7", "TIS59V_2_1_8", "TIS59V_2_1_9", "TIS59V_3_1_3", "TIS59V_3_1_4", "TIS59V_3_1_7", "TIS59V_3_1_8", "TIS59V_3_1_9"}}
                }},
                {ProtectionEnum.P59NV, new Dictionary<int, string[]>{
                    {1, new[]{"TIS59NV_1_1_3", "TIS59NV_1_1_4", "TIS59NV_2_1_3", "TIS59NV_2_1_4", "TIS59NV_3_1_3", "TIS59NV_3_1_4"}}
                }}
            };

        /// <summary>
        /// Default protection names for ProtectionsAbtModel in a configuration that is not Rpa. Its
        /// four entries flatten to 42 names, since 6 + 15 + 15 + 6 = 42.
        /// </summary>
        private readonly Dictionary<ProtectionEnum, Dictionary<int, string[]>> mDefaultProtectionAbt =
            new Dictionary<ProtectionEnum, Dictionary<int, string[]>>
            {
                {ProtectionEnum.P50A, new Dictionary<int, string[]>{
                    {1, new[] {"TIS50/51A_1_1_3", "TIS50/51A_1_1_4", "TIS50/51A_2_1_3", "TIS50/51A_2_1_4", "TIS50/51A_3_1_3", "TIS50/51A_3_1_4"}}
                }},
                {ProtectionEnum.P27A, new Dictionary<int, string[]>{
                    {1, new[] {"TIS27/27SA_1_1_3", "TIS27/27SA_1_1_4", "TIS27/27SA_1_1_7", "TIS27/27SA_1_1_8", "TIS27/27SA_1_1_9", "TIS27/27SA_2_1_3", "TIS27/27SA_2_1_4", "TIS27/27SA_2_1_7", "TIS27/27SA_2_1_8", "TIS27/27SA_2_1_9", "TIS27/27SA_3_1_3", "TIS27/27SA_3_1_4", "TIS27/27SA_3_1_7", "TIS27/27SA_3_1_8", "TIS27/27SA_3_1_9"}}
                }},
                {ProtectionEnum.P59A, new Dictionary<int, string[]>{
                    {1, new[]{"TIS59A_1_1_3", "TIS59A_1_1_4", "TIS59A_1_1_7", "TIS59A_1_1_8", "TIS59A_1_1_9", "TIS59A_2_1_3", "TIS59A_2_1_4", "TIS59A_2_1_7", "TIS59A_2_1_8", "TIS59A_2_1_9", "TIS59A_3_1_3", "TIS59A_3_1_4", "TIS59A_3_1_7", "TIS59A_3_1_8", "TIS59A_3_1_9"}}
                }},
                {ProtectionEnum.P59NA, new Dictionary<int, string[]>{
                    {1, new[]{"TIS59NA_1_1_3", "TIS59NA_1_1_4", "TIS59NA_2_1_3", "TIS59NA_2_1_4", "TIS59NA_3_1_3", "TIS59NA_3_1_4"}}
                }},
            };

        /// <summary>
        /// Empty as declared. When the application type is not Rpa, the constructor adds it to
        /// mDefaultVariablesList before the output names.
        /// </summary>
        private readonly List<string> mDefaultFunctionInputFabtList = new List<string>();

        /// <summary>
        /// Default variable names for every configuration that is not Rpa. The names may also
        /// appear in the Rpa list, for example "V_RESET"; only one of the two lists is used for any
        /// instance.
        /// </summary>
        private readonly List<string> mDefaultFunctionOutputFabtList = new List<string>
        {
            // FUNCTIONAL PROTECTION FABT0 //
            "V_MCB_VT_FAULT_1BS", "V_MCB_VT_FAULT_2BS", "V_VT_FAULT_1BS", "V_VT_FAULT_2BS", "V_CONTR_BLOCK",
            "V_CONTR_FAULT", "V_COMM_ON_1VV", "V_COMM_ON_2VV", "V_COMM_ON_SV", "V_COMM_OFF_1VV", "V_COMM_OFF_2VV",
            "V_COMM_OFF_SV", "V_PROHIBITION_FABT", "V_FABT_READY_1BS", "V_FABT_READY_2BS", "V_START_FABT_1BS",
            "V_START_FABT_2BS", "V_OPERATION_FABT_1BS", "V_OPERATION_FABT_2BS",
            // FUNCTIONAL PROTECTION FABT1,  FABT2 //
            "V_RESET", "V_START_OSC", "V_TERMINAL_FAULT", "V_50BF_ABT_1BS", "V_50BF_ABT_2BS",  "V_50BF_ABT_3BS", "V_50BF_FABT_1BS", "V_50BF_FABT_2BS", "V_50BF_FABT_3BS",
            "V_VT_FAULT_1VV", "V_VT_FAULT_2VV",  "V_MCB_VT_FAULT_3BS", "V_MCB_VT_FAULT_1VV", "V_MCB_VT_FAULT_2VV", "V_VT_FAULT_3BS",
            "V_COMM_ON_3VV", "V_COMM_ON_1SV", "V_COMM_ON_2SV", "V_COMM_OFF_3VV", "V_COMM_OFF_1SV", "V_COMM_OFF_2SV", "V_FABT_READY_3BS", "V_START_FABT_3BS", "V_OPERATION_FABT_3BS",
            // FUNCTIONAL PROTECTION ABT //
            "V_PROHIBITION_ABT", "V_ABT_READY_1BS", "V_ABT_READY_2BS", "V_ABT_READY_3BS", "V_START_ABT_1BS",
            "V_START_ABT_2BS", "V_START_ABT_3BS", "V_OPERATION_ABT_1BS", "V_OPERATION_ABT_2BS", "V_OPERATION_ABT_3BS",
            // FUNCTIONAL PROTECTION RNM //
            "V_PROHIBITION_RNM_1BS", "V_PROHIBITION_RNM_2BS", "V_PROHIBITION_RNM_3BS", "V_RNM_READY_1BS",
            "V_RNM_READY_2BS", "V_RNM_READY_3BS", "V_START_RNM_1BS", "V_START_RNM_2BS", "V_START_RNM_3BS",
            "V_OPERATION_RNM_1BS", "V_OPERATION_RNM_2BS", "V_OPERATION_RNM_3BS",
            "V_COMM_ON_SV_BP", "V_COMM_OFF_SV_BP"
        };

        /// <summary>
        /// Empty as declared. When the application type is not Rpa, the constructor adds it last to
        /// mDefaultVariablesList.
        /// </summary>
        private readonly List<string> mDefaultLocalFunctionFabtList = new List<string>();

        /// <summary>
        /// Union of the input, output and local lists chosen by the constructor. SetDefault checks
        /// these names, and SetVisibleAndCkeckedVariables uses them to filter newly visible
        /// variables.
        /// </summary>
        private readonly List<string> mDefaultVariablesList = new List<string>();

        /// <summary>
        /// Flattened names from the Rpa table chosen by SchemeType. It stays empty when the
        /// application type is not Rpa, or when the scheme type matches none of Option1 to Option5.
        /// </summary>
        private readonly List<string> mDefaultProtectionRpaList = new List<string>();

        /// <summary>
        /// Flattened mDefaultProtectionFabt. It is filled only when the application type is not
        /// Rpa.
        /// </summary>
        private readonly List<string> mDefaultProtectionFabtList = new List<string>();

        /// <summary>
        /// Flattened mDefaultProtectionRnm. It is filled only when the application type is not Rpa.
        /// </summary>
        private readonly List<string> mDefaultProtectionRnmList = new List<string>();

        /// <summary>
        /// Flattened mDefaultProtectionAbt. It is filled only when the application type is not Rpa.
        /// </summary>
        private readonly List<string> mDefaultProtectionAbtList = new List<string>();

        /// <summary>
        /// The base constructor receives the section name "OscList", the same name reported as
        /// SectionName in the overflow error. The readonly field initialisers above run before this
        /// body, so the tables exist when it flattens them.
        /// </summary>
        public SignalRecordingModel(ApplicationTextViewModel applicationText, FileData fileData)
            : base(applicationText, fileData, "OscList")
        {
            // The null argument and the true flag are passed to ParamsForSignalTree exactly as
            // SetDefault and ReadVariables pass them, so all three build the tree the same way.
            ParamsForSignalTreeField = new ParamsForSignalTree(mApplicationText, mFileData, null, true);
            // ApplicationType is read once here to fill the default lists. Every later method
            // branches on it again, so the lists it fills must match the models those methods use.
            if (mFileData.configuration.ApplicationType == ApplicationTypeEnum.Rpa)
            {
                // Each scheme option fills mDefaultVariablesList the same way and differs only in
                // which Rpa table it flattens. A scheme type outside Option1 to Option5 leaves
                // both Rpa default lists empty, so SetDefault and the update methods then check
                // nothing.
                if (mFileData.configuration.SchemeType == SchemeTypeEnum.Option1)
                {
                    // Adding in the order input, output, local has no effect on results, because
                    // the list is only used for name lookups and Intersect.
                    mDefaultVariablesList.AddRange(mDefaultFunctionInputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultFunctionOutputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultLocalFunctionRpaList);
                    // Uses the Option1 table. Each of its names becomes a default that SetDefault
                    // checks in ProtectionsRpaModel.
                    mDefaultProtectionRpaList.AddRange(GetDefaultProtectionList(mDefaultProtectionRpa1));
                }
                else if (mFileData.configuration.SchemeType == SchemeTypeEnum.Option2)
                {
                    // Same variable lists as in Option1.
                    mDefaultVariablesList.AddRange(mDefaultFunctionInputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultFunctionOutputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultLocalFunctionRpaList);
                    // Uses the Option2 table, whose names carry the extra numeric segment.
                    mDefaultProtectionRpaList.AddRange(GetDefaultProtectionList(mDefaultProtectionRpa2));
                }
                else if (mFileData.configuration.SchemeType == SchemeTypeEnum.Option3)
                {
                    // Same variable lists as in Option1.
                    mDefaultVariablesList.AddRange(mDefaultFunctionInputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultFunctionOutputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultLocalFunctionRpaList);
                    // Uses the Option3 table, which has P87M and no P79.
                    mDefaultProtectionRpaList.AddRange(GetDefaultProtectionList(mDefaultProtectionRpa3));
                }
                else if (mFileData.configuration.SchemeType == SchemeTypeEnum.Option4)
                {
                    // Same variable lists as in Option1.
                    mDefaultVariablesList.AddRange(mDefaultFunctionInputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultFunctionOutputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultLocalFunctionRpaList);
                    // Uses the Option4 table, a smaller set than Option1.
                    mDefaultProtectionRpaList.AddRange(GetDefaultProtectionList(mDefaultProtectionRpa4));
                }
                else if (mFileData.configuration.SchemeType == SchemeTypeEnum.Option5)
                {
                    // Same variable lists as in Option1.
                    mDefaultVariablesList.AddRange(mDefaultFunctionInputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultFunctionOutputRpaList);
                    mDefaultVariablesList.AddRange(mDefaultLocalFunctionRpaList);
                    // Uses the Option5 table, which contributes only the 24 P50 names.
                    mDefaultProtectionRpaList.AddRange(GetDefaultProtectionList(mDefaultProtectionRpa5));
                }
            }
            else
            {
                // In a configuration that is not Rpa the scheme type is not read, and all three
                // protection lists are filled no matter which scheme option is set.
                mDefaultVariablesList.AddRange(mDefaultFunctionInputFabtList);
                mDefaultVariablesList.AddRange(mDefaultFunctionOutputFabtList);
                mDefaultVariablesList.AddRange(mDefaultLocalFunctionFabtList);

                // The three lists come from separate tables. Each is later checked only in its own
                // model, so a name that sits in the wrong table will not be found in the tree it
                // belongs to.
                mDefaultProtectionFabtList.AddRange(GetDefaultProtectionList(mDefaultProtectionFabt));
                mDefaultProtectionRnmList.AddRange(GetDefaultProtectionList(mDefaultProtectionRnm));
                mDefaultProtectionAbtList.AddRange(GetDefaultProtectionList(mDefaultProtectionAbt));
            }
        }

        /// <summary>
        /// Overrides the base hook with an empty body, so this section does nothing at that point.
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Flattens a table into one list: protections in dictionary enumeration order, then inner
        /// entries, then array order. Keys are dropped, and duplicates across entries are kept. For
        /// example, the P50N entry of the Option1 table yields six names, two from each of its
        /// three inner entries.
        /// </summary>
        private List<string> GetDefaultProtectionList(Dictionary<ProtectionEnum, Dictionary<int, string[]>> defaultProtection)
        {
            // A new list is returned on each call, so the constructor's AddRange copies names and
            // never shares a list with a table.
            List<string> result = new List<string>();
            // The outer key, a ProtectionEnum, is not used while flattening; only the arrays below
            // it contribute names.
            foreach (var item in defaultProtection)
            {
                // The inner int keys, including 0 in the P79 and PFiF entries, are ignored; every
                // array under the protection is taken.
                foreach (var variable in item.Value)
                {
                    // Names keep the order they have in the array, which is not sorted by their
                    // trailing numbers.
                    foreach (var variableElement in variable.Value)
                    {
                        // No check for an empty or duplicate name is made here, so the result can
                        // hold repeats if a table lists one.
                        result.Add(variableElement);
                    }
                }
            }
            // An empty table gives an empty list, which makes the later SetCheckedElements and
            // Intersect calls no-ops.
            return result;
        }

        /// <summary>
        /// Only iniData's sibling, sectionData, is consulted here; iniData itself is not read.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData)
        {
            // Defaults are applied only when both conditions hold: the file's version is below
            // 1.0.0 and it has no section for this model. A file of version 1.0.0 or later, or one
            // that has the section, keeps whatever else sets the tree.
            if (mFileData.Version < new Version(1, 0, 0) && sectionData == null)
            {
                // Builds a fresh tree and checks the defaults, replacing any tree that was there
                // before.
                SetDefault();
            }
        }

        /// <summary>
        /// Resets the selection to defaults by rebuilding the tree and checking the default names.
        /// Logical inputs and outputs are not touched here, so they keep whatever state the new
        /// ParamsForSignalTree gives them.
        /// </summary>
        public void SetDefault()
        {
            // Starting from a new instance clears every earlier check, so only defaults end up
            // checked by this method.
            ParamsForSignalTreeField = new ParamsForSignalTree(mApplicationText, mFileData, null, true);
            //осциллограмма - установка элементов по умолчанию
            SetCheckedElements(ParamsForSignalTreeField.VariablesModel, mDefaultVariablesList, true);
            // The Rpa test must match the one in the constructor, because only the lists for that
            // branch were filled.
            if (mFileData.configuration.ApplicationType == ApplicationTypeEnum.Rpa)
            {
                // The true flag is passed on to FindElement for tree models. For a flat model it
                // has no effect, because names are matched with SingleOrDefault there.
                SetCheckedElements(ParamsForSignalTreeField.ProtectionsRpaModel, mDefaultProtectionRpaList, true);
            }
            else
            {
                // The three protection models get their own lists in turn, and each name is looked
                // up only in its own model.
                SetCheckedElements(ParamsForSignalTreeField.ProtectionsFabtModel, mDefaultProtectionFabtList, true);
                SetCheckedElements(ParamsForSignalTreeField.ProtectionsRnmModel, mDefaultProtectionRnmList, true);
                SetCheckedElements(ParamsForSignalTreeField.ProtectionsAbtModel, mDefaultProtectionAbtList, true);
            }
        }

        /// <summary>
        /// Marks as checked each element of source whose name is in variableList. It only ever sets
        /// IsChecked to true, so it adds to the existing selection and never clears it. Names that
        /// are not found are skipped silently. Whether the model is a tree or a flat list is tested
        /// for each name, but the answer is the same on every pass.
        /// </summary>
        public void SetCheckedElements(EquationControlViewModel source,
            List<string> variableList, bool considerVisibleParent = false)
        {
            // Duplicate names in variableList only check the same element again, which has no
            // further effect.
            foreach (var variable in variableList)
            {
                // A model with VariableTreeItems is searched as a tree; otherwise its flat
                // NameValueItems list is used.
                if (source.VariableTreeItems != null)
                {
                    // How FindElement uses considerVisibleParent is decided by
                    // EquationControlViewModel. This method only passes the flag through: false
                    // for inputs and outputs, and true from SetDefault.
                    var curVariable = source.FindElement(variable, considerVisibleParent);
                    // A name that is not in the tree returns null and is skipped, so defaults for
                    // elements a configuration lacks do no harm.
                    if (curVariable != null)
                    {
                        curVariable.IsChecked = true;
                    }
                }
                else
                {
                    // SingleOrDefault throws InvalidOperationException if two items share the
                    // name, so names in a flat list must be unique. No match gives null.
                    // Visibility is not checked on this path.
                    var curVariable = source.NameValueItems.SingleOrDefault(i => i.Name == variable);
                    // A missing flat item is skipped, just as on the tree path.
                    if (curVariable != null)
                    {
                        // Sets the flag directly on the matched item. Enumerable.SingleOrDefault
                        // returns the element from the list rather than a copy, so the change
                        // lands on the model itself.
                        curVariable.IsChecked = true;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes input visibility, then checks every input now visible. Unlike variables and
        /// protections there is no before-and-after comparison, so a visible input the user
        /// unchecked gets checked again on every call.
        /// </summary>
        public void SetVisibleAndCheckedInputs()
        {
            // Must run before the visibility scan below, or the scan would see the old visibility.
            ParamsForSignalTreeField.SetVisibleInputs();
            // A new list is built each call, so nothing carries over between calls.
            var variableList = new List<string>();
            // With true, hidden tree branches are skipped; for a flat model only each item's
            // IsVisible counts.
            variableList.AddRange(GetVisibleElements(ParamsForSignalTreeField.LogicalInputModel, true));
            // The flag is left at false here, unlike in SetDefault.
            SetCheckedElements(ParamsForSignalTreeField.LogicalInputModel, variableList);
        }

        /// <summary>
        /// Same steps as SetVisibleAndCheckedInputs, applied to the logical outputs: every output
        /// visible after the refresh ends up checked.
        /// </summary>
        public void SetVisibleAndCheckedOutputs()
        {
            // Visibility is set first so that the scan collects the new set of visible outputs.
            ParamsForSignalTreeField.SetVisibleOutputs();
            // A new list is built each call.
            var variableList = new List<string>();
            // Hidden tree branches are skipped because the flag is true.
            variableList.AddRange(GetVisibleElements(ParamsForSignalTreeField.LogicalOutputModel, true));
            // Checks all the visible outputs, including any the user had unchecked.
            SetCheckedElements(ParamsForSignalTreeField.LogicalOutputModel, variableList);
        }

        /// <summary>
        /// Checks default variables that only became visible in this call, leaving variables that
        /// were already visible as the user set them. Example: before {A, B}, after {A, B, C, D},
        /// defaults {C, X} gives Except {C, D}, then Intersect {C}, so only C is checked.
        /// </summary>
        public void SetVisibleAndCkeckedVariables()
        {
            // This snapshot must be taken before SetVisibleVariables; taken afterwards it would
            // equal the later one and nothing would be checked.
            var visibleElementsBefore = new List<string>();
            // With true, names under hidden tree branches are left out, so a variable whose parent
            // was hidden counts as newly visible once the parent is shown.
            visibleElementsBefore.AddRange(GetVisibleElements(ParamsForSignalTreeField.VariablesModel,
                true));
            // Changes visibility on VariablesModel, which is what the comparison of the two
            // snapshots measures.
            ParamsForSignalTreeField.SetVisibleVariables();
            // A second list is kept so the two snapshots can be compared.
            var visibleElementsAfter = new List<string>();
            // Taken with the same flag as the first snapshot so the two sets can be compared.
            visibleElementsAfter.AddRange(GetVisibleElements(ParamsForSignalTreeField.VariablesModel,
                true));

            // Except also removes duplicates from its result, so a name appearing twice is handled
            // once.
            var linqExcept = visibleElementsAfter.Except(visibleElementsBefore).ToList();
            // Restricts the newly visible names to the defaults from the constructor. When the
            // default list is empty, nothing is checked.
            var linqIntersect = linqExcept.Intersect(mDefaultVariablesList).ToList();
            // Only adds checks; a variable that becomes hidden keeps whatever IsChecked it had.
            SetCheckedElements(ParamsForSignalTreeField.VariablesModel, linqIntersect);
        }

        /// <summary>
        /// Does for protections what SetVisibleAndCkeckedVariables does for variables. In an Rpa
        /// configuration it uses the single Rpa model and list. Otherwise it diffs and checks the
        /// Fabt, Rnm and Abt models each against its own default list.
        /// </summary>
        public void SetVisibleAndCheckedProtection()
        {
            // All four before-lists are created in every case, and the ones the branch does not
            // fill stay empty, so the Except calls below give empty results for them.
            var visibleRpaElementsBefore = new List<string>();
            var visibleFabtElementsBefore = new List<string>();
            var visibleRnmElementsBefore = new List<string>();
            var visibleAbtElementsBefore = new List<string>();
            // This branch must agree with the one after SetVisibleProtection and with the
            // constructor's, or the model scanned and the default list would not match.
            if (mFileData.configuration.ApplicationType == ApplicationTypeEnum.Rpa)
            {
                // Snapshot before the refresh, taken with hidden branches excluded.
                visibleRpaElementsBefore.AddRange(GetVisibleElements(ParamsForSignalTreeField.ProtectionsRpaModel, true));
            }
            else
            {
                // Each model gets its own snapshot, so a name is only compared with the list of
                // its own model.
                visibleFabtElementsBefore.AddRange(GetVisibleElements(ParamsForSignalTreeField.ProtectionsFabtModel, true));
                visibleRnmElementsBefore.AddRange(GetVisibleElements(ParamsForSignalTreeField.ProtectionsRnmModel, true));
                visibleAbtElementsBefore.AddRange(GetVisibleElements(ParamsForSignalTreeField.ProtectionsAbtModel, true));
            }
            // One call refreshes visibility for all the protection models; the snapshots on either
            // side of it measure what changed.
            ParamsForSignalTreeField.SetVisibleProtection();
            // Fresh after-lists, filled in the same branch as the before-lists.
            var visibleRpaElementsAfter = new List<string>();
            var visibleFabtElementsAfter = new List<string>();
            var visibleRnmElementsAfter = new List<string>();
            var visibleAbtElementsAfter = new List<string>();
            // Same test as the earlier one, so the after-lists match the before-lists model for
            // model.
            if (mFileData.configuration.ApplicationType == ApplicationTypeEnum.Rpa)
            {
                // Snapshot after the refresh, taken with the same flag as the one before it.
                visibleRpaElementsAfter.AddRange(GetVisibleElements(ParamsForSignalTreeField.ProtectionsRpaModel,
                    true));
            }
            else
            {
                // Fabt snapshot after the refresh.
                visibleFabtElementsAfter.AddRange(GetVisibleElements(ParamsForSignalTreeField.ProtectionsFabtModel,
                    true));
                // Rnm snapshot after the refresh.
                visibleRnmElementsAfter.AddRange(GetVisibleElements(ParamsForSignalTreeField.ProtectionsRnmModel,
                    true));
                // Abt snapshot after the refresh.
                visibleAbtElementsAfter.AddRange(GetVisibleElements(ParamsForSignalTreeField.ProtectionsAbtModel,
                    true));
            }
            // All four differences are computed; in each branch the ones built from empty lists
            // are empty.
            var linqExceptRpa = visibleRpaElementsAfter.Except(visibleRpaElementsBefore).ToList();
            var linqExceptFabt = visibleFabtElementsAfter.Except(visibleFabtElementsBefore).ToList();
            var linqExceptRnm = visibleRnmElementsAfter.Except(visibleRnmElementsBefore).ToList();
            var linqExceptAbt = visibleAbtElementsAfter.Except(visibleAbtElementsBefore).ToList();

            // Branches again so each difference is intersected only with the default list of its
            // own model.
            if (mFileData.configuration.ApplicationType == ApplicationTypeEnum.Rpa)
            {
                // For example, if P79 names are in the Option1 defaults and only "TIS79_1_64"
                // becomes visible, only that name is checked.
                var linqIntersectRpa = linqExceptRpa.Intersect(mDefaultProtectionRpaList).ToList();
                // Protections that were already visible keep their current checked state.
                SetCheckedElements(ParamsForSignalTreeField.ProtectionsRpaModel,
                    linqIntersectRpa);
            }
            else
            {
                // Each model's newly visible names are filtered by its own default list, never by
                // the other two lists.
                var linqIntersectFabt = linqExceptFabt.Intersect(mDefaultProtectionFabtList).ToList();
                var linqIntersectRnm = linqExceptRnm.Intersect(mDefaultProtectionRnmList).ToList();
                var linqIntersectAbt = linqExceptAbt.Intersect(mDefaultProtectionAbtList).ToList();

                // The three SetCheckedElements calls do not affect each other, so their order has
                // no effect.
                SetCheckedElements(ParamsForSignalTreeField.ProtectionsFabtModel,
                    linqIntersectFabt);
                SetCheckedElements(ParamsForSignalTreeField.ProtectionsRnmModel,
                    linqIntersectRnm);
                SetCheckedElements(ParamsForSignalTreeField.ProtectionsAbtModel,
                    linqIntersectAbt);
            }
        }

        /// <summary>
        /// Refreshes all four signal groups in a fixed order. Each step reads visibility only after
        /// its own SetVisible call, so none of them depends on the others.
        /// </summary>
        public void UpdateSignalList()
        {
            // Checks every visible input.
            SetVisibleAndCheckedInputs();
            // Checks every visible output.
            SetVisibleAndCheckedOutputs();
            // Checks only default variables that just became visible.
            SetVisibleAndCkeckedVariables();
            // Checks only default protections that just became visible.
            SetVisibleAndCheckedProtection();
        }

        /// <summary>
        /// Appends one key per checked leaf to sectionData, in the order inputs, outputs,
        /// variables, protections. Keys are numbered from sectionData's current count, so writing
        /// into a section that already holds keys continues that numbering.
        /// </summary>
        public override void WriteVariables(SectionData sectionData)
        {
            // Inputs are written first and take the lowest key numbers.
            WriteElements(ParamsForSignalTreeField.LogicalInputModel, sectionData);
            WriteElements(ParamsForSignalTreeField.LogicalOutputModel, sectionData);
            WriteElements(ParamsForSignalTreeField.VariablesModel, sectionData);
            // Only the protection models of the current application type are written, matching
            // what ReadVariables later reads.
            if (mFileData.configuration.ApplicationType == ApplicationTypeEnum.Rpa)
            {
                // The Rpa protection model is written only for Rpa configurations.
                WriteElements(ParamsForSignalTreeField.ProtectionsRpaModel, sectionData);
            }
            else
            {
                // These three are written in turn, each continuing the numbering.
                WriteElements(ParamsForSignalTreeField.ProtectionsFabtModel, sectionData);
                WriteElements(ParamsForSignalTreeField.ProtectionsRnmModel, sectionData);
                WriteElements(ParamsForSignalTreeField.ProtectionsAbtModel, sectionData);
            }
        }

        /// <summary>
        /// Returns the names of visible leaves, using the tree walk for tree models. For flat
        /// models it takes every item whose IsVisible is set, and considerVisibleParent has no
        /// effect there.
        /// </summary>
        private List<string> GetVisibleElements(EquationControlViewModel equationControl,
            bool considerVisibleParent = false)
        {
            // A new list on each call, which callers then copy with AddRange.
            var result = new List<string>();
            // The same test decides tree versus flat in SetCheckedElements and WriteElements, so
            // all three treat a model the same way.
            if (equationControl.VariableTreeItems != null)
            {
                // Delegates to the recursive overload below.
                result.AddRange(GetVisibleElements(equationControl.VariableTreeItems, considerVisibleParent));
            }
            else
            {
                // Items are added in list order; duplicates in the list would give duplicate
                // names.
                foreach (var item in equationControl.NameValueItems)
                {
                    // Only visible items are included.
                    if (item.IsVisible)
                    {
                        // Name is what FindElement and SingleOrDefault later match on.
                        result.Add(item.Name);
                    }
                }
            }

            // Empty when no item is visible.
            return result;
        }

        /// <summary>
        /// Recursive walk over the tree. With considerVisibleParent true, a hidden node is skipped
        /// together with everything below it. With false, every branch is entered, but each leaf
        /// still has to be visible itself.
        /// </summary>
        private List<string> GetVisibleElements(IEnumerable<VariableTreeItemViewModel> treeItems,
            bool considerVisibleParent = false)
        {
            // Collects names from the whole subtree, one level per call.
            List<string> result = new List<string>();
            foreach (var item in treeItems)
            {
                // When the flag is false, the first condition lets every node through, so hidden
                // branches are still searched.
                if (considerVisibleParent == false || item.IsVisible)
                {
                    // A node with children is treated as a branch, and only its leaves produce
                    // names.
                    if (item.ChildItems.Count > 0)
                    {
                        // The flag is passed down, so hiding applies at every depth.
                        result.AddRange(GetVisibleElements(item.ChildItems, considerVisibleParent));
                    }
                    else if (item.IsVisible)
                    {
                        // Leaves are read as VariableNameValueItemViewModel to get their Name.
                        result.Add(((VariableNameValueItemViewModel)item).Name);
                    }
                }
            }
            // Names are in depth-first order, which matches the order WriteElements uses.
            return result;
        }

        /// <summary>
        /// Writes each checked item as a key. The key is sectionData's count plus one, and the
        /// value is the name, a semicolon, a space and the shielded header. For example, with the
        /// section holding 3 keys, a checked item gives key "4" and a value beginning with its name
        /// followed by "; ".
        /// </summary>
        private static void WriteElements(EquationControlViewModel equationControl, SectionData sectionData)
        {
            // Trees and flat lists are written by different code; only the tree path uses
            // FullHeader.
            if (equationControl.VariableTreeItems != null)
            {
                // Recursion continues the numbering, because each key is based on the count at the
                // moment it is added.
                WriteElements(equationControl.VariableTreeItems, sectionData);
            }
            else
            {
                // Flat items are written in list order.
                foreach (var item in equationControl.NameValueItems)
                {
                    // Visibility is not tested here, so a checked but hidden item is still
                    // written.
                    if (item.IsChecked)
                    {
                        // Only the header is shielded. ReadElements splits on the first semicolon
                        // and deshields the first part, so the name must not contain a semicolon
                        // for the round trip to give back the same name.
                        sectionData.Keys.AddKey((sectionData.Keys.Count + 1).ToString(),
                            string.Format("{0}{1} {2}", item.Name, ';', Utils.Shielding(item.Header)));
                    }
                }
            }
        }

        /// <summary>
        /// Depth-first writer for tree models. Only leaves are written, and a branch's own
        /// IsChecked state is ignored.
        /// </summary>
        private static void WriteElements(IEnumerable<VariableTreeItemViewModel> treeItems, SectionData sectionData)
        {
            // Tree order decides key order.
            foreach (var item in treeItems)
            {
                // A node with children is written through its children, even if the node itself is
                // checked.
                if (item.ChildItems.Count > 0)
                {
                    // The numbering continues across levels because keys are counted on the same
                    // sectionData.
                    WriteElements(item.ChildItems, sectionData);
                }
                else if (item.IsChecked == true)
                {
                    // A checked leaf of another type is skipped by this cast.
                    var curItem = item as VariableNameValueItemViewModel;
                    if (curItem != null)
                    {
                        // Uses FullHeader here, where the flat writer uses Header.
                        sectionData.Keys.AddKey((sectionData.Keys.Count + 1).ToString(),
                            string.Format("{0}{1} {2}", curItem.Name, ';', Utils.Shielding(curItem.FullHeader)));
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree, applies all visibility and then checks the elements whose names
        /// appear in sectionData. It counts visible inputs and outputs plus the elements checked
        /// from the keys, and adds an overflow error to errorList when the total goes over 256.
        /// </summary>
        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string,string>> errorList)
        {
            // The total starts at 0 and is only compared with 256 at the end; nothing stops
            // elements being checked once the limit is passed.
            int numberOfCheckedElements = 0;
            // A fresh tree means only the keys read here decide what is checked among protections
            // and variables.
            ParamsForSignalTreeField = new ParamsForSignalTree(mApplicationText, mFileData, null, true);
            // All four SetVisible calls run before any key is read, because ReadElements only
            // checks visible elements.
            ParamsForSignalTreeField.SetVisibleInputs();
            ParamsForSignalTreeField.SetVisibleOutputs();
            ParamsForSignalTreeField.SetVisibleVariables();
            ParamsForSignalTreeField.SetVisibleProtection();
            // Inputs are counted rather than read from the section: each visible input adds 1,
            // whether or not it is checked.
            foreach (var element in ParamsForSignalTreeField.LogicalInputModel.NameValueItems)
            {
                // Hidden inputs do not count toward the limit.
                if (element.IsVisible)
                {
                    numberOfCheckedElements += 1;
                }
            }

            // Outputs are counted the same way. With 10 visible inputs and 20 visible outputs, the
            // total is already 30 before any key is read.
            foreach (var element in ParamsForSignalTreeField.LogicalOutputModel.NameValueItems)
            {
                if (element.IsVisible)
                {
                    numberOfCheckedElements += 1;
                }
            }
            // Protections are read before variables, and each read goes through every key again.
            if (mFileData.configuration.ApplicationType == ApplicationTypeEnum.Rpa)
            {
                // Only keys whose name starts with "TIS" are looked up in the Rpa protection
                // model.
                numberOfCheckedElements += ReadElements(new[] { ParamsForSignalTreeField.ProtectionsRpaModel }, new[] { "TIS"},
                    sectionData);
            }
            else
            {
                // The three protection models are searched in order, and each key checks at most
                // one element: the first visible match.
                numberOfCheckedElements += ReadElements(new[]
                {
                    ParamsForSignalTreeField.ProtectionsFabtModel, ParamsForSignalTreeField.ProtectionsRnmModel,
                    ParamsForSignalTreeField.ProtectionsAbtModel
                }, new[] { "TIS"}, sectionData);
            }

            // Any name starting with "V" passes the prefix test, which also covers the other
            // listed prefixes. A "TIS" name is not matched here, so protections are never looked
            // up in VariablesModel.
            numberOfCheckedElements += ReadElements(new[] { ParamsForSignalTreeField.VariablesModel }, new[] { "V_", "VE", "VL","V", "VI_" }, sectionData);
            // The test is strictly greater than, so exactly 256 entries is accepted and 257 adds
            // the error. The check runs after the elements are already checked.
            if (numberOfCheckedElements > 256) //256 - максимальное число записей
            {
                // The error is keyed by this section's name, and its text comes from the
                // application text model.
                errorList.Add(new KeyValuePair<string,string>(SectionName, mApplicationText.SR_ITEMS_OVERFLOW_ERROR));
            }
        }

        /// <summary>
        /// Goes through every key in sectionData, takes the part before the first semicolon and
        /// deshields it. If the name starts with one of arrPrefix, it checks the first visible
        /// element with that name across equationControls and returns how many it checked. The same
        /// name listed in two keys is counted twice.
        /// </summary>
        public int ReadElements(EquationControlViewModel[] equationControls, string[] arrPrefix, SectionData sectionData)
        {
            // The count of elements checked by this call, added to the caller's total.
            int numberOfCheckedElements = 0;

            // Key order does not matter; only the values are read and the key numbers are ignored.
            foreach (var curData in sectionData.Keys)
            {
                // The header after the semicolon is not used; only the name part decides the
                // match.
                var temp = curData.Value.Split(new[] { ';' });
                // Split always returns at least one element, so every key reaches the name check.
                if (temp.Length >= 1)
                {
                    // Reverses Utils.Shielding on the name part. WriteElements writes the name
                    // unshielded, so this only matters for names containing text that Deshielding
                    // changes.
                    var variableName = Utils.Deshielding(temp[0]);
                    // Set when the name starts with any of the prefixes; names that match none are
                    // ignored by this call.
                    bool flagFound = false;
                    // StartsWith with a string argument uses the current culture's comparison.
                    foreach (string prefix in arrPrefix)
                    {
                        if (variableName.StartsWith(prefix))
                        {
                            // One matching prefix is enough, so the loop stops there.
                            flagFound = true;
                            break;
                        }
                    }

                    // Names without a matching prefix are left for the other ReadElements call.
                    if (flagFound)
                    {
                        // Models are tried in array order. If the name exists in one model but is
                        // hidden there, the next model is still tried.
                        foreach (EquationControlViewModel curPRef in equationControls)
                        {
                            // Passing true as the flag makes FindElement's handling of hidden
                            // parents apply here.
                            var foundElement = curPRef.FindElement(variableName, true);
                            // A name missing from every model checks nothing and adds nothing to
                            // the count.
                            if (foundElement != null)
                            {
                                // Hidden elements are not checked, which is why ReadVariables sets
                                // visibility first.
                                if (foundElement.IsVisible)
                                {
                                    // Adds to the fresh tree's selection; nothing is cleared here.
                                    foundElement.IsChecked = true;
                                    numberOfCheckedElements += 1;
                                    // Stops at the first visible match, so one key never checks or
                                    // counts more than one element.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // Zero when no key matched a visible element.
            return numberOfCheckedElements;
        }
    }
}
