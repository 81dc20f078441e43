/*
 * Builds a fixed table of message entries for a single device configuration, chosen by boolean
 * flags on the FileData passed to the constructor. The constructor tests those flags in an
 * if/else-if chain. Only in the first branch whose flag is true does it append hard-coded
 * ElementLib objects, each pairing a Function code string with a Cyrillic LocalMessage and an
 * English EnglishMessage and setting IsDefault. The result stays in the public EditMessageList
 * field, and its order is exactly the order of the Add calls. No member here runs after
 * construction, so the list changes later only if outside code changes it.
 */
using System.Collections.Generic;
using VALMELIX.Configuration;

namespace VALMELIX.Helpers
{
    /// <summary>
    /// All work happens once, in the constructor, and no member here clears or refills
    /// EditMessageList afterwards. A table for a different flag combination therefore comes from a
    /// new instance; changing the flags on the FileData object after construction has no effect on
    /// a list that is already built.
    /// </summary>
    public class EditMessageMatrixList
    {
        #region --Public Point

        /// <summary>
        /// The field initializer runs before the constructor body, so the Add calls below always
        /// have a list to append to. Each instance gets its own list, and every entry is a freshly
        /// created ElementLib, so editing one instance's entries is not seen through another
        /// instance. The field is public and not readonly: outside code can add to it, remove from
        /// it or replace it after construction, and the constructor never reads it back.
        /// </summary>
        public List<ElementLib> EditMessageList = new List<ElementLib>();

        #endregion

        #region --Constructor

