/*
 * Holds the "Config" section of a settings file: the format version, language, terminal and scheme
 * type, the board type in each slot E1 to E13 (there is no E10), two sampled-value stream settings
 * and a count per bus. Slot defaults come from a table keyed by terminal type and scheme type,
 * with E11 and E13 narrowed by board revisions from the file data's ID zone when it is present.
 * ReadVariables parses Version before the base reading, and Legacy relies on that Version to
 * upgrade older files step by step; WriteVariables refreshes Terminal before the base writing. The
 * rest derives analog sources (fitted boards first, then enabled streams), channel layouts,
 * discrete input and output counts and validity checks from the current slot values, rebuilding
 * every list on each access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALMELIX.Helpers;
using IniParser.Model;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// A Section stored under the name "Config"; its public Param fields hold the values, and the
    /// derived lists below read those fields each time rather than caching them.
    /// </summary>
    public class SectionConfig : Section
    {
        /// <summary>
        /// Kinds of analog channel; the plain members are channels on analog boards, the SV_
        /// members are channels of sampled-value streams, and None fills an unused position in the
        /// IPM stream layout.
        /// </summary>
        public enum ChannelTypeEnum
        {
            None,
            I,
            In,
            I_In,
            U,
            RC,
            SV_I,
            SV_In,
            SV_U,
            SV_I_IPM,
            SV_U_IPM
        }
        /// <summary>
        /// Kinds of discrete output position; GetDiscreteOutTypeList and
        /// GetDiscreteOutHallmarksList return the same number of entries for each board type, so
        /// their positions line up.
        /// </summary>
        public enum DiscreteOutTypeEnum
        {
            O,
            SO,
            PSO,
            TO,
            WD
        }
        /// <summary>
        /// Recomputed from SchemeType on every read, so it follows any later change to SchemeType,
        /// including the one Legacy makes for files with no scheme key.
        /// </summary>
        public ApplicationTypeEnum ApplicationType => ConfigurationUtils.GetApplicationType(SchemeType.Value);

        #region Variables
        /// <summary>
        /// Set to the current config version for a new section, then replaced by the parsed file
        /// value in ReadVariables; Legacy compares against it and WriteVariables writes it back.
        /// </summary>
        public Version Version;
        public ParamString Language;
        public ParamString Terminal;
        /// <summary>
        /// TerminalType and SchemeType together choose the default boards, the allowed board lists
        /// and the minimum analog channel counts.
        /// </summary>
        public ParamEnum<TerminalTypeEnum> TerminalType;
        public ParamEnum<SchemeTypeEnum> SchemeType;
        public ParamEnum<FeederTypeEnum> FeederType;
        public ParamEnum<BusCouplerTypeEnum> BusCouplerType;
        public ParamString Location;
        public ParamDouble TerminalNumber;
        public ParamString CompanyName;
        /// <summary>
        /// One field per board slot. BoardList puts them in the order E1 to E9, E11, E12, E13, so
        /// position 9 of that list is E11, not E10.
        /// </summary>
        public ParamEnum<BoardTypeEnum> E1;
        public ParamEnum<BoardTypeEnum> E2;
        public ParamEnum<BoardTypeEnum> E3;
        public ParamEnum<BoardTypeEnum> E4;
        public ParamEnum<BoardTypeEnum> E5;
        public ParamEnum<BoardTypeEnum> E6;
        public ParamEnum<BoardTypeEnum> E7;
        public ParamEnum<BoardTypeEnum> E8;
        public ParamEnum<BoardTypeEnum> E9;
        public ParamEnum<BoardTypeEnum> E11;
        public ParamEnum<BoardTypeEnum> E12;
        public ParamEnum<BoardTypeEnum> E13;
        /// <summary>
        /// Gates both stream types: while it is false, StreamList is empty and IsValidOrderStream
        /// treats both streams as NotUsed, whatever StreamType_1 and StreamType_2 hold.
        /// </summary>
        public ParamBool IEC61850_SV_Enable;
        public ParamEnum<StreamTypeEnum> IEC61850_SV_StreamType_1;
        public ParamEnum<StreamTypeEnum> IEC61850_SV_StreamType_2;
        /// <summary>
        /// One entry per bus, filled in the constructor with mRealBusCount entries; Legacy and
        /// GetAnalogSourceMinCount read indices 0 and 1 directly, so the list needs at least two
        /// entries.
        /// </summary>
        public List<ParamInt> IFBCount = new List<ParamInt>();
        #endregion

        /// <summary>
        /// Plain holder of one board type per slot, returned by GetDefaultBoards; a slot that no
        /// branch assigns keeps the default value of BoardTypeEnum.
        /// </summary>
        public class BoardSettings
        {
            public BoardTypeEnum E1, E2, E3, E4, E5, E6, E7, E8, E9, E11, E12, E13;
            public BoardSettings() { }
        }

        /// <summary>
        /// Number of IFBCount entries the constructor creates (two).
        /// </summary>
        private int mRealBusCount = 2;

        /// <summary>
        /// Every Param field is created before SetDefaultBoards, because that method reads
        /// TerminalType and SchemeType and writes into E1 to E13. The IsPrint flags are computed
        /// once, from the schemeType argument, and are not updated when SchemeType changes later.
        /// </summary>
        public SectionConfig(FileData fileData, SchemeTypeEnum schemeType = SchemeTypeEnum.Rpa1, TerminalTypeEnum terminalType = TerminalTypeEnum.Type100) : base(fileData, "Config")
        {
            Version = Constants.CurrentConfigVersion;
            // The default language is the native name of the culture currently selected in the
            // application text, the same form that Legacy converts older names into.
            Language = new ParamString(mAppText.CurrentSupportedCultureContainer.CurrentSupportedCulture.NativeName, 64, "");
            Terminal = new ParamString("", 64, "");
            TerminalType = new ParamEnum<TerminalTypeEnum>(terminalType, "");
            SchemeType = new ParamEnum<SchemeTypeEnum>(schemeType, "");
            // FeederType is marked for printing only for Rpa1, and BusCouplerType below only for
            // Fabt2 and Abt2.
            FeederType = new ParamEnum<FeederTypeEnum>(FeederTypeEnum.Undefined, ""){ IsPrint = SchemeType.Value == SchemeTypeEnum.Rpa1 };
            BusCouplerType = new ParamEnum<BusCouplerTypeEnum>(BusCouplerTypeEnum.Breaker, ""){ IsPrint = SchemeType.Value == SchemeTypeEnum.Fabt2 || SchemeType.Value == SchemeTypeEnum.Abt2 };
            
            for (int i = 0; i < mRealBusCount; i++)
            {
                // Each bus starts at 1 and is marked for printing only for Fabt2.
                IFBCount.Add(new ParamInt(1, 1, 3, UnitEnum.None, 1, 0, "") { IsPrint = SchemeType.Value == SchemeTypeEnum.Fabt2 });
            }

            Location = new ParamString("", 64, "");
            TerminalNumber = new ParamDouble(1, 1, ushort.MaxValue, UnitEnum.None, 1, 0, "");
            CompanyName = new ParamString(mAppText.LlcApsText, 64, "");

            // All slots start as NotInstalled, and SetDefaultBoards overwrites them from the
            // defaults table.
            E1 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E2 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E3 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E4 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E5 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E6 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E7 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E8 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E9 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E11 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E12 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");
            E13 = new ParamEnum<BoardTypeEnum>(BoardTypeEnum.NotInstalled, "");

            IEC61850_SV_Enable = new ParamBool(false, "");
            IEC61850_SV_StreamType_1 = new ParamEnum<StreamTypeEnum>(StreamTypeEnum.NotUsed, "");
            IEC61850_SV_StreamType_2 = new ParamEnum<StreamTypeEnum>(StreamTypeEnum.NotUsed, "");

            // Заполнение модулями
            SetDefaultBoards();

            InitVariables();
        }

        /// <summary>
        /// Board revisions are taken from the file's ID zone only when both mFileData and its
        /// IdZone exist; otherwise they stay UNDEFINED, and GetValidE11 and GetValidE13 then fall
        /// back to PB_Type_2 and MB_Type_1. Legacy also calls this to reset slots for files older
        /// than 1.4.0.
        /// </summary>
        public void SetDefaultBoards()
        {
            PB_REV pbRev = PB_REV.UNDEFINED;
            MB_REV mbRev = MB_REV.UNDEFINED;
            if ((mFileData != null) && (mFileData.IdZone != null))
            {
                mbRev = mFileData.IdZone.MB_Revision;
                pbRev = mFileData.IdZone.PB_Revision;
            }
            // The table is looked up with the current TerminalType and SchemeType, not the
            // constructor arguments, so calling this after changing either field gives the layout
            // for the new values.
            SectionConfig.BoardSettings settings = GetDefaultBoards(TerminalType.Value, SchemeType.Value, pbRev, mbRev);

            // All twelve slots are copied, so any slot the table does not fill in is reset to the
            // default value of BoardTypeEnum.
            E1.Value = settings.E1;
            E2.Value = settings.E2;
            E3.Value = settings.E3;
            E4.Value = settings.E4;
            E5.Value = settings.E5;
            E6.Value = settings.E6;
            E7.Value = settings.E7;
            E8.Value = settings.E8;
            E9.Value = settings.E9;
            E11.Value = settings.E11;
            E12.Value = settings.E12;
            E13.Value = settings.E13;
        }
        public BoardSettings GetDefaultBoards(TerminalTypeEnum terminalType, SchemeTypeEnum schemeType, PB_REV pbRev = PB_REV.UNDEFINED, MB_REV mbRev = MB_REV.UNDEFINED)
        {
            SectionConfig.BoardSettings boardSettings = new SectionConfig.BoardSettings();

            // Type50 uses its own board family in every fitted slot, with E11 and E13 fixed rather
            // than chosen by revision.
            if (terminalType == TerminalTypeEnum.Type50)
            {
                boardSettings.E1 = BoardTypeEnum.AB_50_Type_1;
                boardSettings.E2 = BoardTypeEnum.NotInstalled;
                boardSettings.E3 = BoardTypeEnum.NotInstalled;
                boardSettings.E4 = BoardTypeEnum.DB_50_Type_1;
                boardSettings.E5 = BoardTypeEnum.DB_50_Type_2;
                boardSettings.E6 = BoardTypeEnum.NotInstalled;
                boardSettings.E7 = BoardTypeEnum.NotInstalled;
                boardSettings.E8 = BoardTypeEnum.NotInstalled;
                boardSettings.E9 = BoardTypeEnum.NotInstalled;
                boardSettings.E11 = BoardTypeEnum.PB_50_Type_1;
                boardSettings.E12 = BoardTypeEnum.IB_Type_3;
                boardSettings.E13 = BoardTypeEnum.MB_50_Type_1;
            }
            else if (terminalType == TerminalTypeEnum.Type100)
            {
                // On Type100, Rpa5 gets no analog board, which matches GetAnalogSourceMinCount
                // requiring no analog channels for Rpa5; Abt2 swaps AB_Type_1 for AB_Type_6, whose
                // current inputs are all RC.
                if (schemeType != SchemeTypeEnum.Rpa5)
                {
                    boardSettings.E1 = BoardTypeEnum.AB_Type_1;

                    if (schemeType == SchemeTypeEnum.Abt2)
                    {
                        boardSettings.E1 = BoardTypeEnum.AB_Type_6;
                    }
                }
                else
                {
                    boardSettings.E1 = BoardTypeEnum.NotInstalled;
                }

                boardSettings.E2 = BoardTypeEnum.NotInstalled;
                boardSettings.E3 = BoardTypeEnum.NotInstalled;
                boardSettings.E4 = BoardTypeEnum.DB_Type_1;
                boardSettings.E5 = BoardTypeEnum.DB_Type_1;
                boardSettings.E6 = BoardTypeEnum.NotInstalled;
                boardSettings.E7 = BoardTypeEnum.NotInstalled;
                boardSettings.E8 = BoardTypeEnum.NotInstalled;
                boardSettings.E9 = BoardTypeEnum.NotInstalled;
                // E11 and E13 follow the board revisions through GetValidE11 and GetValidE13, so
                // the same scheme can default to different boards on different hardware.
                boardSettings.E11 = GetValidE11(pbRev);
                boardSettings.E12 = BoardTypeEnum.IB_Type_2;
                boardSettings.E13 = GetValidE13(mbRev);
            }
            else if (terminalType == TerminalTypeEnum.Type200)
            {
                // Type200 adds a third discrete board in E6; the schemes differ only in E1 and E2:
                // one analog board for Rpa1 and Rpa4, a current-only AB_Type_2 beside it for Rpa3,
                // none for Rpa5, and two AB_Type_1 boards for any other scheme.
                if (schemeType == SchemeTypeEnum.Rpa1 || schemeType == SchemeTypeEnum.Rpa4)
                {
                    boardSettings.E1 = BoardTypeEnum.AB_Type_1;
                    boardSettings.E2 = BoardTypeEnum.NotInstalled;
                    boardSettings.E3 = BoardTypeEnum.NotInstalled;
                    boardSettings.E4 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E5 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E6 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E7 = BoardTypeEnum.NotInstalled;
                    boardSettings.E8 = BoardTypeEnum.NotInstalled;
                    boardSettings.E9 = BoardTypeEnum.NotInstalled;
                    boardSettings.E11 = GetValidE11(pbRev);
                    boardSettings.E12 = BoardTypeEnum.IB_Type_2;
                    boardSettings.E13 = GetValidE13(mbRev);
                }
                else if (schemeType == SchemeTypeEnum.Rpa3)
                {
                    boardSettings.E1 = BoardTypeEnum.AB_Type_1;
                    boardSettings.E2 = BoardTypeEnum.AB_Type_2;
                    boardSettings.E3 = BoardTypeEnum.NotInstalled;
                    boardSettings.E4 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E5 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E6 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E7 = BoardTypeEnum.NotInstalled;
                    boardSettings.E8 = BoardTypeEnum.NotInstalled;
                    boardSettings.E9 = BoardTypeEnum.NotInstalled;
                    boardSettings.E11 = GetValidE11(pbRev);
                    boardSettings.E12 = BoardTypeEnum.IB_Type_2;
                    boardSettings.E13 = GetValidE13(mbRev);
                }
                else if (schemeType == SchemeTypeEnum.Rpa5)
                {
                    boardSettings.E1 = BoardTypeEnum.NotInstalled;
                    boardSettings.E2 = BoardTypeEnum.NotInstalled;
                    boardSettings.E3 = BoardTypeEnum.NotInstalled;
                    boardSettings.E4 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E5 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E6 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E7 = BoardTypeEnum.NotInstalled;
                    boardSettings.E8 = BoardTypeEnum.NotInstalled;
                    boardSettings.E9 = BoardTypeEnum.NotInstalled;
                    boardSettings.E11 = GetValidE11(pbRev);
                    boardSettings.E12 = BoardTypeEnum.IB_Type_2;
                    boardSettings.E13 = GetValidE13(mbRev);
                }
                else
                {
                    boardSettings.E1 = BoardTypeEnum.AB_Type_1;
                    boardSettings.E2 = BoardTypeEnum.AB_Type_1;
                    boardSettings.E3 = BoardTypeEnum.NotInstalled;
                    boardSettings.E4 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E5 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E6 = BoardTypeEnum.DB_Type_1;
                    boardSettings.E7 = BoardTypeEnum.NotInstalled;
                    boardSettings.E8 = BoardTypeEnum.NotInstalled;
                    boardSettings.E9 = BoardTypeEnum.NotInstalled;
                    boardSettings.E11 = GetValidE11(pbRev);
                    boardSettings.E12 = BoardTypeEnum.IB_Type_2;
                    boardSettings.E13 = GetValidE13(mbRev);
                }
            }
            else if (terminalType == TerminalTypeEnum.Type300)
            {
                // Type300 fills two AB_Type_5 analog boards, a DB_Type_2 in E3, five DB_Type_1
                // boards in E4 to E8 and IB_Type_3 in E12, whatever the scheme.
                boardSettings.E1 = BoardTypeEnum.AB_Type_5;
                boardSettings.E2 = BoardTypeEnum.AB_Type_5;
                boardSettings.E3 = BoardTypeEnum.DB_Type_2;
                boardSettings.E4 = BoardTypeEnum.DB_Type_1;
                boardSettings.E5 = BoardTypeEnum.DB_Type_1;
                boardSettings.E6 = BoardTypeEnum.DB_Type_1;
                boardSettings.E7 = BoardTypeEnum.DB_Type_1;
                boardSettings.E8 = BoardTypeEnum.DB_Type_1;
                boardSettings.E9 = BoardTypeEnum.NotInstalled;
                boardSettings.E11 = GetValidE11(pbRev);
                boardSettings.E12 = BoardTypeEnum.IB_Type_3;
                boardSettings.E13 = GetValidE13(mbRev);
            }

            return boardSettings;
        }
        /// <summary>
        /// Resets every bus count to 1 unless the scheme is Fabt2, in which case all counts are
        /// kept; the scheme check sits inside the loop but gives the same answer on every pass.
        /// </summary>
        public void SetDefaultIFB()
        {
            for (int i = 0; i < IFBCount.Count; i++)
            {
                if (SchemeType.Value != SchemeTypeEnum.Fabt2)
                {
                    IFBCount[i].Value = 1;
                }
            }
        }

        /// <summary>
        /// Overrides the base hook with no action for this section.
        /// </summary>
        protected override void SetSupportedCulture()
        {
        }

        /// <summary>
        /// Version is stored as its own key and parsed here before the base reads the Param fields.
        /// Utils.Deshielding is applied to the raw key text first, since WriteVariables writes the
        /// version wrapped in quotes. A value that does not parse becomes 0.0.0, which makes Legacy
        /// apply every upgrade step. Example: a stored "1.30.0" gives Version 1.30.0.
        /// </summary>
        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (Version.TryParse(Utils.Deshielding(sectionData.Keys["Version"]), out Version version))
            {
                Version = version;
            }
            else
            {
                Version = new Version(0, 0, 0);
            }
            base.ReadVariables(sectionData, errorList);
        }
        /// <summary>
        /// Terminal is overwritten from the text for the current ApplicationType on every save, by
        /// indexing ApplicationTypeItemsSource with the enum's integer value, so that list has to
        /// follow the enum order. Version is written in quotes, for example "1.30.0" becomes the
        /// text "\"1.30.0\"", and is whatever Version holds at that point.
        /// </summary>
        public override void WriteVariables(SectionData sectionData)
        {
            Terminal.Value = mAppText.CommonData.ApplicationTypeItemsSource[(int)ApplicationType].Value;
            sectionData.Keys["Version"] = string.Format("\"{0}\"", Version);

            base.WriteVariables(sectionData);
        }

        /// <summary>
        /// The steps are checked in ascending version order and none of them returns early, so a
        /// file runs every step whose threshold is above its version. Example: a file at 1.12.0
        /// gets the language conversion and the bus-count reset but keeps its boards; a file at
        /// 0.0.0 runs all five steps.
        /// </summary>
        public override void Legacy(IniData iniData, SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            if (Version < new Version(1, 0, 0))
            {
                // Files without a SchemeType key are treated as Rpa1 on a Type100 terminal; this
                // is set before ApplicationType is read below, so that check sees the new scheme.
                if (!sectionData.Keys.ContainsKey(SchemeType.FileName))
                {
                    SchemeType.Value = SchemeTypeEnum.Rpa1;
                    TerminalType.Value = TerminalTypeEnum.Type100;
                }
                if (ApplicationType == ApplicationTypeEnum.Rpa)
                {
                    if (!sectionData.Keys.ContainsKey(FeederType.FileName))
                    {
                        // When FeederType's own key is absent, its value is read from the older
                        // key "B_8_0" instead.
                        FeederType.Read(sectionData, errorList, "B_8_0");
                    }
                }
            }
            if (Version < new Version(1, 1, 0))
            {
                // Files older than 1.1.0 always get a Breaker bus coupler, regardless of what was
                // read.
                BusCouplerType.Value = BusCouplerTypeEnum.Breaker;
            }
            // Before 1.4.0, Rpa3 gets a fixed layout with only E4 as a discrete board and E11 and
            // E13 set directly, while every other scheme is reset through SetDefaultBoards, which
            // uses the current terminal type, scheme type and file revisions.
            if (Version < new Version(1, 4, 0))
            {
                if (SchemeType.Value == SchemeTypeEnum.Rpa3)
                {
                    E1.Value = BoardTypeEnum.AB_Type_1;
                    E2.Value = BoardTypeEnum.AB_Type_2;
                    E4.Value = BoardTypeEnum.DB_Type_1;
                    E5.Value = BoardTypeEnum.NotInstalled;
                    E6.Value = BoardTypeEnum.NotInstalled;
                    E11.Value = BoardTypeEnum.PB_Type_2;
                    E12.Value = BoardTypeEnum.IB_Type_2;
                    E13.Value = BoardTypeEnum.MB_Type_1;
                }
                else
                {
                    SetDefaultBoards();
                }
            }
            if (Version < new Version(1, 13, 0))
            {
                // Only these two exact strings are changed, each into the native-name form that
                // the constructor uses as its default; any other language text is kept unchanged.
                if (Language.Value == "Russian (Russia)")
                {
                    Language.Value = "Русский (Россия)";
                }
                else if (Language.Value == "Английский (США)")
                {
                    Language.Value = "English (United States)";
                }
            }
            if (Version < new Version(1, 30, 0))
            {
                // Files older than 1.30.0 get both bus counts set to 1; this indexes entries 0 and
                // 1 directly.
                IFBCount[0].Value = 1;
                IFBCount[1].Value = 1;
            }
        }

        /// <summary>
        /// A new list on every access, in slot order E1 to E9, E11, E12, E13; the Param objects
        /// inside are the section's own fields, so setting a value through the list changes the
        /// section.
        /// </summary>
        public List<ParamEnum<BoardTypeEnum>> BoardList => new List<ParamEnum<BoardTypeEnum>> { E1, E2, E3, E4, E5, E6, E7, E8, E9, E11, E12, E13 };
        /// <summary>
        /// Keeps the slots whose board type is in the fixed set of discrete and processor board
        /// types, so E11 contributes too. DB_50_Type_2, PB_50_Type_1 and DB_Type_2 are included for
        /// their outputs, although GetDiscreteInCount gives them no inputs.
        /// </summary>
        public List<ParamEnum<BoardTypeEnum>> DiscreteBoardList
        {
            get
            {
                List<ParamEnum<BoardTypeEnum>> list = new List<ParamEnum<BoardTypeEnum>>();
                foreach (ParamEnum<BoardTypeEnum> item in BoardList)
                {
                    if ((BoardTypeEnum)item.ValueObject == BoardTypeEnum.DB_Type_1 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.PB_Type_1 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.PB_Type_2 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.PB_Type_3 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.PB_Type_4 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.PB_Type_5 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.DB_50_Type_1 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.DB_50_Type_2 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.PB_50_Type_1 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.DB_Type_2
                        )
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Keeps the slots holding an analog board type and skips NotInstalled, so an index into
        /// this list is a position among fitted analog boards, not a slot number. Example: E1
        /// NotInstalled and E2 AB_Type_1 makes AnalogBoardList[0] the E2 field.
        /// </summary>
        public List<ParamEnum<BoardTypeEnum>> AnalogBoardList
        {
            get
            {
                List<ParamEnum<BoardTypeEnum>> list = new List<ParamEnum<BoardTypeEnum>>();
                foreach (ParamEnum<BoardTypeEnum> item in BoardList)
                {
                    if ((BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_Type_1 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_Type_2 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_Type_3 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_Type_4 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_Type_5 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_Type_6 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_Type_7 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_Type_8 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_50_Type_1 ||
                        (BoardTypeEnum)item.ValueObject == BoardTypeEnum.AB_50_Type_2
                        )
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Empty while sampled values are disabled; a NotUsed stream is skipped, so with stream 1
        /// NotUsed and stream 2 in use, StreamList[0] is stream 2.
        /// </summary>
        public List<ParamEnum<StreamTypeEnum>> StreamList
        {
            get
            {
                List<ParamEnum<StreamTypeEnum>> list = new List<ParamEnum<StreamTypeEnum>>();
                if (IEC61850_SV_Enable.Value)
                {
                    if (IEC61850_SV_StreamType_1.Value != StreamTypeEnum.NotUsed)
                    {
                        list.Add(IEC61850_SV_StreamType_1);
                    }
                    if (IEC61850_SV_StreamType_2.Value != StreamTypeEnum.NotUsed)
                    {
                        list.Add(IEC61850_SV_StreamType_2);
                    }
                }
                return list;
            }
        }
        /// <summary>
        /// Analog boards first, then streams; every sourceIndex taken by IsBoard, IsStream,
        /// GetChannelTypeList, IsDiffAnalogSourceType and GetAnalogSourceName is a position in this
        /// combined list, which is rebuilt on each access.
        /// </summary>
        public List<Param> AnalogSourceList
        {
            get
            {
                List<Param> list = new List<Param>();
                list.AddRange(AnalogBoardList);
                list.AddRange(StreamList);
                return list;
            }
        }

        /// <summary>
        /// I_In counts both as a current input and as a zero-sequence input, so a Type50
        /// AB_50_Type_1 board makes both IsHaveCT and IsHaveZSCT true.
        /// </summary>
        public bool IsHaveCT => IsHaveChannelType(ChannelTypeEnum.I) || IsHaveChannelType(ChannelTypeEnum.I_In);
        public bool IsHaveZSCT => IsHaveChannelType(ChannelTypeEnum.In) || IsHaveChannelType(ChannelTypeEnum.I_In);
        public bool IsHaveVT => IsHaveChannelType(ChannelTypeEnum.U);
        public bool IsHaveRC => IsHaveChannelType(ChannelTypeEnum.RC);
        public bool IsHaveI_IPM => IsHaveChannelType(ChannelTypeEnum.SV_I_IPM);
        public bool IsHaveU_IPM => IsHaveChannelType(ChannelTypeEnum.SV_U_IPM);

        /// <summary>
        /// Returns true at the first source whose channel layout contains the type and false when
        /// there are no sources. Each GetChannelTypeList(i) call rebuilds AnalogSourceList, so the
        /// cost grows with the square of the source count.
        /// </summary>
        public bool IsHaveChannelType(ChannelTypeEnum channelType)
        {
            List<Param> list = AnalogSourceList;
            for (int i = 0; i < list.Count; i++)
            {
                if (GetChannelTypeList(i).Contains(channelType))
                {
                    return true;
                }
            }
            return false;
        }

        public int GetAnalogBoardInputCount(int boardIndex)
        {
            return GetAnalogBoardCurrentCount(boardIndex) + GetAnalogBoardVoltageCount(boardIndex);
        }
        public int GetAnalogBoardCurrentCount(int boardIndex)
        {
            ParamEnum<BoardTypeEnum> board = AnalogBoardList[boardIndex];
            // RC channels count as current inputs here; AB_Type_3 therefore gives 4 currents (3 RC
            // and 1 In) and 8 voltages. AB_Type_7 has an empty layout and gives 0.
            return GetBoardChannelTypeList(board.Value).Count(g => g == ChannelTypeEnum.I || g == ChannelTypeEnum.In || g == ChannelTypeEnum.I_In || g == ChannelTypeEnum.RC);
        }
        public int GetAnalogBoardVoltageCount(int boardIndex)
        {
            ParamEnum<BoardTypeEnum> board = AnalogBoardList[boardIndex];
            return GetBoardChannelTypeList(board.Value).Count(g => g == ChannelTypeEnum.U);
        }

        /// <summary>
        /// Sums the inputs of every discrete-capable slot, processor boards included. Example: the
        /// Type100 defaults with no revision give E4 and E5 DB_Type_1 (8 each) plus E11 PB_Type_2
        /// (8), 24 in all; the Type50 defaults give 10, all from DB_50_Type_1.
        /// </summary>
        public int GetDiscreteInCount()
        {
            int discreteInCount = 0;
            foreach (ParamEnum<BoardTypeEnum> board in DiscreteBoardList)
            {
                discreteInCount += GetDiscreteInCount(board.Value);
            }
            return discreteInCount;
        }
        /// <summary>
        /// Board types not listed, such as DB_50_Type_2, PB_50_Type_1, DB_Type_2 and every analog
        /// board, give 0.
        /// </summary>
        public int GetDiscreteInCount(BoardTypeEnum boardType)
        {
            int discreteInCount = 0;
            switch (boardType)
            {
                case BoardTypeEnum.DB_Type_1:
                case BoardTypeEnum.PB_Type_1:
                case BoardTypeEnum.PB_Type_2:
                case BoardTypeEnum.PB_Type_3:
                case BoardTypeEnum.PB_Type_4:
                    discreteInCount = 8;
                    break;
                case BoardTypeEnum.PB_Type_5:
                    discreteInCount = 14;
                    break;
                case BoardTypeEnum.DB_50_Type_1:
                    discreteInCount = 10;
                    break;
            }
            return discreteInCount;
        }
        /// <summary>
        /// One entry per output position, in the board's terminal order, paired by position with
        /// GetDiscreteOutHallmarksList. Unlisted types, including DB_50_Type_1, return an empty
        /// list.
        /// </summary>
        public List<DiscreteOutTypeEnum> GetDiscreteOutTypeList(BoardTypeEnum boardType)
        {
            List<DiscreteOutTypeEnum> list = new List<DiscreteOutTypeEnum>();
            switch (boardType)
            {
                case BoardTypeEnum.DB_Type_1:
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.SO);
                    list.Add(DiscreteOutTypeEnum.SO);
                    break;
                case BoardTypeEnum.DB_50_Type_2:
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.TO);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.O);
                    list.Add(DiscreteOutTypeEnum.SO);
                    break;
                case BoardTypeEnum.PB_Type_1:
                    list.Add(DiscreteOutTypeEnum.WD);
                    break;
                case BoardTypeEnum.PB_Type_2:
                    list.Add(DiscreteOutTypeEnum.WD);
                    break;
                case BoardTypeEnum.PB_Type_3:
                    list.Add(DiscreteOutTypeEnum.PSO);
                    list.Add(DiscreteOutTypeEnum.PSO);
                    list.Add(DiscreteOutTypeEnum.PSO);
                    list.Add(DiscreteOutTypeEnum.WD);
                    break;
                case BoardTypeEnum.PB_Type_4:
                    list.Add(DiscreteOutTypeEnum.TO);
                    list.Add(DiscreteOutTypeEnum.TO);
                    list.Add(DiscreteOutTypeEnum.WD);
                    break;
                case BoardTypeEnum.PB_Type_5:
                    list.Add(DiscreteOutTypeEnum.WD);
                    break;
                case BoardTypeEnum.PB_50_Type_1:
                    list.Add(DiscreteOutTypeEnum.WD);
                    break;
                case BoardTypeEnum.DB_Type_2:
                    // DB_Type_2 has 16 outputs of the same kind.
                    for (int i = 0; i < 16; i++)
                    {
                        list.Add(DiscreteOutTypeEnum.PSO);
                    }
                    break;
            }
            return list;
        }
        /// <summary>
        /// Returns one format string per output position, with {0} still unformatted so the caller
        /// can insert the slot's name; multi-line entries use \n. Counts match
        /// GetDiscreteOutTypeList for each board type, and unlisted types return an empty list.
        /// </summary>
        public List<string> GetDiscreteOutHallmarksList(BoardTypeEnum boardType)
        {
            List<string> list = new List<string>();
            switch (boardType)
            {
                case BoardTypeEnum.DB_Type_1:
                    for (int i = 0; i < 8; i++)
                    {
                        // Doubled braces survive this Format call as a literal {0}. Example: i = 2
                        // gives "{0}:5; {0}:6", and over the loop the pairs run 1:2 up to 15:16.
                        list.Add(string.Format("{{0}}:{0}; {{0}}:{1}", (i + 1) * 2 - 1, (i + 1) * 2));
                    }
                    break;
                case BoardTypeEnum.DB_50_Type_2:
                    list.Add("{0}:1; {0}:2");
                    list.Add("{0}:3; {0}:4");
                    list.Add("{0}:5; {0}:6");
                    list.Add("{0}:7; {0}:8");
                    list.Add("{0}:9,11; {0}:10");
                    list.Add("{0}:12; {0}:13");
                    list.Add("{0}:14; {0}:13");
                    list.Add("{0}:15; {0}:16");
                    break;
                case BoardTypeEnum.PB_Type_1:
                    list.Add("{0}:1,3; {0}:2\n{0}:4,6; {0}:5");
                    break;
                case BoardTypeEnum.PB_Type_2:
                    list.Add("{0}:1,3; {0}:2\n{0}:4,6; {0}:5");
                    break;
                case BoardTypeEnum.PB_Type_3:
                    for (int i = 0; i < 3; i++)
                    {
                        // The three numbered pairs come first, then the multi-line entry matching
                        // the last output of PB_Type_3.
                        list.Add(string.Format("{{0}}:{0}; {{0}}:{1}", (i + 1) * 2 - 1, (i + 1) * 2));
                    }

                    list.Add("{0}:1,3; {0}:2\n{0}:4,6; {0}:5");
                    break;
                case BoardTypeEnum.PB_Type_4:
                    list.Add("{0}:1,3; {0}:2");
                    list.Add("{0}:4,6; {0}:5");
                    list.Add("{0}:1,3; {0}:2\n{0}:4,6; {0}:5");
                    break;
                case BoardTypeEnum.PB_Type_5:
                    list.Add("{0}:1,3; {0}:2\n{0}:4,6; {0}:5");
                    break;
                case BoardTypeEnum.PB_50_Type_1:
                    list.Add("{0}:1,3; {0}:2\n{0}:4,6; {0}:5");
                    break;
                case BoardTypeEnum.DB_Type_2:
                    // The outer loop repeats the eight pairs 1:2 to 15:16, giving the 16 entries
                    // that match DB_Type_2's 16 outputs.
                    for (int i = 0; i < 2; i++)
                    {
                        for (int j = 0; j < 8; j++)
                        {
                            list.Add(string.Format("{{0}}:{0}; {{0}}:{1}", (j + 1) * 2 - 1, (j + 1) * 2));
                        }
                    }
                    break;
            }
            return list;
        }
        /// <summary>
        /// Concatenates the output lists of the discrete-capable slots in slot order, so a position
        /// in the result is an output number across the whole device. Example: the Type100 defaults
        /// give 8 from E4, 8 from E5 and 1 from E11 PB_Type_2, 17 entries.
        /// </summary>
        public List<DiscreteOutTypeEnum> GetDiscreteOutTypeList()
        {
            List<DiscreteOutTypeEnum> list = new List<DiscreteOutTypeEnum>();
            foreach (ParamEnum<BoardTypeEnum> board in DiscreteBoardList)
            {
                list.AddRange(GetDiscreteOutTypeList(board.Value));
            }
            return list;
        }

        /// <summary>
        /// Decides board or stream by the Param type stored at that position; the index has to be
        /// below AnalogSourceList.Count.
        /// </summary>
        public bool IsBoard(int sourceIndex)
        {
            return AnalogSourceList[sourceIndex] is ParamEnum<BoardTypeEnum>;
        }
        public bool IsStream(int sourceIndex)
        {
            return AnalogSourceList[sourceIndex] is ParamEnum<StreamTypeEnum>;
        }
        /// <summary>
        /// Two sources differ if one is a board and the other a stream, or if they are the same
        /// kind with different enum integer values; comparing integers alone would be ambiguous
        /// across the two enums, which is why the kind is checked first.
        /// </summary>
        public bool IsDiffAnalogSourceType(int sourceIndex1, int sourceIndex2)
        {
            if (IsBoard(sourceIndex1) != IsBoard(sourceIndex2))
            {
                return true;
            }
            if ((int)AnalogSourceList[sourceIndex1].ValueObject != (int)AnalogSourceList[sourceIndex2].ValueObject)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Streams are numbered from 1 after the boards: with two boards, sourceIndex 2 gives
        /// "SV1". Boards are named from their position in the combined list, so sourceIndex 0 gives
        /// "E1 (X1)".
        /// </summary>
        public string GetAnalogSourceName(int sourceIndex)
        {
            if (IsStream(sourceIndex))
            {
                return string.Format("SV{0}", sourceIndex - AnalogBoardList.Count + 1);
            }
            else
            {
                return string.Format("E{0} (X{1})", sourceIndex + 1, sourceIndex + 1);
            }
        }

        /// <summary>
        /// Flattens the layouts of all sources in AnalogSourceList order, boards first, giving one
        /// entry per analog channel of the device.
        /// </summary>
        public List<ChannelTypeEnum> GetChannelTypeList()
        {
            List<ChannelTypeEnum> list = new List<ChannelTypeEnum>();
            for (int i = 0; i < AnalogSourceList.Count; i++)
            {
                list.AddRange(GetChannelTypeList(i));
            }
            return list;
        }
        /// <summary>
        /// Dispatches on the source kind and casts ValueObject to the matching enum.
        /// </summary>
        public List<ChannelTypeEnum> GetChannelTypeList(int sourceIndex)
        {
            if (IsStream(sourceIndex))
            {
                return GetStreamChannelTypeList((StreamTypeEnum)AnalogSourceList[sourceIndex].ValueObject);
            }
            else
            {
                return GetBoardChannelTypeList((BoardTypeEnum)AnalogSourceList[sourceIndex].ValueObject);
            }
        }
        /// <summary>
        /// Channel layout of each analog board type in input order; AB_Type_7 and any non-analog
        /// type return an empty list.
        /// </summary>
        public List<ChannelTypeEnum> GetBoardChannelTypeList(BoardTypeEnum board)
        {
            List<ChannelTypeEnum> list = new List<ChannelTypeEnum>();
            switch (board)
            {
                case BoardTypeEnum.AB_Type_1:
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.In);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    break;
                case BoardTypeEnum.AB_Type_2:
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.In);
                    break;
                case BoardTypeEnum.AB_Type_3:
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.In);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    break;
                case BoardTypeEnum.AB_Type_4:
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    break;
                case BoardTypeEnum.AB_Type_5:
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    break;
                case BoardTypeEnum.AB_Type_6:
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    break;
                case BoardTypeEnum.AB_Type_7:
                    break;
                case BoardTypeEnum.AB_Type_8:
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    break;
                case BoardTypeEnum.AB_50_Type_1:
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.I_In);
                    list.Add(ChannelTypeEnum.I);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    break;
                case BoardTypeEnum.AB_50_Type_2:
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.RC);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    list.Add(ChannelTypeEnum.U);
                    break;
            }
            return list;
        }
        /// <summary>
        /// Both stream layouts have eight positions; IPM puts None at positions 4 and 8 so its
        /// currents and voltages sit where the Default layout has them. NotUsed and other types
        /// return an empty list.
        /// </summary>
        public List<ChannelTypeEnum> GetStreamChannelTypeList(StreamTypeEnum stream)
        {
            List<ChannelTypeEnum> list = new List<ChannelTypeEnum>();
            switch (stream)
            {
                case StreamTypeEnum.Default:
                    list.Add(ChannelTypeEnum.SV_I);
                    list.Add(ChannelTypeEnum.SV_I);
                    list.Add(ChannelTypeEnum.SV_I);
                    list.Add(ChannelTypeEnum.SV_In);
                    list.Add(ChannelTypeEnum.SV_U);
                    list.Add(ChannelTypeEnum.SV_U);
                    list.Add(ChannelTypeEnum.SV_U);
                    list.Add(ChannelTypeEnum.SV_U);
                    break;
                case StreamTypeEnum.IPM:
                    list.Add(ChannelTypeEnum.SV_I_IPM);
                    list.Add(ChannelTypeEnum.SV_I_IPM);
                    list.Add(ChannelTypeEnum.SV_I_IPM);
                    list.Add(ChannelTypeEnum.None);
                    list.Add(ChannelTypeEnum.SV_U_IPM);
                    list.Add(ChannelTypeEnum.SV_U_IPM);
                    list.Add(ChannelTypeEnum.SV_U_IPM);
                    list.Add(ChannelTypeEnum.None);
                    break;
            }
            return list;
        }

        /// <summary>
        /// Splits the list into runs of equal consecutive types. Example: [I, I, I, In, U, U]
        /// becomes [[I, I, I], [In], [U, U]], and a type that comes back later starts a new run. An
        /// empty input gives one empty inner list, because the trailing add always runs.
        /// </summary>
        public static List<List<ChannelTypeEnum>> GetChannelGroupList(List<ChannelTypeEnum> channelList)
        {
            List<List<ChannelTypeEnum>> resultList = new List<List<ChannelTypeEnum>>();
            List<ChannelTypeEnum> currentList = new List<ChannelTypeEnum>();
            ChannelTypeEnum currentChannel = channelList.FirstOrDefault();
            foreach (ChannelTypeEnum channel in channelList)
            {
                if (channel.Equals(currentChannel))
                {
                    currentList.Add(channel);
                }
                else
                {
                    resultList.Add(currentList);
                    currentList = new List<ChannelTypeEnum>() { channel };
                    currentChannel = channel;
                }
            }
            resultList.Add(currentList);
            return resultList;
        }
        public static string GetChannelTypeTitle(ChannelTypeEnum channelType)
        {
            string title;
            if ((channelType == ChannelTypeEnum.I) || (channelType == ChannelTypeEnum.SV_I) || (channelType == ChannelTypeEnum.SV_I_IPM))
            {
                title = "I";
            }
            else if ((channelType == ChannelTypeEnum.In) || (channelType == ChannelTypeEnum.SV_In))
            {
                title = "IN";
            }
            else if (channelType == ChannelTypeEnum.I_In)
            {
                title = "I/IN";
            }
            else if ((channelType == ChannelTypeEnum.U) || (channelType == ChannelTypeEnum.SV_U) || (channelType == ChannelTypeEnum.SV_U_IPM))
            {
                title = "U";
            }
            else if (channelType == ChannelTypeEnum.RC)
            {
                title = "RC";
            }
            else if (channelType == ChannelTypeEnum.None)
            {
                title = "-";
            }
            else
            {
                title = "?";
            }
            return title;
        }
        /// <summary>
        /// None, RC and both IPM types return false; every other value returns true, including
        /// integers outside the enum.
        /// </summary>
        public static bool IsCalibratedChannel(ChannelTypeEnum channelType)
        {
            switch (channelType)
            {
                case ChannelTypeEnum.None:
                case ChannelTypeEnum.RC:
                case ChannelTypeEnum.SV_I_IPM:
                case ChannelTypeEnum.SV_U_IPM:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Counts the device's channels against the scheme minimums. RC and all stream current
        /// types count as current, I_In counts as both current and zero-sequence, and SV_In is not
        /// counted as zero-sequence. Example: Rpa1 on Type100 with AB_Type_1 has current 3 ≥ 3,
        /// zero 1 ≥ 1 and voltage 8 ≥ 3, so it is valid.
        /// </summary>
        public bool IsValidAnalogSource()
        {
            (int currentCount, int zeroCount, int voltageCount) = GetAnalogSourceMinCount();
            List<ChannelTypeEnum> list = GetChannelTypeList();
            int currentSummCount = 0;
            int zeroChannelCount = 0;
            int voltageSummCount = 0;
            currentSummCount = list.Where(g => (g == ChannelTypeEnum.I) || (g == ChannelTypeEnum.I_In) ||
                                               (g == ChannelTypeEnum.RC) ||
                                               (g == ChannelTypeEnum.SV_I) || (g == ChannelTypeEnum.SV_I_IPM)).Count();
            zeroChannelCount = list.Where(g => (g == ChannelTypeEnum.In) || (g == ChannelTypeEnum.I_In)).Count();
            voltageSummCount = list.Where(g => (g == ChannelTypeEnum.U) || (g == ChannelTypeEnum.SV_U) || (g == ChannelTypeEnum.SV_U_IPM)).Count();
            if ((currentSummCount >= currentCount) && (zeroChannelCount >= zeroCount) && (voltageSummCount >= voltageCount))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Minimum current, zero-sequence and voltage channel counts for the scheme; Rpa5 and any
        /// scheme not listed need none. Rpa1 on Type50 needs no zero-sequence channel, since its
        /// board's I_In input already covers it.
        /// </summary>
        public (int currentCount, int zeroCount, int voltageCount) GetAnalogSourceMinCount()
        {
            int currentChannelCount = 0;
            int zeroChannelCount = 0;
            int voltageChannelCount = 0;

            if (SchemeType.Value != SchemeTypeEnum.Rpa5)
            {
                if ((SchemeType.Value == SchemeTypeEnum.Rpa1) && (TerminalType.Value == TerminalTypeEnum.Type50))
                {
                    currentChannelCount = 3;
                    voltageChannelCount = 3;
                }
                else if ((SchemeType.Value == SchemeTypeEnum.Rpa1) || (SchemeType.Value == SchemeTypeEnum.Rpa4))
                {
                    currentChannelCount = 3;
                    zeroChannelCount = 1;
                    voltageChannelCount = 3;
                }
                else if (SchemeType.Value == SchemeTypeEnum.Rpa2)
                {
                    currentChannelCount = 6;
                    voltageChannelCount = 6;
                }
                else if (SchemeType.Value == SchemeTypeEnum.Rpa3)
                {
                    currentChannelCount = 6;
                    voltageChannelCount = 3;
                }
                else if (SchemeType.Value == SchemeTypeEnum.Fabt1)
                {
                    currentChannelCount = 4;
                    voltageChannelCount = 6;
                }
                else if (SchemeType.Value == SchemeTypeEnum.Fabt2)
                {
                    // Fabt2 needs 8 current channels once either of the first two buses has a
                    // count of 2 or more, and 4 otherwise; both cases need 6 voltages.
                    if ((IFBCount[0].Value >= 2) || (IFBCount[1].Value >= 2))
                    {
                        currentChannelCount = 8;
                        voltageChannelCount = 6;
                    }
                    else
                    {
                        currentChannelCount = 4;
                        voltageChannelCount = 6;
                    }
                }
                else if (SchemeType.Value == SchemeTypeEnum.Abt1 || SchemeType.Value == SchemeTypeEnum.Abt2)
                {
                    voltageChannelCount = 6;
                }
                else if (SchemeType.Value == SchemeTypeEnum.Fabt3)
                {
                    currentChannelCount = 6;
                    voltageChannelCount = 12;
                }
            }
            return (currentChannelCount, zeroChannelCount, voltageChannelCount);
        }
        /// <summary>
        /// True when at least one of E4 to E9 holds a board; E3 and E11 are not considered.
        /// </summary>
        public bool IsValidDiscrete()
        {
            List<BoardTypeEnum> boardList = new List<BoardTypeEnum> { E4.Value, E5.Value, E6.Value, E7.Value, E8.Value, E9.Value };
            return boardList.Count(g => g != BoardTypeEnum.NotInstalled) > 0;
        }
        /// <summary>
        /// E2 may be fitted only if E1 is fitted too.
        /// </summary>
        public bool IsValidOrderAnalog()
        {
            List<BoardTypeEnum> boardList = new List<BoardTypeEnum> { E1.Value, E2.Value };
            return IsValidOrder(boardList.Select(g => g != BoardTypeEnum.NotInstalled));
        }
        public bool IsValidOrderDiscrete()
        {
            List<BoardTypeEnum> boardList = new List<BoardTypeEnum> { E4.Value, E5.Value, E6.Value, E7.Value, E8.Value, E9.Value };
            return IsValidOrder(boardList.Select(g => g != BoardTypeEnum.NotInstalled));
        }
        /// <summary>
        /// Streams count as NotUsed while sampled values are disabled, so the check always passes
        /// then; otherwise stream 2 may be used only if stream 1 is.
        /// </summary>
        public bool IsValidOrderStream()
        {
            List<StreamTypeEnum> boardList = new List<StreamTypeEnum> { IEC61850_SV_Enable.Value ? IEC61850_SV_StreamType_1.Value : StreamTypeEnum.NotUsed, IEC61850_SV_Enable.Value ? IEC61850_SV_StreamType_2.Value : StreamTypeEnum.NotUsed };
            return IsValidOrder(boardList.Select(g => g != StreamTypeEnum.NotUsed));
        }
        /// <summary>
        /// Fails if any fitted entry follows an empty one. Example: [true, false, true] gives
        /// false, [true, false, false] gives true, and an empty sequence gives true.
        /// </summary>
        private bool IsValidOrder(IEnumerable<bool> list)
        {
            bool nullEnable = false;
            foreach (bool element in list)
            {
                if (!element)
                {
                    nullEnable = true;
                }
                else
                {
                    if (nullEnable)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Boards and streams may not be mixed: true when either list is empty. Example: an enabled
        /// stream and an AB_Type_1 in E1 give false.
        /// </summary>
        public bool IsValidAnalogSourceType()
        {
            return (StreamList.Count <= 0) || (AnalogBoardList.Count <= 0);
        }
        /// <summary>
        /// Maps a processor board revision to its board type; UNDEFINED and any unlisted revision
        /// fall back to PB_Type_2.
        /// </summary>
        private BoardTypeEnum GetValidE11(PB_REV pbRev)
        {
            if ((pbRev == PB_REV._1) ||
                (pbRev == PB_REV._2) ||
                (pbRev == PB_REV._3))
            {
                return BoardTypeEnum.PB_Type_1;
            }
            else if ((pbRev == PB_REV._4) ||
                     (pbRev == PB_REV._5) ||
                     (pbRev == PB_REV._9) ||
                     (pbRev == PB_REV._13))
            {
                return BoardTypeEnum.PB_Type_2;
            }
            else if ((pbRev == PB_REV._6) ||
                     (pbRev == PB_REV._10))
            {
                return BoardTypeEnum.PB_Type_3;
            }
            else if ((pbRev == PB_REV._7) ||
                     (pbRev == PB_REV._11))
            {
                return BoardTypeEnum.PB_Type_4;
            }
            else if ((pbRev == PB_REV._8) ||
                     (pbRev == PB_REV._12))
            {
                return BoardTypeEnum.PB_Type_5;
            }
            else if (pbRev == PB_REV._50_1)
            {
                return BoardTypeEnum.PB_50_Type_1;
            }
            return BoardTypeEnum.PB_Type_2;
        }
        /// <summary>
        /// Maps a main board revision to its board type; UNDEFINED and any unlisted revision fall
        /// back to MB_Type_1.
        /// </summary>
        private BoardTypeEnum GetValidE13(MB_REV mbRev)
        {
            if ((mbRev == MB_REV._1) ||
                (mbRev == MB_REV._2) ||
                (mbRev == MB_REV._3) ||
                (mbRev == MB_REV._4))
            {
                return BoardTypeEnum.MB_Type_1;
            }
            else if (mbRev == MB_REV._5)
            {
                return BoardTypeEnum.MB_Type_2;
            }
            else if ((mbRev == MB_REV._6) ||
                     (mbRev == MB_REV._7))
            {
                return BoardTypeEnum.MB_Type_3;
            }
            else if (mbRev == MB_REV._8)
            {
                return BoardTypeEnum.MB_Type_4;
            }
            else if (mbRev == MB_REV._9)
            {
                return BoardTypeEnum.MB_Type_5;
            }
            else if (mbRev == MB_REV._50_1)
            {
                return BoardTypeEnum.MB_50_Type_1;
            }
            else if (mbRev == MB_REV._04_1)
            {
                return BoardTypeEnum.MB_04_Type_1;
            }
            return BoardTypeEnum.MB_Type_1;
        }

        /// <summary>
        /// Choices offered for E1. Type50 and Type300 have fixed lists; otherwise NotInstalled is
        /// offered only for the listed schemes. AB_Type_1 and AB_Type_3 are skipped only when the
        /// scheme is Abt2 and this section's own TerminalType is Type100. Example: Abt2 with this
        /// section on Type200 gives AB_Type_1, AB_Type_3, AB_Type_5 and AB_Type_6.
        /// </summary>
        public List<BoardTypeEnum> GetE1List(SchemeTypeEnum schemeType, TerminalTypeEnum terminalType)
        {
            List<BoardTypeEnum> list = new List<BoardTypeEnum>();
            if (terminalType == TerminalTypeEnum.Type50)
            {
                list.Add(BoardTypeEnum.AB_50_Type_1);
                list.Add(BoardTypeEnum.AB_50_Type_2);
            }
            else if (terminalType == TerminalTypeEnum.Type300)
            {
                list.Add(BoardTypeEnum.AB_Type_5);
                list.Add(BoardTypeEnum.AB_Type_8);
            }
            else
            {
                if ((schemeType == SchemeTypeEnum.Rpa2) ||
                    (schemeType == SchemeTypeEnum.Rpa3) || (schemeType == SchemeTypeEnum.Rpa5) ||
                    (schemeType == SchemeTypeEnum.Fabt1) || (schemeType == SchemeTypeEnum.Fabt2))
                {
                    list.Add(BoardTypeEnum.NotInstalled);
                }
                if ((schemeType != SchemeTypeEnum.Abt2) || (TerminalType.Value != TerminalTypeEnum.Type100))
                {
                    list.Add(BoardTypeEnum.AB_Type_1);
                    list.Add(BoardTypeEnum.AB_Type_3);
                }
                if (schemeType == SchemeTypeEnum.Fabt2)
                {
                    list.Add(BoardTypeEnum.AB_Type_4);
                }
                else if (schemeType == SchemeTypeEnum.Abt2)
                {
                    list.Add(BoardTypeEnum.AB_Type_5);
                    list.Add(BoardTypeEnum.AB_Type_6);
                }
            }
            return list;
        }
        /// <summary>
        /// Choices offered for E2. Type300 has a fixed list; otherwise NotInstalled is offered for
        /// the listed schemes or for Type50 and Type100, and Rpa1, Rpa4 and Rpa5 get no analog
        /// boards beyond that. Example: Rpa3 on Type200 gives NotInstalled, AB_Type_1, AB_Type_2
        /// and AB_Type_3; Rpa1 gives only NotInstalled.
        /// </summary>
        public List<BoardTypeEnum> GetE2List(SchemeTypeEnum schemeType, TerminalTypeEnum terminalType)
        {
            List<BoardTypeEnum> list = new List<BoardTypeEnum>();
            if (terminalType == TerminalTypeEnum.Type300)
            {
                list.Add(BoardTypeEnum.AB_Type_5);
                list.Add(BoardTypeEnum.AB_Type_8);
            }
            else
            {
                if ((schemeType == SchemeTypeEnum.Rpa1) ||
                    (schemeType == SchemeTypeEnum.Rpa2) ||
                    (schemeType == SchemeTypeEnum.Rpa3) ||
                    (schemeType == SchemeTypeEnum.Rpa4) ||
                    (schemeType == SchemeTypeEnum.Rpa5) ||
                    (schemeType == SchemeTypeEnum.Fabt1) ||
                    (schemeType == SchemeTypeEnum.Fabt2) ||
                    (terminalType == TerminalTypeEnum.Type50) ||
                    (terminalType == TerminalTypeEnum.Type100)
                   )
                {
                    list.Add(BoardTypeEnum.NotInstalled);
                }
                if ((schemeType != SchemeTypeEnum.Rpa1) && (schemeType != SchemeTypeEnum.Rpa4) && (schemeType != SchemeTypeEnum.Rpa5))
                {
                    list.Add(BoardTypeEnum.AB_Type_1);
                }
                if (schemeType == SchemeTypeEnum.Rpa3)
                {
                    list.Add(BoardTypeEnum.AB_Type_2);
                }
                if ((schemeType != SchemeTypeEnum.Rpa1) && (schemeType != SchemeTypeEnum.Rpa4) && (schemeType != SchemeTypeEnum.Rpa5))
                {
                    list.Add(BoardTypeEnum.AB_Type_3);
                }
                if (schemeType == SchemeTypeEnum.Fabt2)
                {
                    list.Add(BoardTypeEnum.AB_Type_4);
                }
                else if (schemeType == SchemeTypeEnum.Abt2)
                {
                    list.Add(BoardTypeEnum.AB_Type_5);
                    list.Add(BoardTypeEnum.AB_Type_6);
                }
            }
            return list;
        }
        /// <summary>
        /// The same four choices whatever the scheme or terminal type.
        /// </summary>
        public List<BoardTypeEnum> GetE3List(SchemeTypeEnum schemeType, TerminalTypeEnum terminalType)
        {
            return new List<BoardTypeEnum> { BoardTypeEnum.NotInstalled, BoardTypeEnum.AB_Type_1, BoardTypeEnum.AB_Type_3, BoardTypeEnum.DB_Type_2 };
        }
        /// <summary>
        /// Choices for each of E4, E5 and E6: Type50 offers its own two discrete boards, and every
        /// other terminal type offers DB_Type_1, always alongside NotInstalled.
        /// </summary>
        public List<BoardTypeEnum> GetE456List(SchemeTypeEnum schemeType, TerminalTypeEnum terminalType)
        {
            List<BoardTypeEnum> list = new List<BoardTypeEnum>();
            if (terminalType == TerminalTypeEnum.Type50)
            {
                list.Add(BoardTypeEnum.NotInstalled);
                list.Add(BoardTypeEnum.DB_50_Type_1);
                list.Add(BoardTypeEnum.DB_50_Type_2);
            }
            else
            {
                list.Add(BoardTypeEnum.NotInstalled);
                list.Add(BoardTypeEnum.DB_Type_1);
            }
            return list;
        }
        /// <summary>
        /// The same two choices for E7, E8 and E9 whatever the arguments.
        /// </summary>
        public List<BoardTypeEnum> GetE789List(SchemeTypeEnum schemeType, TerminalTypeEnum terminalType)
        {
            return new List<BoardTypeEnum> { BoardTypeEnum.NotInstalled, BoardTypeEnum.DB_Type_1 };
        }
        /// <summary>
        /// Builds the processor board candidates for the terminal type, then, when a revision is
        /// known from the file's ID zone, keeps only the board GetValidE11 gives for it. Example:
        /// revision _6 on Type100 leaves only PB_Type_3. If that board is not among the candidates,
        /// the result is empty.
        /// </summary>
        public List<BoardTypeEnum> GetE11List(SchemeTypeEnum schemeType, TerminalTypeEnum terminalType)
        {
            List<BoardTypeEnum> list = new List<BoardTypeEnum>();

            PB_REV pbRev = PB_REV.UNDEFINED;
            if ((mFileData != null) && (mFileData.IdZone != null))
            {
                pbRev = mFileData.IdZone.PB_Revision;
            }
            List<BoardTypeEnum> boardList = new List<BoardTypeEnum>();

            if (terminalType == TerminalTypeEnum.Type50)
            {
                boardList.Add(BoardTypeEnum.PB_50_Type_1);
            }
            else
            {
                // PB_Type_1 is not offered on Type300.
                if (terminalType != TerminalTypeEnum.Type300)
                {
                    boardList.Add(BoardTypeEnum.PB_Type_1);
                }
                boardList.Add(BoardTypeEnum.PB_Type_2);
                boardList.Add(BoardTypeEnum.PB_Type_3);
                boardList.Add(BoardTypeEnum.PB_Type_4);
                boardList.Add(BoardTypeEnum.PB_Type_5);
            }
            foreach (BoardTypeEnum board in boardList)
            {
                if ((pbRev == PB_REV.UNDEFINED) || (board == GetValidE11(pbRev)))
                {
                    list.Add(board);
                }
            }

            return list;
        }
        /// <summary>
        /// Type50 offers only IB_Type_3; every other terminal type offers IB_Type_2 and IB_Type_3.
        /// </summary>
        public List<BoardTypeEnum> GetE12List(SchemeTypeEnum schemeType, TerminalTypeEnum terminalType)
        {
            List<BoardTypeEnum> list = new List<BoardTypeEnum>();
            if (terminalType == TerminalTypeEnum.Type50)
            {
                list.Add(BoardTypeEnum.IB_Type_3);
            }
            else
            {
                list.Add(BoardTypeEnum.IB_Type_2);
                list.Add(BoardTypeEnum.IB_Type_3);
            }
            return list;
        }
        /// <summary>
        /// Same scheme as GetE11List for the main board: candidates by terminal type, narrowed to
        /// the revision's board when a revision is known. Example: revision _50_1 on Type50 leaves
        /// only MB_50_Type_1.
        /// </summary>
        public List<BoardTypeEnum> GetE13List(SchemeTypeEnum schemeType, TerminalTypeEnum terminalType)
        {
            List<BoardTypeEnum> list = new List<BoardTypeEnum>();

            MB_REV mbRev = MB_REV.UNDEFINED;
            if ((mFileData != null) && (mFileData.IdZone != null))
            {
                mbRev = mFileData.IdZone.MB_Revision;
            }
            List<BoardTypeEnum> boardList = new List<BoardTypeEnum>();

            if (terminalType == TerminalTypeEnum.Type50)
            {
                boardList.Add(BoardTypeEnum.MB_50_Type_1);
                boardList.Add(BoardTypeEnum.MB_04_Type_1);
            }
            else
            {
                boardList.Add(BoardTypeEnum.MB_Type_1);
                boardList.Add(BoardTypeEnum.MB_Type_2);
                boardList.Add(BoardTypeEnum.MB_Type_3);
                boardList.Add(BoardTypeEnum.MB_Type_4);
                boardList.Add(BoardTypeEnum.MB_Type_5);
            }
            foreach (BoardTypeEnum board in boardList)
            {
                if ((mbRev == MB_REV.UNDEFINED) || (board == GetValidE13(mbRev)))
                {
                    list.Add(board);
                }
            }

            return list;
        }
       
        /// <summary>
        /// True when any bus count is above 1; each read reruns the scan.
        /// </summary>
        public bool ManyIFB => GetIFBCount();

        /// <summary>
        /// Stops at the first count above 1 and returns false for an empty list.
        /// </summary>
        public bool GetIFBCount()
        {
            bool isMany_IFB = false;
            for (int i = 0; i < IFBCount.Count; i++)
            {
                if (IFBCount[i].Value > 1)
                {
                    isMany_IFB = true;
                    break;
                }
            }
            return isMany_IFB;
        }
    }
}
