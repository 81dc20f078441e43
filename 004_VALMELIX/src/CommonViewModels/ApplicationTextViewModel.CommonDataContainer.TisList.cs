
/*
 * Fills eight item-source collections on the container from fixed lists of string keys, with one
 * InitDictionary call per key and 303 calls in all. Every call passes the target collection, the
 * local and English text view models, a boolean, and a key. The boolean is true for the five
 * TisRpa collections and false for TisFabt1, TisFabt2 and TisAbt2. Each key starts with "TIS",
 * then a group code, then underscore-separated numbers, and the same literal can go to more than
 * one collection. CreateTisList keeps no state of its own, so what each collection ends up holding
 * depends only on InitDictionary and these arguments.
 */
namespace VALMELIX.CommonViewModels
{
    public partial class ApplicationTextViewModel : TextViewModelBase
    {
        public partial class CommonDataContainer : ApplicationViewModelBase
        {
            #region TIS
            /// <summary>
            /// The calls run in source order, one collection at a time: TisRpa1 (50 keys), TisRpa2
            /// (65), TisRpa3 (47), TisRpa4 (31), TisRpa5 (9), TisFabt1 (39), TisFabt2 (50) and
            /// TisAbt2 (12). Neither text view model is checked for null here; both go unchanged
            /// into every call, so any null handling is up to InitDictionary. Nothing is returned,
            /// and no call uses a value from an earlier one. A key can therefore be added to or
            /// removed from one block without touching the others, as long as it keeps that block's
            /// collection and flag.
            /// </summary>
            private void CreateTisList(ApplicationTextViewModel localAppText, ApplicationTextViewModel enAppText)
            {
                // 50/51(1)
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS50/51_1_4");
                // TisRpa1 keys have two numeric segments after the group code. Within a group the
                // first segment counts up from 1 and the second stays the same. For 50/51 the keys
                // are TIS50/51_1_4, TIS50/51_2_4 and TIS50/51_3_4, three separate literals.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS50/51_2_4");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS50/51_3_4");
                // 50N/51N(1)
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS50N/51N_1_4");
                // The 50N/51N keys match the 50/51 keys one for one and differ only in the group
                // code. That gives three keys each, so TisRpa1 has six keys at this point.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS50N/51N_2_4");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS50N/51N_3_4");
                // 50BF(1)
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS50BF_1_4");
                // 67
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS67_1_4");
                // Groups differ in size: 50BF just above has one key, while 67 has two. The size
                // of each group is set only by how many calls are written here; no loop or table
                // produces them.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS67_2_4");

                // 67N
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS67N_1_4");
                // 67N has two keys, like 67, so TisRpa1 has 11 keys after this call (3 + 3 + 1 + 2
                // + 2).
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS67N_2_4");
                // 27R
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS27R_1_4");
                // 27/27S
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS27/27S_1_4");
                // The slash is part of the key literal, so TIS27/27S_2_4 is one string passed as
                // written. Like 50/51, this group counts up to 3.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS27/27S_2_4");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS27/27S_3_4");
                // 46
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS46_1_4");
                // After 46 the TisRpa1 block has 17 keys: 3 + 3 + 1 + 2 + 2 + 1 + 3 + 2.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS46_2_4");
                // 47
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS47_1_4");
                // 59
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS59_1_4");
                // 59 and 59N below each have two keys, the same pattern as 67 and 67N above.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS59_2_4");
                // 59N
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS59N_1_4");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS59N_2_4");
                // 81H
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS81H_1_4");
                // 81H has two keys here. 81L below is the only TisRpa1 group that counts up to 4.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS81H_2_4");
                // 81L
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS81L_1_4");
                // 81L adds four keys, TIS81L_1_4 through TIS81L_4_4, which brings TisRpa1 to 28
                // keys.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS81L_2_4");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS81L_3_4");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS81L_4_4");
                // 32P
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS32P_1_4");
                // 32P and 32Q each have two keys and are followed by the single 37 key, making 33
                // keys so far.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS32P_2_4");
                // 32Q
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS32Q_1_4");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS32Q_2_4");
                // 37
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS37_1_4");
                // 48/51LR
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS48/51LR_1_4");
                // In 48/51LR the first segment stays at 1 and the last segment changes instead.
                // The keys are TIS48/51LR_1_4, TIS48/51LR_1_66 and TIS48/51LR_1_67: three
                // different literals, not a count from 1 to 3.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS48/51LR_1_66");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS48/51LR_1_67");