        /// <summary>
        /// Reads the flags of fileData in a fixed order and fills EditMessageList from the first
        /// one that is true. No reference to fileData is kept after the constructor returns.
        /// Because the chain is else-if, precedence runs IsRpa1, IsRpa2, IsRpa3, IsRpa4, IsRpa5,
        /// IsFabt1, IsFabt2, IsFabt3. If both IsRpa3 and IsFabt1 were true, only the 42 Rpa3
        /// entries would be added and the Fabt1 entries would never be reached. If every flag is
        /// false, no branch runs and the list is left empty with Count 0.
        /// </summary>
        public EditMessageMatrixList(FileData fileData)
        {
            // The Rpa1 branch adds 39 entries, all with IsDefault true. Each Function here has
            // three underscore-separated parts: code, level and a trailing field. For example,
            // TIS50/51_2_4 splits into code TIS50/51, level 2 and trailing 4, which pairs with
            // "Phase fault level 2" and with the digit 2 in the Cyrillic text. In every entry in
            // this file the code part may contain '/' but never '_'. Splitting a Function on '_'
            // therefore always yields the code first, whereas splitting on '/' would cut codes
            // such as TIS50/51 apart.
            if (fileData.IsRpa1)
            {
                // The levels of one code are listed together in rising order. The level digit in
                // Function, the "level N" in EnglishMessage and the digit before the Cyrillic word
                // for level are equal in every entry of this group. A new level added here needs
                // all three written to match. For example, a fourth level would be TIS50/51_4_4
                // with "level 4" in both messages.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_1_4",    LocalMessage = "Срабатывание МТЗ 1 ступень", EnglishMessage = "Phase fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_2_4",    LocalMessage = "Срабатывание МТЗ 2 ступень", EnglishMessage = "Phase fault level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_3_4",    LocalMessage = "Срабатывание МТЗ 3 ступень", EnglishMessage = "Phase fault level 3"});

                // The TIS50N/51N group mirrors the TIS50/51 group one for one: the same three
                // levels, the same trailing 4 and the same message pattern. Only the code and the
                // message wording differ. Within this branch no two entries share a Function
                // value, and that holds for every branch in the file.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_1_4",  LocalMessage = "Срабатывание МТЗНП 1 ступень", EnglishMessage = "Earth fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_2_4",  LocalMessage = "Срабатывание МТЗНП 2 ступень", EnglishMessage = "Earth fault level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_3_4",  LocalMessage = "Срабатывание МТЗНП 3 ступень", EnglishMessage = "Earth fault level 3"});

                // TIS50BF has a single level in this branch. The level is still written out as 1
                // rather than left off, so this Function keeps the same three-part shape as its
                // neighbours and splits the same way: TIS50BF, 1, 4.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50BF_1_4",     LocalMessage = "Срабатывание УРОВ 1 ступень", EnglishMessage = "Breaker failure level 1"});

                // TIS67 and the TIS67N group below stop at level 2. No TIS67_3_4 or TIS67N_3_4
                // entry exists for this flag, so the list for Rpa1 holds two levels of each
                // directional code against three of TIS50/51.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_1_4",       LocalMessage = "Срабатывание МТЗ напр. 1 ступень", EnglishMessage = "Dir. phase fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_2_4",       LocalMessage = "Срабатывание МТЗ напр. 2 ступень", EnglishMessage = "Dir. phase fault level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_1_4",      LocalMessage = "Срабатывание МТЗНП напр. 1 ступень", EnglishMessage = "Dir. earth fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_2_4",      LocalMessage = "Срабатывание МТЗНП напр. 2 ступень", EnglishMessage = "Dir. earth fault level 2"});

                // TIS27R and the TIS27/27S group that follows both begin with the digits 27 but
                // are separate codes with separate entries: TIS27R has one level here and
                // TIS27/27S has three. A Function test that only looked at the start of the code
                // would mix the two groups, while comparing the whole code part before the first
                // '_' keeps them apart.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27R_1_4",      LocalMessage = "Срабатывание ЗМНО 1 ступень", EnglishMessage = "Remanent undervoltage level 1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_1_4",   LocalMessage = "Срабатывание ЗМН 1 ступень", EnglishMessage = "Undervoltage phase level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_2_4",   LocalMessage = "Срабатывание ЗМН 2 ступень", EnglishMessage = "Undervoltage phase level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_3_4",   LocalMessage = "Срабатывание ЗМН 3 ступень", EnglishMessage = "Undervoltage phase level 3"});

                // TIS46 has levels 1 and 2 and is followed by a one-level TIS47 group. Rpa4 keeps
                // both groups with the same strings, but there TIS46 comes straight after TIS50BF.
                // The position of an entry in the list can differ between branches even when its
                // Function and messages are identical.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_1_4",        LocalMessage = "Срабатывание ТЗОП 1 ступень", EnglishMessage = "Unbalance I level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_2_4",        LocalMessage = "Срабатывание ТЗОП 2 ступень", EnglishMessage = "Unbalance I level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS47_1_4",        LocalMessage = "Срабатывание ЗНОП 1 ступень", EnglishMessage = "Unbalance U level 1"});

                // TIS59 and the TIS59N group below each contribute levels 1 and 2. The pattern of
                // code, level and trailing 4 is unchanged, so TIS59N_2_4 pairs with "V0 fault
                // level 2".
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_1_4",      LocalMessage = "Срабатывание ЗПН 1 ступень", EnglishMessage = "Overvoltage phase level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_2_4",      LocalMessage = "Срабатывание ЗПН 2 ступень", EnglishMessage = "Overvoltage phase level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_1_4",     LocalMessage = "Срабатывание ЗПННП 1 ступень", EnglishMessage = "V0 fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_2_4",     LocalMessage = "Срабатывание ЗПННП 2 ступень", EnglishMessage = "V0 fault level 2"});

                // The TIS81H and TIS81L groups each contribute levels 1 and 2. They are the same
                // four strings in Rpa1, Rpa3 and Rpa4, since only one branch runs and the list
                // never holds a Function twice.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_1_4",      LocalMessage = "Срабатывание ЗМЧ 1 ступень", EnglishMessage = "Over freq. level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_2_4",      LocalMessage = "Срабатывание ЗМЧ 2 ступень", EnglishMessage = "Over freq. level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_1_4",      LocalMessage = "Срабатывание АЧР 1 ступень", EnglishMessage = "Under freq. level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_2_4",      LocalMessage = "Срабатывание АЧР 2 ступень", EnglishMessage = "Under freq. level 2"});

                // TIS32P and TIS32Q, together with the TIS48/51LR, TIS21 and TIS40 groups below,
                // are the ten entries Rpa1 has and Rpa4 lacks. Rpa4's 29 entries are otherwise the
                // same Function and message pairs as here: 39 - 10 = 29.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32P_1_4",      LocalMessage = "Срабатывание ЗАМ напр. 1 ступень", EnglishMessage = "Active overpower level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32P_2_4",      LocalMessage = "Срабатывание ЗАМ напр. 2 ступень", EnglishMessage = "Active overpower level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32Q_1_4",      LocalMessage = "Срабатывание ЗРМ напр. 1 ступень", EnglishMessage = "Reactive overpower level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32Q_2_4",      LocalMessage = "Срабатывание ЗРМ напр. 2 ступень", EnglishMessage = "Reactive overpower level 2"});

                // TIS37 has only level 1 in this branch, as it also does in Rpa3 and Rpa4. Rpa5 is
                // the only branch that lists TIS37 at levels 2 and 3.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS37_1_4",        LocalMessage = "Срабатывание ЗМТ 1 ступень", EnglishMessage = "Phase undercurrent level 1"});

                // The code TIS48/51LR carries letters after the slash, yet it still holds no
                // underscore, so the usual split gives code TIS48/51LR, level 1 and trailing 4.
                // This is a single-level group in this branch.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS48/51LR_1_4",  LocalMessage = "Затянутый пуск двигателя 1 ступень", EnglishMessage = "Long start level 1"});

                // TIS21 runs through three levels and TIS40 below through two. Like TIS32P and
                // TIS32Q, both groups appear in Rpa1 and Rpa3 and in no other branch.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS21_1_4",       LocalMessage = "Дистанционная защита 1 ступень", EnglishMessage = "Distance relay level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS21_2_4",       LocalMessage = "Дистанционная защита 2 ступень", EnglishMessage = "Distance relay level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS21_3_4",       LocalMessage = "Дистанционная защита 3 ступень", EnglishMessage = "Distance relay level 3"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS40_1_4",       LocalMessage = "Потеря возбуждения 1 ступень", EnglishMessage = "Field loss level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS40_2_4",       LocalMessage = "Потеря возбуждения 2 ступень", EnglishMessage = "Field loss level 2"});

                // The two TIS79 entries break the pattern: the middle field stays 1, and the
                // trailing field is 66 and 67 instead of 4. The cycle number in both messages,
                // written first in the English text, is 1 for trailing 66 and 2 for trailing 67.
                // Code that reads the trailing field of a Function therefore cannot take it to be
                // 4 for every entry. This pair closes the Rpa1 branch.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS79_1_66",      LocalMessage = "Неудачное АПВ 1 цикл", EnglishMessage = "1 Reclosing cycle unsuccessful"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS79_1_67",      LocalMessage = "Неудачное АПВ 2 цикл", EnglishMessage = "2 Reclosing cycle unsuccessful"});
            }
            else if (fileData.IsRpa2)
            {
                // The Rpa2 branch adds 61 entries, all with IsDefault true. Here Function has four
                // parts: code, side, level and trailing 4. Side 1 maps to the B1 tag and side 2 to
                // the B2 tag on both messages. TIS87T_0_1_4 uses side 0 and carries no tag, the
                // only entry in this branch without one; it splits into code TIS87T, side 0, level
                // 1 and trailing 4.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS87T_0_1_4",    LocalMessage = "Срабатывание ДЗТ 1 ступень", EnglishMessage = "Transformer differential level 1"});

                // Four-part strings can share a prefix with the three-part strings of other
                // branches. TIS50/51_1_1_4 here starts like TIS50/51_1_4 in Rpa1, so the number of
                // parts, not a prefix, shows which fields are side and level. Example:
                // TIS50/51_2_3_4 reads as side 2, level 3 and pairs with "Phase fault level 3 B2".
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_1_1_4",    LocalMessage = "Срабатывание МТЗ 1 ступень B1", EnglishMessage = "Phase fault level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_1_2_4",    LocalMessage = "Срабатывание МТЗ 2 ступень B1", EnglishMessage = "Phase fault level 2 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_1_3_4",    LocalMessage = "Срабатывание МТЗ 3 ступень B1", EnglishMessage = "Phase fault level 3 B1"});

                // All side-2 entries for a code follow all of its side-1 entries, so within each
                // code the order is by side, then by level. For a three-level code such as this
                // one that makes a six-entry block.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_2_1_4",    LocalMessage = "Срабатывание МТЗ 1 ступень B2", EnglishMessage = "Phase fault level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_2_2_4",    LocalMessage = "Срабатывание МТЗ 2 ступень B2", EnglishMessage = "Phase fault level 2 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_2_3_4",    LocalMessage = "Срабатывание МТЗ 3 ступень B2", EnglishMessage = "Phase fault level 3 B2" });

                // TIS50N/51N repeats the six-entry layout of TIS50/51: levels 1 to 3 with B1, then
                // levels 1 to 3 with B2. The side and level digits move together with the B tag
                // and the level number in both messages.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_1_1_4",  LocalMessage = "Срабатывание МТЗНП 1 ступень B1", EnglishMessage = "Earth fault level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_1_2_4",  LocalMessage = "Срабатывание МТЗНП 2 ступень B1", EnglishMessage = "Earth fault level 2 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_1_3_4",  LocalMessage = "Срабатывание МТЗНП 3 ступень B1", EnglishMessage = "Earth fault level 3 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_2_1_4",  LocalMessage = "Срабатывание МТЗНП 1 ступень B2", EnglishMessage = "Earth fault level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_2_2_4",  LocalMessage = "Срабатывание МТЗНП 2 ступень B2", EnglishMessage = "Earth fault level 2 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_2_3_4",  LocalMessage = "Срабатывание МТЗНП 3 ступень B2", EnglishMessage = "Earth fault level 3 B2" });

                // TIS50BF has only level 1, once per side, so its two entries differ only in the
                // side field: TIS50BF_1_1_4 for B1 and TIS50BF_2_1_4 for B2. The Cyrillic text
                // keeps the level digit 1 in both.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50BF_1_1_4",     LocalMessage = "Срабатывание УРОВ 1 ступень B1", EnglishMessage = "Breaker failure level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50BF_2_1_4",     LocalMessage = "Срабатывание УРОВ 1 ступень B2", EnglishMessage = "Breaker failure level 1 B2"});

                // TIS67 has levels 1 and 2 on each side, four entries in all. The TIS67N block
                // below has the same four-entry shape.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_1_1_4",       LocalMessage = "Срабатывание МТЗ напр. 1 ступень B1", EnglishMessage = "Dir. phase fault level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_1_2_4",       LocalMessage = "Срабатывание МТЗ напр. 2 ступень B1", EnglishMessage = "Dir. phase fault level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_2_1_4",       LocalMessage = "Срабатывание МТЗ напр. 1 ступень B2", EnglishMessage = "Dir. phase fault level 1 B2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_2_2_4",       LocalMessage = "Срабатывание МТЗ напр. 2 ступень B2", EnglishMessage = "Dir. phase fault level 2 B2"});

                // The TIS67N block follows TIS67 with the same side and level numbering, so
                // TIS67N_2_2_4 pairs with "Dir. earth fault level 2 B2".
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_1_1_4",      LocalMessage = "Срабатывание МТЗНП напр. 1 ступень B1", EnglishMessage = "Dir. earth fault level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_1_2_4",      LocalMessage = "Срабатывание МТЗНП напр. 2 ступень B1", EnglishMessage = "Dir. earth fault level 2 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_2_1_4",      LocalMessage = "Срабатывание МТЗНП напр. 1 ступень B2", EnglishMessage = "Dir. earth fault level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_2_2_4",      LocalMessage = "Срабатывание МТЗНП напр. 2 ступень B2", EnglishMessage = "Dir. earth fault level 2 B2" });

                // TIS27R has level 1 only, once per side. It stays a separate code from TIS27/27S,
                // whose six-entry block follows.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27R_1_1_4",     LocalMessage = "Срабатывание ЗМНО 1 ступень B1", EnglishMessage = "Remanent undervoltage level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27R_2_1_4",     LocalMessage = "Срабатывание ЗМНО 1 ступень B2", EnglishMessage = "Remanent undervoltage level 1 B2"});

                // TIS27/27S runs through three levels per side, six entries, in the same
                // side-then-level order as TIS50/51.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_1_1_4",  LocalMessage = "Срабатывание ЗМН 1 ступень B1", EnglishMessage = "Undervoltage phase level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_1_2_4",  LocalMessage = "Срабатывание ЗМН 2 ступень B1", EnglishMessage = "Undervoltage phase level 2 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_1_3_4",  LocalMessage = "Срабатывание ЗМН 3 ступень B1", EnglishMessage = "Undervoltage phase level 3 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_2_1_4",  LocalMessage = "Срабатывание ЗМН 1 ступень B2", EnglishMessage = "Undervoltage phase level 1 B2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_2_2_4",  LocalMessage = "Срабатывание ЗМН 2 ступень B2", EnglishMessage = "Undervoltage phase level 2 B2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_2_3_4",  LocalMessage = "Срабатывание ЗМН 3 ступень B2", EnglishMessage = "Undervoltage phase level 3 B2"});

                // TIS46 has two levels per side, four entries. Unlike Rpa1, where TIS47 sits right
                // after TIS46, in this branch TIS47 comes after the TIS32Q block.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_1_1_4",      LocalMessage = "Срабатывание ТЗОП 1 ступень B1", EnglishMessage = "Unbalance I level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_1_2_4",      LocalMessage = "Срабатывание ТЗОП 2 ступень B1", EnglishMessage = "Unbalance I level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_2_1_4",      LocalMessage = "Срабатывание ТЗОП 1 ступень B2", EnglishMessage = "Unbalance I level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_2_2_4",      LocalMessage = "Срабатывание ТЗОП 2 ступень B2", EnglishMessage = "Unbalance I level 2 B2" });

                // TIS81H and the TIS81L block below each have two levels per side, four entries
                // each, numbered exactly like TIS46.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_1_1_4",      LocalMessage = "Срабатывание ЗМЧ 1 ступень B1", EnglishMessage = "Over freq. level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_1_2_4",      LocalMessage = "Срабатывание ЗМЧ 2 ступень B1", EnglishMessage = "Over freq. level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_2_1_4",      LocalMessage = "Срабатывание ЗМЧ 1 ступень B2", EnglishMessage = "Over freq. level 1 B2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_2_2_4",      LocalMessage = "Срабатывание ЗМЧ 2 ступень B2", EnglishMessage = "Over freq. level 2 B2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_1_1_4",      LocalMessage = "Срабатывание АЧР 1 ступень B1", EnglishMessage = "Under freq. level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_1_2_4",      LocalMessage = "Срабатывание АЧР 2 ступень B1", EnglishMessage = "Under freq. level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_2_1_4",      LocalMessage = "Срабатывание АЧР 1 ступень B2", EnglishMessage = "Under freq. level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_2_2_4",      LocalMessage = "Срабатывание АЧР 2 ступень B2", EnglishMessage = "Under freq. level 2 B2" });

                // TIS32P and TIS32Q each have two levels per side. They are the four-part
                // counterparts of Rpa1's three-part TIS32P_N_4 and TIS32Q_N_4 strings.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32P_1_1_4",      LocalMessage = "Срабатывание ЗАМ напр. 1 ступень B1", EnglishMessage = "Active overpower level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32P_1_2_4",      LocalMessage = "Срабатывание ЗАМ напр. 2 ступень B1", EnglishMessage = "Active overpower level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32P_2_1_4",      LocalMessage = "Срабатывание ЗАМ напр. 1 ступень B2", EnglishMessage = "Active overpower level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32P_2_2_4",      LocalMessage = "Срабатывание ЗАМ напр. 2 ступень B2", EnglishMessage = "Active overpower level 2 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32Q_1_1_4",      LocalMessage = "Срабатывание ЗРМ напр. 1 ступень B1", EnglishMessage = "Reactive overpower level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32Q_1_2_4",      LocalMessage = "Срабатывание ЗРМ напр. 2 ступень B1", EnglishMessage = "Reactive overpower level 2 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32Q_2_1_4",      LocalMessage = "Срабатывание ЗРМ напр. 1 ступень B2", EnglishMessage = "Reactive overpower level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32Q_2_2_4",      LocalMessage = "Срабатывание ЗРМ напр. 2 ступень B2", EnglishMessage = "Reactive overpower level 2 B2" });

                // TIS47 has one level per side and is placed after TIS32Q here, a different
                // position from the one it has in Rpa1.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS47_1_1_4",       LocalMessage = "Срабатывание ЗНОП 1 ступень B1", EnglishMessage = "Unbalance U level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS47_2_1_4",       LocalMessage = "Срабатывание ЗНОП 1 ступень B2", EnglishMessage = "Unbalance U level 1 B2" });

                // TIS59 and TIS59N close the branch with two levels per side each. Rpa2 has no
                // TIS37, TIS48/51LR, TIS21, TIS40 or TIS79 entries, so the 66 and 67 trailing
                // values never appear in this branch.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_1_1_4",      LocalMessage = "Срабатывание ЗПН 1 ступень B1", EnglishMessage = "Overvoltage phase level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_1_2_4",      LocalMessage = "Срабатывание ЗПН 2 ступень B1", EnglishMessage = "Overvoltage phase level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_2_1_4",      LocalMessage = "Срабатывание ЗПН 1 ступень B2", EnglishMessage = "Overvoltage phase level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_2_2_4",      LocalMessage = "Срабатывание ЗПН 2 ступень B2", EnglishMessage = "Overvoltage phase level 2 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_1_1_4",     LocalMessage = "Срабатывание ЗПННП 1 ступень B1", EnglishMessage = "V0 fault level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_1_2_4",     LocalMessage = "Срабатывание ЗПННП 2 ступень B1", EnglishMessage = "V0 fault level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_2_1_4",     LocalMessage = "Срабатывание ЗПННП 1 ступень B2", EnglishMessage = "V0 fault level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_2_2_4",     LocalMessage = "Срабатывание ЗПННП 2 ступень B2", EnglishMessage = "V0 fault level 2 B2" });
            }
            else if (fileData.IsRpa3)
            {

                // The Rpa3 branch adds 42 entries, all with IsDefault true. It opens with
                // TIS87M_0_1_4, which uses the four-part shape with side 0 like TIS87T in Rpa2.
                // Every other entry here uses the three-part shape of Rpa1 with no B tag, so the
                // Function strings of one branch do not all have the same number of parts.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS87M_0_1_4",    LocalMessage = "Срабатывание ДЗМ 1 ступень", EnglishMessage = "Motor differential level 1"});

                // From here through the TIS79 pair, the entries are the same 39 Function and
                // message pairs, in the same order, as the Rpa1 branch. Neither branch draws on
                // the other, so an edit to one of these entries in Rpa1 has to be repeated here.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_1_4",    LocalMessage = "Срабатывание МТЗ 1 ступень", EnglishMessage = "Phase fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_2_4",    LocalMessage = "Срабатывание МТЗ 2 ступень", EnglishMessage = "Phase fault level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_3_4",    LocalMessage = "Срабатывание МТЗ 3 ступень", EnglishMessage = "Phase fault level 3"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_1_4",  LocalMessage = "Срабатывание МТЗНП 1 ступень", EnglishMessage = "Earth fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_2_4",  LocalMessage = "Срабатывание МТЗНП 2 ступень", EnglishMessage = "Earth fault level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_3_4",  LocalMessage = "Срабатывание МТЗНП 3 ступень", EnglishMessage = "Earth fault level 3"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50BF_1_4",     LocalMessage = "Срабатывание УРОВ 1 ступень", EnglishMessage = "Breaker failure level 1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_1_4",       LocalMessage = "Срабатывание МТЗ напр. 1 ступень", EnglishMessage = "Dir. phase fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_2_4",       LocalMessage = "Срабатывание МТЗ напр. 2 ступень", EnglishMessage = "Dir. phase fault level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_1_4",      LocalMessage = "Срабатывание МТЗНП напр. 1 ступень", EnglishMessage = "Dir. earth fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_2_4",      LocalMessage = "Срабатывание МТЗНП напр. 2 ступень", EnglishMessage = "Dir. earth fault level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27R_1_4",      LocalMessage = "Срабатывание ЗМНО 1 ступень", EnglishMessage = "Remanent undervoltage level 1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_1_4",   LocalMessage = "Срабатывание ЗМН 1 ступень", EnglishMessage = "Undervoltage phase level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_2_4",   LocalMessage = "Срабатывание ЗМН 2 ступень", EnglishMessage = "Undervoltage phase level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_3_4",   LocalMessage = "Срабатывание ЗМН 3 ступень", EnglishMessage = "Undervoltage phase level 3"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_1_4",        LocalMessage = "Срабатывание ТЗОП 1 ступень", EnglishMessage = "Unbalance I level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_2_4",        LocalMessage = "Срабатывание ТЗОП 2 ступень", EnglishMessage = "Unbalance I level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS47_1_4",        LocalMessage = "Срабатывание ЗНОП 1 ступень", EnglishMessage = "Unbalance U level 1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_1_4",      LocalMessage = "Срабатывание ЗПН 1 ступень", EnglishMessage = "Overvoltage phase level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_2_4",      LocalMessage = "Срабатывание ЗПН 2 ступень", EnglishMessage = "Overvoltage phase level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_1_4",     LocalMessage = "Срабатывание ЗПННП 1 ступень", EnglishMessage = "V0 fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_2_4",     LocalMessage = "Срабатывание ЗПННП 2 ступень", EnglishMessage = "V0 fault level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_1_4",      LocalMessage = "Срабатывание ЗМЧ 1 ступень", EnglishMessage = "Over freq. level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_2_4",      LocalMessage = "Срабатывание ЗМЧ 2 ступень", EnglishMessage = "Over freq. level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_1_4",      LocalMessage = "Срабатывание АЧР 1 ступень", EnglishMessage = "Under freq. level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_2_4",      LocalMessage = "Срабатывание АЧР 2 ступень", EnglishMessage = "Under freq. level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32P_1_4",      LocalMessage = "Срабатывание ЗАМ напр. 1 ступень", EnglishMessage = "Active overpower level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32P_2_4",      LocalMessage = "Срабатывание ЗАМ напр. 2 ступень", EnglishMessage = "Active overpower level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32Q_1_4",      LocalMessage = "Срабатывание ЗРМ напр. 1 ступень", EnglishMessage = "Reactive overpower level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS32Q_2_4",      LocalMessage = "Срабатывание ЗРМ напр. 2 ступень", EnglishMessage = "Reactive overpower level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS37_1_4",        LocalMessage = "Срабатывание ЗМТ 1 ступень", EnglishMessage = "Phase undercurrent level 1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS48/51LR_1_4",  LocalMessage = "Затянутый пуск двигателя 1 ступень", EnglishMessage = "Long start level 1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS21_1_4",       LocalMessage = "Дистанционная защита 1 ступень", EnglishMessage = "Distance relay level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS21_2_4",       LocalMessage = "Дистанционная защита 2 ступень", EnglishMessage = "Distance relay level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS21_3_4",       LocalMessage = "Дистанционная защита 3 ступень", EnglishMessage = "Distance relay level 3"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS40_1_4",       LocalMessage = "Потеря возбуждения 1 ступень", EnglishMessage = "Field loss level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS40_2_4",       LocalMessage = "Потеря возбуждения 2 ступень", EnglishMessage = "Field loss level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS79_1_66",      LocalMessage = "Неудачное АПВ 1 цикл", EnglishMessage = "1 Reclosing cycle unsuccessful"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS79_1_67",      LocalMessage = "Неудачное АПВ 2 цикл", EnglishMessage = "2 Reclosing cycle unsuccessful"});

                // The TIS49 pair, levels 1 and 2, appears only in this branch and closes it.
                // Together with TIS87M, it is what Rpa3 adds to the Rpa1 set: 1 + 39 + 2 = 42
                // entries.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS49_1_4",        LocalMessage = "Срабатывание ЗТП 1 ступень", EnglishMessage = "Thermal Overload level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS49_2_4",        LocalMessage = "Срабатывание ЗТП 2 ступень", EnglishMessage = "Thermal Overload level 2"});
            }
            else if (fileData.IsRpa4)
            {

                // The Rpa4 branch adds 29 entries, all with IsDefault true and all in the
                // three-part shape. The set is Rpa1's without its TIS32P, TIS32Q, TIS48/51LR,
                // TIS21 and TIS40 groups, but the order differs: here TIS46 comes after TIS50BF,
                // and TIS37 comes before TIS27R.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_1_4",    LocalMessage = "Срабатывание МТЗ 1 ступень", EnglishMessage = "Phase fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_2_4",    LocalMessage = "Срабатывание МТЗ 2 ступень", EnglishMessage = "Phase fault level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_3_4",    LocalMessage = "Срабатывание МТЗ 3 ступень", EnglishMessage = "Phase fault level 3"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_1_4",  LocalMessage = "Срабатывание МТЗНП 1 ступень", EnglishMessage = "Earth fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_2_4",  LocalMessage = "Срабатывание МТЗНП 2 ступень", EnglishMessage = "Earth fault level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50N/51N_3_4",  LocalMessage = "Срабатывание МТЗНП 3 ступень", EnglishMessage = "Earth fault level 3"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50BF_1_4",     LocalMessage = "Срабатывание УРОВ 1 ступень", EnglishMessage = "Breaker failure level 1"});

                // In this branch TIS46 is listed ahead of TIS67 and TIS67N, whereas in Rpa1 and
                // Rpa3 it follows the TIS27/27S block.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_1_4",       LocalMessage = "Срабатывание ТЗОП 1 ступень", EnglishMessage = "Unbalance I level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS46_2_4",       LocalMessage = "Срабатывание ТЗОП 2 ступень", EnglishMessage = "Unbalance I level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_1_4",       LocalMessage = "Срабатывание МТЗ напр. 1 ступень", EnglishMessage = "Dir. phase fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67_2_4",       LocalMessage = "Срабатывание МТЗ напр. 2 ступень", EnglishMessage = "Dir. phase fault level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_1_4",      LocalMessage = "Срабатывание МТЗНП напр. 1 ступень", EnglishMessage = "Dir. earth fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS67N_2_4",      LocalMessage = "Срабатывание МТЗНП напр. 2 ступень", EnglishMessage = "Dir. earth fault level 2"});

                // TIS37 keeps only level 1 here and is placed just before TIS27R, earlier than in
                // Rpa1 and Rpa3.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS37_1_4",        LocalMessage = "Срабатывание ЗМТ 1 ступень", EnglishMessage = "Phase undercurrent level 1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27R_1_4",      LocalMessage = "Срабатывание ЗМНО 1 ступень", EnglishMessage = "Remanent undervoltage level 1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_1_4",   LocalMessage = "Срабатывание ЗМН 1 ступень", EnglishMessage = "Undervoltage phase level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_2_4",   LocalMessage = "Срабатывание ЗМН 2 ступень", EnglishMessage = "Undervoltage phase level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_3_4",   LocalMessage = "Срабатывание ЗМН 3 ступень", EnglishMessage = "Undervoltage phase level 3"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS47_1_4",        LocalMessage = "Срабатывание ЗНОП 1 ступень", EnglishMessage = "Unbalance U level 1"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_1_4",      LocalMessage = "Срабатывание ЗПН 1 ступень", EnglishMessage = "Overvoltage phase level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_2_4",      LocalMessage = "Срабатывание ЗПН 2 ступень", EnglishMessage = "Overvoltage phase level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_1_4",     LocalMessage = "Срабатывание ЗПННП 1 ступень", EnglishMessage = "V0 fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59N_2_4",     LocalMessage = "Срабатывание ЗПННП 2 ступень", EnglishMessage = "V0 fault level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_1_4",      LocalMessage = "Срабатывание ЗМЧ 1 ступень", EnglishMessage = "Over freq. level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81H_2_4",      LocalMessage = "Срабатывание ЗМЧ 2 ступень", EnglishMessage = "Over freq. level 2"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_1_4",      LocalMessage = "Срабатывание АЧР 1 ступень", EnglishMessage = "Under freq. level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS81L_2_4",      LocalMessage = "Срабатывание АЧР 2 ступень", EnglishMessage = "Under freq. level 2"});

                // The TIS79 pair, with trailing fields 66 and 67, ends this branch just as it ends
                // Rpa1, with identical strings.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS79_1_66",      LocalMessage = "Неудачное АПВ 1 цикл", EnglishMessage = "1 Reclosing cycle unsuccessful"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS79_1_67",      LocalMessage = "Неудачное АПВ 2 цикл", EnglishMessage = "2 Reclosing cycle unsuccessful"});
            }
            else if (fileData.IsRpa5)
            {


                // The Rpa5 branch adds 11 entries, all with IsDefault true: three levels each of
                // TIS50/51, TIS37 and TIS27/27S, and two levels of TIS59. It has no TIS50N/51N,
                // TIS67, TIS81H, TIS81L or TIS79 entries, so every Function here ends in trailing
                // 4.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_1_4",    LocalMessage = "Срабатывание МТЗ 1 ступень", EnglishMessage = "Phase fault level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_2_4",    LocalMessage = "Срабатывание МТЗ 2 ступень", EnglishMessage = "Phase fault level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS50/51_3_4",    LocalMessage = "Срабатывание МТЗ 3 ступень", EnglishMessage = "Phase fault level 3"});

                // Only in this branch does TIS37 run to levels 2 and 3. TIS37_2_4 and TIS37_3_4
                // occur nowhere else in this file.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS37_1_4",        LocalMessage = "Срабатывание ЗМТ 1 ступень", EnglishMessage = "Phase undercurrent level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS37_2_4",        LocalMessage = "Срабатывание ЗМТ 2 ступень", EnglishMessage = "Phase undercurrent level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS37_3_4",        LocalMessage = "Срабатывание ЗМТ 3 ступень", EnglishMessage = "Phase undercurrent level 3"});

                // TIS27/27S has levels 1 to 3 and TIS59 below has levels 1 and 2, with the same
                // strings as the corresponding entries of Rpa1.
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_1_4",   LocalMessage = "Срабатывание ЗМН 1 ступень", EnglishMessage = "Undervoltage phase level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_2_4",   LocalMessage = "Срабатывание ЗМН 2 ступень", EnglishMessage = "Undervoltage phase level 2"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS27/27S_3_4",   LocalMessage = "Срабатывание ЗМН 3 ступень", EnglishMessage = "Undervoltage phase level 3"});

                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_1_4",      LocalMessage = "Срабатывание ЗПН 1 ступень", EnglishMessage = "Overvoltage phase level 1"});
                EditMessageList.Add(new ElementLib() { IsDefault = true, Function = "TIS59_2_4",      LocalMessage = "Срабатывание ЗПН 2 ступень", EnglishMessage = "Overvoltage phase level 2"});
            }
            else if (fileData.IsFabt1)
            {

                // The Fabt1 branch adds 39 entries, and it is the first branch in the chain whose
                // entries set IsDefault false. All Function strings use the four-part side/level
                // shape with B1 or B2 tags. The codes differ from the Rpa codes, for instance
                // TIS50/51F against TIS50/51, so no Function here equals one in a Rpa branch.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS50/51F_1_1_4", LocalMessage = "Срабатывание МТЗ БАВР 1 ступень B1", EnglishMessage = "Phase fault FABT level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS50/51F_1_2_4", LocalMessage = "Срабатывание МТЗ БАВР 2 ступень B1", EnglishMessage = "Phase fault FABT level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS50/51F_2_1_4", LocalMessage = "Срабатывание МТЗ БАВР 1 ступень B2", EnglishMessage = "Phase fault FABT level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS50/51F_2_2_4", LocalMessage = "Срабатывание МТЗ БАВР 2 ступень B2", EnglishMessage = "Phase fault FABT level 2 B2" });

                // TISPDRF has level 1 only, once per side. Like TIS37F below, it contributes just
                // two entries, told apart by the side field 1 or 2.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TISPDRF_1_1_4", LocalMessage = "Срабатывание РНМ БАВР 1 ступень B1", EnglishMessage = "Operation PDR FABT level 1 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TISPDRF_2_1_4", LocalMessage = "Срабатывание РНМ БАВР 1 ступень B2", EnglishMessage = "Operation PDR FABT level 1 B2" });

                // TIS37F has one level per side here, while TIS27/27SF below has two.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS37F_1_1_4",   LocalMessage = "Срабатывание ЗМТ БАВР 1 ступень B1", EnglishMessage = "Phase undercurrent FABT level 1 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS37F_2_1_4",   LocalMessage = "Срабатывание ЗМТ БАВР 1 ступень B2", EnglishMessage = "Phase undercurrent FABT level 1 B2" });

                // The code TIS27/27SF contains a slash and letters but no underscore, so
                // TIS27/27SF_2_2_4 splits into code, side 2, level 2 and trailing 4, and pairs
                // with "level 2 B2".
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS27/27SF_1_1_4", LocalMessage = "Срабатывание ЗМН БАВР 1 ступень B1", EnglishMessage = "Undervoltage phase FABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS27/27SF_1_2_4", LocalMessage = "Срабатывание ЗМН БАВР 2 ступень B1", EnglishMessage = "Undervoltage phase FABT level 2 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS27/27SF_2_1_4", LocalMessage = "Срабатывание ЗМН БАВР 1 ступень B2", EnglishMessage = "Undervoltage phase FABT level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS27/27SF_2_2_4", LocalMessage = "Срабатывание ЗМН БАВР 2 ступень B2", EnglishMessage = "Undervoltage phase FABT level 2 B2" });

                // TIS59F has two levels per side, four entries, in the same side-then-level order
                // as TIS27/27SF.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59F_1_1_4",  LocalMessage = "Срабатывание ЗПН БАВР 1 ступень B1", EnglishMessage = "Overvoltage phase FABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59F_1_2_4",  LocalMessage = "Срабатывание ЗПН БАВР 2 ступень B1", EnglishMessage = "Overvoltage phase FABT level 2 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59F_2_1_4",  LocalMessage = "Срабатывание ЗПН БАВР 1 ступень B2", EnglishMessage = "Overvoltage phase FABT level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59F_2_2_4",  LocalMessage = "Срабатывание ЗПН БАВР 2 ступень B2", EnglishMessage = "Overvoltage phase FABT level 2 B2" });

                // The TISFiF angle entries follow the same two-levels-per-side layout. Their
                // English text has no FABT word, so the word FABT in a message does not mark every
                // entry of this branch.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TISFiF_1_1_4",   LocalMessage = "Пуск по углу 1 ступень B1", EnglishMessage = "Operation by angle level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TISFiF_1_2_4",   LocalMessage = "Пуск по углу 2 ступень B1", EnglishMessage = "Operation by angle level 2 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TISFiF_2_1_4",   LocalMessage = "Пуск по углу 1 ступень B2", EnglishMessage = "Operation by angle level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TISFiF_2_2_4",   LocalMessage = "Пуск по углу 2 ступень B2", EnglishMessage = "Operation by angle level 2 B2" });

                // TIS59NF has one level per side, while TIS47F below has two levels per side, one
                // more level than TIS47 has in the Rpa branches.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59NF_1_1_4",  LocalMessage = "Срабатывание ЗПННП БАВР 1 ступень B1", EnglishMessage = "V0 fault FABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59NF_2_1_4",  LocalMessage = "Срабатывание ЗПННП БАВР 1 ступень B2", EnglishMessage = "V0 fault FABT level 1 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS47F_1_1_4",   LocalMessage = "Срабатывание ЗНОП БАВР 1 ступень B1", EnglishMessage = "Unbalance U FABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS47F_1_2_4",   LocalMessage = "Срабатывание ЗНОП БАВР 2 ступень B1", EnglishMessage = "Unbalance U FABT level 2 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS47F_2_1_4",   LocalMessage = "Срабатывание ЗНОП БАВР 1 ступень B2", EnglishMessage = "Unbalance U FABT level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS47F_2_2_4",   LocalMessage = "Срабатывание ЗНОП БАВР 2 ступень B2", EnglishMessage = "Unbalance U FABT level 2 B2" });

                // TIS81LF has level 1 only, on both sides.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS81LF_1_1_4",   LocalMessage = "Срабатывание АЧР БАВР 1 ступень B1", EnglishMessage = "Under freq. FABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS81LF_2_1_4",   LocalMessage = "Срабатывание АЧР БАВР 1 ступень B2", EnglishMessage = "Under freq. FABT level 1 B2" });

                // TIS59V has only its side-1 entry in this branch; Fabt2 adds TIS59V_2_1_4 for
                // side 2. The English text of the codes ending in V carries RNM, where the F codes
                // carry FABT.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59V_1_1_4",   LocalMessage = "Срабатывание ЗПН ВНР 1 ступень B1", EnglishMessage = "Overvoltage phase RNM level 1 B1" });

                // TIS59NV has level 1 on both sides.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59NV_1_1_4",  LocalMessage = "Срабатывание ЗПННП ВНР 1 ступень B1", EnglishMessage = "V0 fault RNM level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59NV_2_1_4",  LocalMessage = "Срабатывание ЗПННП ВНР 1 ступень B2", EnglishMessage = "V0 fault RNM level 1 B2" });

                // The codes ending in A start here: TIS50/51A, TIS27/27SA, TIS59A and TIS59NA,
                // each with level 1 on both sides. These eight entries close the branch and are
                // repeated unchanged at the end of Fabt2.
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS50/51A_1_1_4",LocalMessage = "Срабатывание МТЗ АВР 1 ступень B1", EnglishMessage = "Phase fault ABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS50/51A_2_1_4",LocalMessage = "Срабатывание МТЗ АВР 1 ступень B2", EnglishMessage = "Phase fault ABT level 1 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS27/27SA_1_1_4", LocalMessage = "Срабатывание ЗМН АВР 1 ступень B1", EnglishMessage = "Undervoltage phase ABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS27/27SA_2_1_4", LocalMessage = "Срабатывание ЗМН АВР 1 ступень B2", EnglishMessage = "Undervoltage phase ABT level 1 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59A_1_1_4",  LocalMessage = "Срабатывание ЗПН АВР 1 ступень B1", EnglishMessage = "Overvoltage phase ABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59A_2_1_4",  LocalMessage = "Срабатывание ЗПН АВР 1 ступень B2", EnglishMessage = "Overvoltage phase ABT level 1 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59NA_1_1_4", LocalMessage = "Срабатывание ЗПННП АВР 1 ступень B1", EnglishMessage = "V0 fault RNM ABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false, Function = "TIS59NA_2_1_4", LocalMessage = "Срабатывание ЗПННП АВР 1 ступень B2", EnglishMessage = "V0 fault RNM ABT level 1 B2" });
            }
            else if (fileData.IsFabt2)
            {
                // The Fabt2 branch adds 42 entries, all with IsDefault false. It is the Fabt1 list
                // with two additions: the TISSCBF pair after TIS37F and the side-2 TIS59V entry,
                // giving 39 + 2 + 1 = 42. The other 39 entries have the same Function, messages
                // and order as in Fabt1, and nothing links the two branches, so an edit to a
                // shared entry has to be made in both.
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS50/51F_1_1_4",   LocalMessage = "Срабатывание МТЗ БАВР 1 ступень B1",    EnglishMessage = "Phase fault FABT level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS50/51F_1_2_4",   LocalMessage = "Срабатывание МТЗ БАВР 2 ступень B1",    EnglishMessage = "Phase fault FABT level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS50/51F_2_1_4",   LocalMessage = "Срабатывание МТЗ БАВР 1 ступень B2",    EnglishMessage = "Phase fault FABT level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS50/51F_2_2_4",   LocalMessage = "Срабатывание МТЗ БАВР 2 ступень B2",    EnglishMessage = "Phase fault FABT level 2 B2" });

                // TISPDRF has one level per side, and its strings match Fabt1's exactly.
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TISPDRF_1_1_4",     LocalMessage    = "Срабатывание РНМ БАВР 1 ступень B1", EnglishMessage = "Operation PDR FABT level 1 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TISPDRF_2_1_4",     LocalMessage    = "Срабатывание РНМ БАВР 1 ступень B2", EnglishMessage = "Operation PDR FABT level 1 B2" });

                // TIS37F has one level per side here too.
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS37F_1_1_4",      LocalMessage    = "Срабатывание ЗМТ БАВР 1 ступень B1", EnglishMessage = "Phase undercurrent FABT level 1 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS37F_2_1_4",      LocalMessage    = "Срабатывание ЗМТ БАВР 1 ступень B2", EnglishMessage = "Phase undercurrent FABT level 1 B2" });

                // TISSCBF appears only in this branch, with level 1 on each side. Its Cyrillic
                // text keeps the Latin letters SCB, as the English text does.
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TISSCBF_1_1_4",     LocalMessage    = "Срабатывание SCB БАВР 1 ступень B1", EnglishMessage = "Operation SCB FABT level 1 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TISSCBF_2_1_4",     LocalMessage    = "Срабатывание SCB БАВР 1 ступень B2", EnglishMessage = "Operation SCB FABT level 1 B2" });

                // From TIS27/27SF through TISFiF, the blocks repeat Fabt1's two-levels-per-side
                // layout and strings.
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS27/27SF_1_1_4",  LocalMessage    = "Срабатывание ЗМН БАВР 1 ступень B1", EnglishMessage = "Undervoltage phase FABT level 1 B1"});
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS27/27SF_1_2_4",  LocalMessage    = "Срабатывание ЗМН БАВР 2 ступень B1", EnglishMessage = "Undervoltage phase FABT level 2 B1"});

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS27/27SF_2_1_4",  LocalMessage    = "Срабатывание ЗМН БАВР 1 ступень B2", EnglishMessage = "Undervoltage phase FABT level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS27/27SF_2_2_4",  LocalMessage    = "Срабатывание ЗМН БАВР 2 ступень B2", EnglishMessage = "Undervoltage phase FABT level 2 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59F_1_1_4",      LocalMessage    = "Срабатывание ЗПН БАВР 1 ступень B1", EnglishMessage = "Overvoltage phase FABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59F_1_2_4",      LocalMessage    = "Срабатывание ЗПН БАВР 2 ступень B1", EnglishMessage = "Overvoltage phase FABT level 2 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59F_2_1_4",      LocalMessage    = "Срабатывание ЗПН БАВР 1 ступень B2", EnglishMessage = "Overvoltage phase FABT level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59F_2_2_4",      LocalMessage    = "Срабатывание ЗПН БАВР 2 ступень B2", EnglishMessage = "Overvoltage phase FABT level 2 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TISFiF_1_1_4",      LocalMessage    = "Пуск по углу 1 ступень B1", EnglishMessage = "Operation by angle level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TISFiF_1_2_4",      LocalMessage    = "Пуск по углу 2 ступень B1", EnglishMessage = "Operation by angle level 2 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TISFiF_2_1_4",      LocalMessage    = "Пуск по углу 1 ступень B2", EnglishMessage = "Operation by angle level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TISFiF_2_2_4",      LocalMessage    = "Пуск по углу 2 ступень B2", EnglishMessage = "Operation by angle level 2 B2" });

                // TIS59NF has one level per side, TIS47F two, and TIS81LF one, all as in Fabt1.
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59NF_1_1_4",     LocalMessage    = "Срабатывание ЗПННП БАВР 1 ступень B1", EnglishMessage = "V0 fault FABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59NF_2_1_4",     LocalMessage    = "Срабатывание ЗПННП БАВР 1 ступень B2", EnglishMessage = "V0 fault FABT level 1 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS47F_1_1_4",      LocalMessage    = "Срабатывание ЗНОП БАВР 1 ступень B1", EnglishMessage = "Unbalance U FABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS47F_1_2_4",      LocalMessage    = "Срабатывание ЗНОП БАВР 2 ступень B1", EnglishMessage = "Unbalance U FABT level 2 B1" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS47F_2_1_4",      LocalMessage    = "Срабатывание ЗНОП БАВР 1 ступень B2", EnglishMessage = "Unbalance U FABT level 1 B2" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS47F_2_2_4",      LocalMessage    = "Срабатывание ЗНОП БАВР 2 ступень B2", EnglishMessage = "Unbalance U FABT level 2 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS81LF_1_1_4",     LocalMessage    = "Срабатывание АЧР БАВР 1 ступень B1", EnglishMessage = "Under freq. FABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS81LF_2_1_4",     LocalMessage    = "Срабатывание АЧР БАВР 1 ступень B2", EnglishMessage = "Under freq. FABT level 1 B2" });

                // Both sides of TIS59V are present here, which gives this branch one more V entry
                // than Fabt1.
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59V_1_1_4",      LocalMessage    = "Срабатывание ЗПН ВНР 1 ступень B1", EnglishMessage = "Overvoltage phase RNM level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59V_2_1_4",      LocalMessage    = "Срабатывание ЗПН ВНР 1 ступень B2", EnglishMessage = "Overvoltage phase RNM level 1 B2" });   

                // TIS59NV has level 1 on both sides, the same as in Fabt1.
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59NV_1_1_4",     LocalMessage    = "Срабатывание ЗПННП ВНР 1 ступень B1", EnglishMessage = "V0 fault RNM level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59NV_2_1_4",     LocalMessage    = "Срабатывание ЗПННП ВНР 1 ступень B2", EnglishMessage = "V0 fault RNM level 1 B2" });

                // The eight A-coded entries end the list exactly as in Fabt1: level 1 on both
                // sides of TIS50/51A, TIS27/27SA, TIS59A and TIS59NA.
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS50/51A_1_1_4",   LocalMessage    = "Срабатывание МТЗ АВР 1 ступень B1", EnglishMessage = "Phase fault ABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS50/51A_2_1_4",   LocalMessage    = "Срабатывание МТЗ АВР 1 ступень B2", EnglishMessage = "Phase fault ABT level 1 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS27/27SA_1_1_4",  LocalMessage    = "Срабатывание ЗМН АВР 1 ступень B1", EnglishMessage = "Undervoltage phase ABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS27/27SA_2_1_4",  LocalMessage    = "Срабатывание ЗМН АВР 1 ступень B2", EnglishMessage = "Undervoltage phase ABT level 1 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59A_1_1_4",      LocalMessage    = "Срабатывание ЗПН АВР 1 ступень B1", EnglishMessage = "Overvoltage phase ABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59A_2_1_4",      LocalMessage    = "Срабатывание ЗПН АВР 1 ступень B2", EnglishMessage = "Overvoltage phase ABT level 1 B2" });

                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59NA_1_1_4",     LocalMessage    = "Срабатывание ЗПННП АВР 1 ступень B1", EnglishMessage = "V0 fault RNM ABT level 1 B1" });
                EditMessageList.Add(new ElementLib() { IsDefault = false,    Function = "TIS59NA_2_1_4",     LocalMessage    = "Срабатывание ЗПННП АВР 1 ступень B2", EnglishMessage = "V0 fault RNM ABT level 1 B2" });
            }
            else if (fileData.IsFabt3)
            {

            }

        }

        #endregion
    }
}
