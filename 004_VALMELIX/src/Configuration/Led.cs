/*
 * Holds the signal LED list for the "Led" configuration section and moves it between that list and
 * INI section data. SetLedList runs from the constructor and builds a default list. Its colours
 * and message texts depend on the inherited application type and scheme type, and for one
 * application type on the bus coupler type. ReadVariables then overwrites titles, colour numbers
 * and names from keys "1", "2", … of a loaded section, and WriteVariables writes every list entry
 * back under the same numbered keys. Both use the value format "<colour number>; <name>", so a
 * written section reads back to the same colour numbers and names. The three brushes are looked up
 * in the current WPF Application's resources as each instance is created, so those resource keys
 * must exist at that point.
 */
using IniParser.Model;
using VALMELIX.CommonViewModels;
using VALMELIX.Helpers;
using VALMELIX.UIElements;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace VALMELIX.Configuration
{
    /// <summary>
    /// Класс описания параметров сигнализации
    /// </summary>
    public class Led : Section
    {
        #region Поля класса

        /// <summary>
        /// Список светодиодов
        /// </summary>
        public List<SignalLed> LedList;

        /// <summary>
        /// Кисть красного цвета
        /// </summary>
        private readonly SolidColorBrush mColorRed = (SolidColorBrush)Application.Current.FindResource("ColorLedRed");

        /// <summary>
        /// Кисть зеленого цвета
        /// </summary>
        private readonly SolidColorBrush mColorGreen = (SolidColorBrush)Application.Current.FindResource("ColorLedGreen");

        /// <summary>
        /// Кисть серого цвета
        /// </summary>
        private readonly SolidColorBrush mColorGray = (SolidColorBrush)Application.Current.FindResource("ColorLedGray");

        #endregion

        /// <summary>
        /// Конструктор
        /// </summary>
        public Led(ApplicationTextViewModel applicationText, FileData fileData) 
            : base(applicationText, fileData, "Led")
        {
            // The list is built only after the base constructor has run, because SetLedList picks
            // its branch from the inherited members mApplicationType, mSchemeType and mFileData.
            // Values applied later by ReadVariables land on the entries created here.
            SetLedList();
        }

        /// <summary>
        /// Задание поддерживаемой культуры на секции
        /// </summary>
        protected override void SetSupportedCulture()
        { }

        /// <summary>
        /// Считывание всех параметров
        /// </summary>
        /// <param name="sectionData">Секция данных</param>
        /// <param name="errorList">Список первоначальных ошибок</param>
        public override void ReadVariables(SectionData sectionData, List<KeyValuePair<string, string>> errorList)
        {
            // The loop runs over the number of keys, not the list size: key k is looked up by its
            // name "k" (1-based) and applied to LedList[k-1]. The section must therefore hold keys
            // named "1" through Count with no gaps. LedList must hold at least as many entries as
            // there are keys, or the lookup or the list index fails.
            for (int i = 0; i < sectionData.Keys.Count; i++)
            {
                // The value is split on every ';', so settings[0] is the colour number and
                // settings[1] the name; a value with no ';' yields a single element and
                // settings[1] throws. Example: key "3" with value "2; Trip" gives settings = ["2",
                // " Trip"].
                string[] settings = sectionData.Keys[(i + 1).ToString()].Split(';');

                // The TryParse result is ignored, so an unparsable colour number leaves
                // ledColorType at 0, and that 0 is stored. Surrounding spaces are accepted by the
                // default integer parse, so "2" and " 2 " both give 2.
                int.TryParse(settings[0], out int ledColorType);

                // The title is rebuilt from the key position in the same "L1"…"L16" pattern
                // SetLedList uses, so a loaded section cannot change an LED's title.
                LedList[i].Title = "L" + (i + 1).ToString();
                // The parsed number is stored with no range check; in the example above,
                // LedList[2].ColorNumber becomes 2.
                LedList[i].ColorNumber = ledColorType;
                // Trim removes the space that WriteVariables puts after ';', so " Trip" becomes
                // "Trip" before Utils.Deshielding. Deshielding is applied here on read, where
                // WriteVariables applies Utils.Shielding on write.
                LedList[i].Name = Utils.Deshielding(settings[1].Trim());
            }
        }

        /// <summary>
        /// Запись всех параметров
        /// </summary>
        /// <param name="sectionData">Секция данных</param>
        public override void WriteVariables(SectionData sectionData)
        {
            // One key is set per list entry, including the gray entries that SetLedList creates
            // without a Name. Keys numbered above LedList.Count that are already in sectionData
            // are left in place. Example: an entry at index 0 with ColorNumber 1 and Name "Trip"
            // is written as key "1" with the value "1; " followed by the result of
            // Utils.Shielding("Trip"). The space after ';' is the one ReadVariables trims away.
            for (int i = 0; i < LedList.Count; i++)
                sectionData.Keys[(i + 1).ToString()] = string.Format("{0}; {1}", LedList[i].ColorNumber, Utils.Shielding(LedList[i].Name));
        }

        /// <summary>
        /// Задание списка светодиодов
        /// </summary>
        public void SetLedList()
        {
            // Every branch that builds a list creates sixteen entries titled L1 to L16 in order.
            // The leading entries get a red or green brush and a message text, and the rest get
            // the gray brush and no Name. Each branch assigns a new list, so names and colour
            // numbers read earlier are discarded whenever this method is called again.
            if ((mApplicationType == ApplicationTypeEnum.Rpa))
            {
                // Scheme None for this application type: L1–L11 take the Rpa1 texts, and L12–L16
                // are gray.
                if ((mSchemeType == SchemeTypeEnum.None))
                {
                    // L2 and L4 are the only green entries in this list; all other named entries
                    // are red.
                    LedList = new List<SignalLed>
                    {
                        new SignalLed() { Title = "L1", Color = mColorRed, Name = mApplicationText.LedMessage1_Rpa1Text },
                        new SignalLed() { Title = "L2", Color = mColorGreen, Name = mApplicationText.LedMessage2_Rpa1Text },
                        new SignalLed() { Title = "L3", Color = mColorRed, Name = mApplicationText.LedMessage3_Rpa1Text },
                        new SignalLed() { Title = "L4", Color = mColorGreen, Name = mApplicationText.LedMessage4_Rpa1Text },
                        new SignalLed() { Title = "L5", Color = mColorRed, Name = mApplicationText.LedMessage5_Rpa1Text },
                        new SignalLed() { Title = "L6", Color = mColorRed, Name = mApplicationText.LedMessage6_Rpa1Text },
                        new SignalLed() { Title = "L7", Color = mColorRed, Name = mApplicationText.LedMessage7_Rpa1Text },
                        new SignalLed() { Title = "L8", Color = mColorRed, Name = mApplicationText.LedMessage8_Rpa1Text },
                        new SignalLed() { Title = "L9", Color = mColorRed, Name = mApplicationText.LedMessage9_Rpa1Text },
                        new SignalLed() { Title = "L10", Color = mColorRed, Name = mApplicationText.LedMessage10_Rpa1Text },
                        new SignalLed() { Title = "L11", Color = mColorRed, Name = mApplicationText.LedMessage11_Rpa1Text },
                        new SignalLed() { Title = "L12", Color = mColorGray },
                        new SignalLed() { Title = "L13", Color = mColorGray },
                        new SignalLed() { Title = "L14", Color = mColorGray },
                        new SignalLed() { Title = "L15", Color = mColorGray },
                        new SignalLed() { Title = "L16", Color = mColorGray }
                    };
                    // Each branch returns as soon as it assigns, so at most one list is built per
                    // call.
                    return;
                }

                // Option2: twelve named LEDs from the Rpa2 texts, with L2, L4 and L6 green and
                // L13–L16 gray.
                if ((mSchemeType == SchemeTypeEnum.Option2))
                {
                    LedList = new List<SignalLed>
                    {
                        new SignalLed() { Title = "L1", Color = mColorRed, Name = mApplicationText.LedMessage1_Rpa2Text },
                        new SignalLed() { Title = "L2", Color = mColorGreen, Name = mApplicationText.LedMessage2_Rpa2Text },
                        new SignalLed() { Title = "L3", Color = mColorRed, Name = mApplicationText.LedMessage3_Rpa2Text },
                        new SignalLed() { Title = "L4", Color = mColorGreen, Name = mApplicationText.LedMessage4_Rpa2Text },
                        new SignalLed() { Title = "L5", Color = mColorRed, Name = mApplicationText.LedMessage5_Rpa2Text },
                        new SignalLed() { Title = "L6", Color = mColorGreen, Name = mApplicationText.LedMessage6_Rpa2Text },
                        new SignalLed() { Title = "L7", Color = mColorRed, Name = mApplicationText.LedMessage7_Rpa2Text },
                        new SignalLed() { Title = "L8", Color = mColorRed, Name = mApplicationText.LedMessage8_Rpa2Text },
                        new SignalLed() { Title = "L9", Color = mColorRed, Name = mApplicationText.LedMessage9_Rpa2Text },
                        new SignalLed() { Title = "L10", Color = mColorRed, Name = mApplicationText.LedMessage10_Rpa2Text },
                        new SignalLed() { Title = "L11", Color = mColorRed, Name = mApplicationText.LedMessage11_Rpa2Text },
                        new SignalLed() { Title = "L12", Color = mColorRed, Name = mApplicationText.LedMessage12_Rpa2Text },
                        new SignalLed() { Title = "L13", Color = mColorGray },
                        new SignalLed() { Title = "L14", Color = mColorGray },
                        new SignalLed() { Title = "L15", Color = mColorGray },
                        new SignalLed() { Title = "L16", Color = mColorGray }
                    };
                    return;
                }

                // Option3: nine named LEDs from the Rpa3 texts, and L10–L16 gray.
                if ((mSchemeType == SchemeTypeEnum.Option3))
                {
                    LedList = new List<SignalLed>
                    {
                        new SignalLed() { Title = "L1", Color = mColorRed, Name = mApplicationText.LedMessage1_Rpa3Text },
                        new SignalLed() { Title = "L2", Color = mColorGreen, Name = mApplicationText.LedMessage2_Rpa3Text },
                        new SignalLed() { Title = "L3", Color = mColorRed, Name = mApplicationText.LedMessage3_Rpa3Text },
                        new SignalLed() { Title = "L4", Color = mColorGreen, Name = mApplicationText.LedMessage4_Rpa3Text },
                        new SignalLed() { Title = "L5", Color = mColorRed, Name = mApplicationText.LedMessage5_Rpa3Text },
                        new SignalLed() { Title = "L6", Color = mColorRed, Name = mApplicationText.LedMessage6_Rpa3Text },
                        new SignalLed() { Title = "L7", Color = mColorRed, Name = mApplicationText.LedMessage7_Rpa3Text },
                        new SignalLed() { Title = "L8", Color = mColorRed, Name = mApplicationText.LedMessage8_Rpa3Text },
                        new SignalLed() { Title = "L9", Color = mColorRed, Name = mApplicationText.LedMessage9_Rpa3Text },
                        new SignalLed() { Title = "L10", Color = mColorGray },
                        new SignalLed() { Title = "L11", Color = mColorGray },
                        new SignalLed() { Title = "L12", Color = mColorGray },
                        new SignalLed() { Title = "L13", Color = mColorGray },
                        new SignalLed() { Title = "L14", Color = mColorGray },
                        new SignalLed() { Title = "L15", Color = mColorGray },
                        new SignalLed() { Title = "L16", Color = mColorGray }
                    };
                    return;
                }

                // Option4: twelve named LEDs from the Rpa4 texts. L1–L10 alternate red and green,
                // L11 and L12 are red, and L13–L16 are gray.
                if ((mSchemeType == SchemeTypeEnum.Option4))
                {
                    LedList = new List<SignalLed>
                    {
                        new SignalLed() { Title = "L1", Color = mColorRed, Name = mApplicationText.LedMessage1_Rpa4Text },
                        new SignalLed() { Title = "L2", Color = mColorGreen, Name = mApplicationText.LedMessage2_Rpa4Text },
                        new SignalLed() { Title = "L3", Color = mColorRed, Name = mApplicationText.LedMessage3_Rpa4Text },
                        new SignalLed() { Title = "L4", Color = mColorGreen, Name = mApplicationText.LedMessage4_Rpa4Text },
                        new SignalLed() { Title = "L5", Color = mColorRed, Name = mApplicationText.LedMessage5_Rpa4Text },
                        new SignalLed() { Title = "L6", Color = mColorGreen, Name = mApplicationText.LedMessage6_Rpa4Text },
                        new SignalLed() { Title = "L7", Color = mColorRed, Name = mApplicationText.LedMessage7_Rpa4Text },
                        new SignalLed() { Title = "L8", Color = mColorGreen, Name = mApplicationText.LedMessage8_Rpa4Text },
                        new SignalLed() { Title = "L9", Color = mColorRed, Name = mApplicationText.LedMessage9_Rpa4Text },
                        new SignalLed() { Title = "L10", Color = mColorGreen, Name = mApplicationText.LedMessage10_Rpa4Text },
                        new SignalLed() { Title = "L11", Color = mColorRed, Name = mApplicationText.LedMessage11_Rpa4Text },
                        new SignalLed() { Title = "L12", Color = mColorRed, Name = mApplicationText.LedMessage12_Rpa4Text },
                        new SignalLed() { Title = "L13", Color = mColorGray },
                        new SignalLed() { Title = "L14", Color = mColorGray },
                        new SignalLed() { Title = "L15", Color = mColorGray },
                        new SignalLed() { Title = "L16", Color = mColorGray }
                    };
                    return;
                }

                // Option5: six named LEDs, the fewest of any list here, with L7–L16 gray.
                if ((mSchemeType == SchemeTypeEnum.Option5))
                {
                    LedList = new List<SignalLed>
                    {
                        new SignalLed() { Title = "L1", Color = mColorRed, Name = mApplicationText.LedMessage1_Rpa5Text },
                        new SignalLed() { Title = "L2", Color = mColorGreen, Name = mApplicationText.LedMessage2_Rpa5Text },
                        new SignalLed() { Title = "L3", Color = mColorRed, Name = mApplicationText.LedMessage3_Rpa5Text },
                        new SignalLed() { Title = "L4", Color = mColorRed, Name = mApplicationText.LedMessage4_Rpa5Text },
                        new SignalLed() { Title = "L5", Color = mColorRed, Name = mApplicationText.LedMessage5_Rpa5Text },
                        new SignalLed() { Title = "L6", Color = mColorGreen, Name = mApplicationText.LedMessage6_Rpa5Text },
                        new SignalLed() { Title = "L7", Color = mColorGray },
                        new SignalLed() { Title = "L8", Color = mColorGray },
                        new SignalLed() { Title = "L9", Color = mColorGray },
                        new SignalLed() { Title = "L10", Color = mColorGray },
                        new SignalLed() { Title = "L11", Color = mColorGray },
                        new SignalLed() { Title = "L12", Color = mColorGray },
                        new SignalLed() { Title = "L13", Color = mColorGray },
                        new SignalLed() { Title = "L14", Color = mColorGray },
                        new SignalLed() { Title = "L15", Color = mColorGray },
                        new SignalLed() { Title = "L16", Color = mColorGray }
                    };
                    return;
                }

                // Any other scheme value for this application type returns without assigning, so
                // LedList keeps whatever reference it held before the call.
                return;
            }

            // Application types other than the two handled in this method also return without
            // touching LedList.
            if (mApplicationType != ApplicationTypeEnum.Fabt)
                return;

            // Only scheme None is tested for this application type. Every other scheme value,
            // including Option2 to Option5, falls through to the bus coupler check below.
            if ((mSchemeType == SchemeTypeEnum.None))
            {
                // L1–L5 use the Fabt texts shared with the two lists below, while L6–L11 use the
                // Fabt1 texts; L12–L16 are gray.
                LedList = new List<SignalLed>
                {
                    new SignalLed() { Title = "L1", Color = mColorGreen, Name = mApplicationText.LedMessage1_FabtText },
                    new SignalLed() { Title = "L2", Color = mColorRed, Name = mApplicationText.LedMessage2_FabtText },
                    new SignalLed() { Title = "L3", Color = mColorGreen, Name = mApplicationText.LedMessage3_FabtText },
                    new SignalLed() { Title = "L4", Color = mColorRed, Name = mApplicationText.LedMessage4_FabtText },
                    new SignalLed() { Title = "L5", Color = mColorGreen, Name = mApplicationText.LedMessage5_FabtText },
                    new SignalLed() { Title = "L6", Color = mColorGreen, Name = mApplicationText.LedMessage6_Fabt1Text },
                    new SignalLed() { Title = "L7", Color = mColorGreen, Name = mApplicationText.LedMessage7_Fabt1Text },
                    new SignalLed() { Title = "L8", Color = mColorRed, Name = mApplicationText.LedMessage8_Fabt1Text },
                    new SignalLed() { Title = "L9", Color = mColorGreen, Name = mApplicationText.LedMessage9_Fabt1Text },
                    new SignalLed() { Title = "L10", Color = mColorRed, Name = mApplicationText.LedMessage10_Fabt1Text },
                    new SignalLed() { Title = "L11", Color = mColorRed, Name = mApplicationText.LedMessage11_Fabt1Text },
                    new SignalLed() { Title = "L12", Color = mColorGray },
                    new SignalLed() { Title = "L13", Color = mColorGray },
                    new SignalLed() { Title = "L14", Color = mColorGray },
                    new SignalLed() { Title = "L15", Color = mColorGray },
                    new SignalLed() { Title = "L16", Color = mColorGray }
                };
                return;
            }

            // The bus coupler type is read from mFileData.configuration at the moment this method
            // runs. A later change to that value does not rebuild this list unless SetLedList is
            // called again.
            if (mFileData.configuration.BusCouplerType == BusCouplerTypeEnum.None)
            {
                // Without a bus coupler, L1–L13 take LedMessage1_FabtText to LedMessage13_FabtText
                // in order, and L14–L16 are gray.
                LedList = new List<SignalLed>
                {
                    new SignalLed() { Title = "L1", Color = mColorGreen, Name = mApplicationText.LedMessage1_FabtText },
                    new SignalLed() { Title = "L2", Color = mColorRed, Name = mApplicationText.LedMessage2_FabtText },
                    new SignalLed() { Title = "L3", Color = mColorGreen, Name = mApplicationText.LedMessage3_FabtText },
                    new SignalLed() { Title = "L4", Color = mColorRed, Name = mApplicationText.LedMessage4_FabtText },
                    new SignalLed() { Title = "L5", Color = mColorGreen, Name = mApplicationText.LedMessage5_FabtText },
                    new SignalLed() { Title = "L6", Color = mColorRed, Name = mApplicationText.LedMessage6_FabtText },
                    new SignalLed() { Title = "L7", Color = mColorGreen, Name = mApplicationText.LedMessage7_FabtText },
                    new SignalLed() { Title = "L8", Color = mColorGreen, Name = mApplicationText.LedMessage8_FabtText },
                    new SignalLed() { Title = "L9", Color = mColorGreen, Name = mApplicationText.LedMessage9_FabtText },
                    new SignalLed() { Title = "L10", Color = mColorRed, Name = mApplicationText.LedMessage10_FabtText },
                    new SignalLed() { Title = "L11", Color = mColorGreen, Name = mApplicationText.LedMessage11_FabtText },
                    new SignalLed() { Title = "L12", Color = mColorRed, Name = mApplicationText.LedMessage12_FabtText },
                    new SignalLed() { Title = "L13", Color = mColorRed, Name = mApplicationText.LedMessage13_FabtText },
                    new SignalLed() { Title = "L14", Color = mColorGray },
                    new SignalLed() { Title = "L15", Color = mColorGray },
                    new SignalLed() { Title = "L16", Color = mColorGray }
                };
                return;
            }

            // With any bus coupler type other than None, L8 and L9 take the FabtBP texts. Fabt
            // texts 8–13 move down two positions to L10–L15, and only L16 is left gray. Example:
            // LedMessage8_FabtText is the default for L8 (key "8") in the list above but for L10
            // (key "10") here, both with the green brush. So the same numbered key starts with a
            // different default text depending on which list was built.
            LedList = new List<SignalLed>
            {
                new SignalLed() { Title = "L1", Color = mColorGreen, Name = mApplicationText.LedMessage1_FabtText },
                new SignalLed() { Title = "L2", Color = mColorRed, Name = mApplicationText.LedMessage2_FabtText },
                new SignalLed() { Title = "L3", Color = mColorGreen, Name = mApplicationText.LedMessage3_FabtText },
                new SignalLed() { Title = "L4", Color = mColorRed, Name = mApplicationText.LedMessage4_FabtText },
                new SignalLed() { Title = "L5", Color = mColorGreen, Name = mApplicationText.LedMessage5_FabtText },
                new SignalLed() { Title = "L6", Color = mColorRed, Name = mApplicationText.LedMessage6_FabtText },
                new SignalLed() { Title = "L7", Color = mColorGreen, Name = mApplicationText.LedMessage7_FabtText },
                new SignalLed() { Title = "L8", Color = mColorRed, Name = mApplicationText.LedMessage8_FabtBPText },
                new SignalLed() { Title = "L9", Color = mColorGreen, Name = mApplicationText.LedMessage9_FabtBPText },
                new SignalLed() { Title = "L10", Color = mColorGreen, Name = mApplicationText.LedMessage8_FabtText },
                new SignalLed() { Title = "L11", Color = mColorGreen, Name = mApplicationText.LedMessage9_FabtText },
                new SignalLed() { Title = "L12", Color = mColorRed, Name = mApplicationText.LedMessage10_FabtText },
                new SignalLed() { Title = "L13", Color = mColorGreen, Name = mApplicationText.LedMessage11_FabtText },
                new SignalLed() { Title = "L14", Color = mColorRed, Name = mApplicationText.LedMessage12_FabtText },
                new SignalLed() { Title = "L15", Color = mColorRed, Name = mApplicationText.LedMessage13_FabtText },
                new SignalLed() { Title = "L16", Color = mColorGray }
            };
        }
    }
}