                // 21
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS21_1_4");
                // 21 goes back to the usual form, with the first segment counting 1 to 3 and the
                // last fixed at 4.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS21_2_4");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS21_3_4");

                // 40
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS40_1_4");
                // 40 has two keys, TIS40_1_4 and TIS40_2_4, making 41 keys so far.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS40_2_4");

                // 79
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS79_1_66");
                // 79 has no _1_4 key. Its only keys are the _1_66 and _1_67 forms, which also
                // appear in 48/51LR.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS79_1_67");

                // 49
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS49_1_4");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS49_2_4");
                // 49 counts 1 to 3 and brings TisRpa1 to 46 keys. TisRpa3 later repeats this same
                // run of 46 keys.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS49_3_4");

                // 21FL
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS21FL_0_6");
                // 21FL keys have 0 as the middle segment and a changing last segment, so
                // TIS21FL_0_6, _0_38, _0_39 and _0_40 are four separate literals. They bring
                // TisRpa1 to its total of 50 keys. No other collection in this method gets a 21FL
                // key.
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS21FL_0_38");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS21FL_0_39");
                InitDictionary(TisRpa1ItemsSource, localAppText, enAppText, true, "TIS21FL_0_40");

                // 87T(2)
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS87T_0_1_4");
                // 50/51(2)
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50/51_1_1_4");
                // TisRpa2 keys have three numeric segments. The first is 1 or 2, the second counts
                // within it, and the third stays fixed. For 50/51 this gives 2 × 3 = 6 keys, from
                // TIS50/51_1_1_4 to TIS50/51_2_3_4. None of these equals a TisRpa1 literal, even
                // though the group code is the same.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50/51_1_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50/51_1_3_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50/51_2_1_4");
                // The first segment moves to 2 here and the second starts again at 1, so the two
                // halves of each TisRpa2 group follow the same inner pattern.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50/51_2_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50/51_2_3_4");
                // 50N/51N(2)
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50N/51N_1_1_4");
                // 50N/51N uses the same 2 × 3 grid. After it, TisRpa2 holds 13 keys: one 87T, six
                // 50/51 and six 50N/51N.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50N/51N_1_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50N/51N_1_3_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50N/51N_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50N/51N_2_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50N/51N_2_3_4");
                // 50BF(2)
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50BF_1_1_4");
                // 50BF has one key for each first segment, TIS50BF_1_1_4 and TIS50BF_2_1_4, so the
                // group has two keys here.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS50BF_2_1_4");
                // 67
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS67_1_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS67_1_2_4");
                // 67, and 67N below it, are 2 × 2 grids with four keys each. After 67N, TisRpa2
                // has 23 keys.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS67_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS67_2_2_4");

                // 67N
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS67N_1_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS67N_1_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS67N_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS67N_2_2_4");

                // 27R
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS27R_1_1_4");
                // 27R has one key for each first segment, making 25 keys so far.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS27R_2_1_4");
                // 27/27S
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS27/27S_1_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS27/27S_1_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS27/27S_1_3_4");
                // 27/27S is a 2 × 3 grid like 50/51 and adds six keys. The entries with first
                // segment 2 start here.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS27/27S_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS27/27S_2_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS27/27S_2_3_4");
                // 46
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS46_1_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS46_1_2_4");
                // 46 is a 2 × 2 grid. After it, TisRpa2 has 35 keys.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS46_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS46_2_2_4");

                // 81H
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81H_1_1_4");
                // From here TisRpa2 takes its groups in the order 81H, 81L, 32P, 32Q, 47, 59, 59N.
                // In TisRpa1, 47, 59 and 59N come before 81H.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81H_1_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81H_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81H_2_2_4");
                // 81L
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81L_1_1_4");
                // 81L is a 2 × 4 grid, TIS81L_1_1_4 through TIS81L_2_4_4. At eight keys it is the
                // largest group in TisRpa2.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81L_1_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81L_1_3_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81L_1_4_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81L_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81L_2_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81L_2_3_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS81L_2_4_4");
                // 32P
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS32P_1_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS32P_1_2_4");
                // 32P and 32Q are 2 × 2 grids of four keys each, making 55 keys after 32Q.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS32P_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS32P_2_2_4");
                // 32Q
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS32Q_1_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS32Q_1_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS32Q_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS32Q_2_2_4");
                // 47
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS47_1_1_4");
                // 47 has one key for each first segment, two in total.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS47_2_1_4");
                // 59
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS59_1_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS59_1_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS59_2_1_4");
                // 59 is a 2 × 2 grid, making 61 keys so far.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS59_2_2_4");
                // 59N
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS59N_1_1_4");
                // 59N ends the TisRpa2 block at 65 keys. Unlike TisRpa1 and TisRpa3, its list has
                // no 37, 48/51LR, 21, 40, 79 or 49 group.
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS59N_1_2_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS59N_2_1_4");
                InitDictionary(TisRpa2ItemsSource, localAppText, enAppText, true, "TIS59N_2_2_4");

                // 87M(3)
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS87M_0_1_4");
                // 50/51(3)
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS50/51_1_4");
                // Apart from the first key, TisRpa3 gets the same two-segment literals as TisRpa1,
                // in the same group order. So a string such as TIS50/51_2_4 goes to InitDictionary
                // once for each collection that lists it. The first key, TIS87M_0_1_4, takes the
                // place that TIS87T_0_1_4 has in TisRpa2.
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS50/51_2_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS50/51_3_4");
                // 50N/51N(3)
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS50N/51N_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS50N/51N_2_4");
                // After 50N/51N, TisRpa3 holds seven keys: one 87M plus three each for 50/51 and
                // 50N/51N.
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS50N/51N_3_4");
                // 50BF(3)
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS50BF_1_4");
                // 67
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS67_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS67_2_4");

                // 67N
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS67N_1_4");
                // 67 and 67N each have two keys here, as in TisRpa1, making 12 keys so far.
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS67N_2_4");
                // 27R
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS27R_1_4");
                // 27/27S
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS27/27S_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS27/27S_2_4");
                // 27/27S again counts 1 to 3 with a fixed last segment of 4.
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS27/27S_3_4");
                // 46
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS46_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS46_2_4");
                // 47
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS47_1_4");
                // 59
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS59_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS59_2_4");
                // 59N
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS59N_1_4");
                // 59 and 59N have two keys each, making 23 keys after 59N.
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS59N_2_4");
                // 81H
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS81H_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS81H_2_4");
                // 81L
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS81L_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS81L_2_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS81L_3_4");
                // 81L again runs from TIS81L_1_4 to TIS81L_4_4, bringing TisRpa3 to 29 keys.
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS81L_4_4");
                // 32P
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS32P_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS32P_2_4");
                // 32Q
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS32Q_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS32Q_2_4");
                // 37
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS37_1_4");
                // 48/51LR
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS48/51LR_1_4");
                // As in TisRpa1, 48/51LR changes its last segment (4, 66, 67) while the middle
                // segment stays 1.
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS48/51LR_1_66");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS48/51LR_1_67");

                // 21
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS21_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS21_2_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS21_3_4");

                // 40
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS40_1_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS40_2_4");

                // 79
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS79_1_66");
                // 79 again has only the _66 and _67 forms, making 44 keys after it.
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS79_1_67");

                // 49
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS49_1_4");
                // 49 ends the TisRpa3 block at 47 keys: the 46 keys TisRpa1 has before 21FL, plus
                // 87M. There is no 21FL group here.
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS49_2_4");
                InitDictionary(TisRpa3ItemsSource, localAppText, enAppText, true, "TIS49_3_4");

                // 50/51(4)
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS50/51_1_4");
                // TisRpa4 uses the two-segment form but has fewer groups. It has no 32P, 32Q,
                // 48/51LR, 21, 40 or 49 keys.
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS50/51_2_4");
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS50/51_3_4");
                // 50N/51N(4)
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS50N/51N_1_4");
                // 50N/51N mirrors 50/51 again, making six keys so far.
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS50N/51N_2_4");
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS50N/51N_3_4");
                // 50BF(4)
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS50BF_1_4");
                // 46
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS46_1_4");
                // In this block 46 comes before 67 and 67N, and 37 comes before 27R. This order
                // appears in neither TisRpa1 nor TisRpa3.
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS46_2_4");
                // 67
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS67_1_4");
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS67_2_4");
                // 67N
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS67N_1_4");
                // After 67N, TisRpa4 has 13 keys: 3 + 3 + 1 + 2 + 2 + 2.
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS67N_2_4");
                // 37
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS37_1_4");
                // 27R
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS27R_1_4");
                // 27/27S
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS27/27S_1_4");
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS27/27S_2_4");
                // 27/27S counts 1 to 3, making 18 keys so far.
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS27/27S_3_4");
                // 47
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS47_1_4");
                // 59
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS59_1_4");
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS59_2_4");
                // 59N
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS59N_1_4");
                // 59N brings TisRpa4 to 23 keys, followed by 81H and 81L.
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS59N_2_4");

                // 81H
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS81H_1_4");
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS81H_2_4");
                // 81L
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS81L_1_4");
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS81L_2_4");
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS81L_3_4");
                // 81L adds four keys, making 29 keys so far.
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS81L_4_4");
                // 79
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS79_1_66");
                // 79 ends TisRpa4 at 31 keys, with only the _66 and _67 forms.
                InitDictionary(TisRpa4ItemsSource, localAppText, enAppText, true, "TIS79_1_67");

                // 50/51(5)
                InitDictionary(TisRpa5ItemsSource, localAppText, enAppText, true, "TIS50/51_1_4");
                // TisRpa5 is the smallest of the five Rpa collections. It has only 50/51, 37,
                // 27/27S and 59, which is 3 + 1 + 3 + 2 = 9 keys.
                InitDictionary(TisRpa5ItemsSource, localAppText, enAppText, true, "TIS50/51_2_4");
                InitDictionary(TisRpa5ItemsSource, localAppText, enAppText, true, "TIS50/51_3_4");
                // 37
                InitDictionary(TisRpa5ItemsSource, localAppText, enAppText, true, "TIS37_1_4");
                // 27/27S
                InitDictionary(TisRpa5ItemsSource, localAppText, enAppText, true, "TIS27/27S_1_4");
                InitDictionary(TisRpa5ItemsSource, localAppText, enAppText, true, "TIS27/27S_2_4");
                InitDictionary(TisRpa5ItemsSource, localAppText, enAppText, true, "TIS27/27S_3_4");
                // 59
                InitDictionary(TisRpa5ItemsSource, localAppText, enAppText, true, "TIS59_1_4");
                // This is the last call that passes true. Every call after it passes false.
                InitDictionary(TisRpa5ItemsSource, localAppText, enAppText, true, "TIS59_2_4");

                // 50/51F (1)
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS50/51F_1_1_4");
                // TisFabt1 keys have three segments, like TisRpa2. Their group codes carry an
                // extra letter, so TIS50/51F_1_1_4 and TIS50/51_1_1_4 are different strings.
                // 50/51F is a 2 × 2 grid of four keys.
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS50/51F_1_2_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS50/51F_2_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS50/51F_2_2_4");
                // PDRF
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TISPDRF_1_1_4");
                // PDRF and 37F below have one key for each first segment, two keys each.
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TISPDRF_2_1_4");
                // 37F
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS37F_1_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS37F_2_1_4");
                // 27S 27SF
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS27/27SF_1_1_4");
                // 27/27SF is a 2 × 2 grid, making 12 keys after it.
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS27/27SF_1_2_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS27/27SF_2_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS27/27SF_2_2_4");
                // 59F
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59F_1_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59F_1_2_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59F_2_1_4");
                // 59F, and FiF below it, are also 2 × 2 grids. After FiF, TisFabt1 has 20 keys.
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59F_2_2_4");
                // FiF
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TISFiF_1_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TISFiF_1_2_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TISFiF_2_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TISFiF_2_2_4");
                // 59NF
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59NF_1_1_4");
                // 59NF has one key for each first segment, making 22 keys so far.
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59NF_2_1_4");
                // 47F
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS47F_1_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS47F_1_2_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS47F_2_1_4");
                // 47F is a 2 × 2 grid, and 81LF below adds two more keys, making 28 keys.
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS47F_2_2_4");
                // 81LF
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS81LF_1_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS81LF_2_1_4");
                // 59V
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59V_1_1_4");
                // 59NV
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59NV_1_1_4");
                // After the single 59V key, 59NV adds TIS59NV_1_1_4 and TIS59NV_2_1_4, making 31
                // keys.
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59NV_2_1_4");
                // 50/51A
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS50/51A_1_1_4");
                // Each of the A groups that follow (50/51A, 27/27SA, 59A, 59NA) has one key for
                // each first segment.
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS50/51A_2_1_4");
                // 27/27SA
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS27/27SA_1_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS27/27SA_2_1_4");
                // 59A
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59A_1_1_4");
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59A_2_1_4");
                // 59NA
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59NA_1_1_4");
                // 59NA ends TisFabt1 at 39 keys.
                InitDictionary(TisFabt1ItemsSource, localAppText, enAppText, false, "TIS59NA_2_1_4");

                // 50/51F (2)
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50/51F_1_1_4");
                // TisFabt2 starts with the same 50/51F, PDRF and 37F literals as TisFabt1, again
                // with the flag false.
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50/51F_1_2_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50/51F_2_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50/51F_2_2_4");
                // PDRF (2)
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TISPDRF_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TISPDRF_2_1_4");
                // 37F (2)
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS37F_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS37F_2_1_4");
                // SCBF
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TISSCBF_1_1_4");
                // SCBF is the one group in this method that only TisFabt2 gets. It adds two keys,
                // making 10 keys so far.
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TISSCBF_2_1_4");
                // 27S 27SF
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS27/27SF_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS27/27SF_1_2_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS27/27SF_2_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS27/27SF_2_2_4");
                // 59F
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59F_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59F_1_2_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59F_2_1_4");
                // 27/27SF and 59F are 2 × 2 grids, making 18 keys after 59F.
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59F_2_2_4");
                // FiF
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TISFiF_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TISFiF_1_2_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TISFiF_2_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TISFiF_2_2_4");
                // 59NF
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59NF_1_1_4");
                // After FiF's four keys, 59NF adds two more, making 24 keys.
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59NF_2_1_4");
                // 50N/51NF
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50N/51NF_1_1_4");
                // 50N/51NF, and 67NF below it, are 2 × 2 grids that appear in TisFabt2 but not in
                // TisFabt1. Together they add eight keys.
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50N/51NF_1_2_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50N/51NF_2_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50N/51NF_2_2_4");
                // 67NF
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS67NF_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS67NF_1_2_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS67NF_2_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS67NF_2_2_4");
                // 47F
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS47F_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS47F_1_2_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS47F_2_1_4");
                // 47F is a 2 × 2 grid, making 36 keys after it.
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS47F_2_2_4");
                // 81LF
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS81LF_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS81LF_2_1_4");
                // 59V
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59V_1_1_4");
                // 59V has two keys here, one for each first segment, making 40 keys so far.
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59V_2_1_4");
                // 59NV
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59NV_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59NV_2_1_4");
                // 50/51A
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50/51A_1_1_4");
                // 50/51A adds two keys, making 44 keys after it.
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS50/51A_2_1_4");
                // 27/27SA
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS27/27SA_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS27/27SA_2_1_4");
                // 59A
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59A_1_1_4");
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59A_2_1_4");
                // 59NA
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59NA_1_1_4");
                // 59NA ends TisFabt2 at 50 keys.
                InitDictionary(TisFabt2ItemsSource, localAppText, enAppText, false, "TIS59NA_2_1_4");

                // 59V
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS59V_1_1_4");
                // TisAbt2 gets exactly the last six groups of the TisFabt2 block, 59V through
                // 59NA. The literals and the false flag are the same, giving 12 keys in all.
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS59V_2_1_4");
                // 59NV
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS59NV_1_1_4");
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS59NV_2_1_4");
                // 50/51A
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS50/51A_1_1_4");
                // Each group in TisAbt2 has one key for each first segment, so every group adds
                // two keys.
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS50/51A_2_1_4");
                // 27/27SA
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS27/27SA_1_1_4");
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS27/27SA_2_1_4");
                // 59A
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS59A_1_1_4");
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS59A_2_1_4");
                // 59NA
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS59NA_1_1_4");
                // This is the last call. It brings the total for the method to 303 InitDictionary
                // calls across the eight collections.
                InitDictionary(TisAbt2ItemsSource, localAppText, enAppText, false, "TIS59NA_2_1_4");
            }

            #endregion
        }
    }
}
