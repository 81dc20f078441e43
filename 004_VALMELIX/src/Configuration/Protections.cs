/*
 * Builds the set of protection objects that a configuration file contains, choosing the set from
 * the variant flags on FileData. The constructor creates each object with the same FileData. It
 * stores the instance in its typed field and appends it to ItemList, so both views refer to the
 * same objects. Fields that the chosen variant does not create stay null. For some variants the
 * constructor then fills the ProtectionList of VR79 and VR21FL with other protections already
 * built. ItemList keeps insertion order, which differs between variants.
 */
using VALMELIX.Configuration.Protection.Fabt;
using VALMELIX.Configuration.Protection.Rpa;
using System.Collections.Generic;

namespace VALMELIX.Configuration
{
    public class Protections
    {
        /// <summary>
        /// Default to null. Only the fields created by the branch for the current variant hold
        /// objects, so callers must check for null before using a field their variant may lack.
        /// </summary>
        public readonly R50 VR50;
        public readonly R50N VR50N;
        public readonly R50BF VR50BF;
        public readonly R46 VR46;
        public readonly R67 VR67;
        public readonly R67N VR67N;
        public readonly R32P VR32P;
        public readonly R32Q VR32Q;
        public readonly R37 VR37;
        public readonly R48_51LR VR48_51LR;
        public readonly R40 VR40;
        public readonly R21 VR21;
        public readonly R27R VR27R;
        public readonly R27 VR27;
        public readonly R59 VR59;
        public readonly R59N VR59N;
        public readonly R47 VR47;
        public readonly R81H VR81H;
        public readonly R81L VR81L;
        public readonly R79 VR79;
        public readonly R25 VR25;
        public readonly R49 VR49;
        public readonly R87T VR87T;
        public readonly R87M VR87M;
        public readonly R21FL VR21FL;
        public readonly R66 VR66;

        /// <summary>
        /// Used only on the non-RPA path. The V- and A-suffixed ones are created both with and
        /// without IsFabt.
        /// </summary>
        public readonly R50F VR50F;
        public readonly RPDRF VRPDRF;
        public readonly RPDRSF VRPDRSF;
        public readonly R37F VR37F;
        public readonly RSCBF VRSCBF;
        public readonly R27F VR27F;
        public readonly R59F VR59F;
        public readonly RFiF VRFiF;
        public readonly R59NF VR59NF;
        public readonly R47F VR47F;
        public readonly R81LF VR81LF;
        public readonly R25F VR25F;
        public readonly R32QF VR32QF;
        public readonly R50NF VR50NF;
        public readonly R67NF VR67NF;
        public readonly R59V VR59V;
        public readonly R59NV VR59NV;
        public readonly R25V VR25V;
        public readonly R50V VR50V;
        public readonly R25A VR25A;
        public readonly R50A VR50A;
        public readonly R27A VR27A;
        public readonly R59A VR59A;
        public readonly R59NA VR59NA;

        /// <summary>
        /// Initialised at declaration, so it exists before the constructor body runs. If no variant
        /// flag matches it stays empty rather than null.
        /// </summary>
        public readonly List<VariableGroup> ItemList = new List<VariableGroup>();

        /// <summary>
        /// Readonly fields may be assigned only here. Each branch assigns any given field at most
        /// once.
        /// </summary>
        public Protections(FileData fileData)
        {
            // IsRpa takes precedence over IsFabt: an RPA file never gets the F-, V- or A-suffixed
            // objects, whatever its other flags say.
            if (fileData.IsRpa)
            {
                // An else-if chain, so the first true flag among IsRpa1 to IsRpa5 wins. If IsRpa
                // is true but none of them is, nothing is created.
                if (fileData.IsRpa1)
                {
                    // The assignment expression returns the new instance, so the field and
                    // ItemList receive the same object. This branch adds 24 protections.
                    ItemList.Add(VR50 = new R50(fileData));
                    ItemList.Add(VR50N = new R50N(fileData));
                    ItemList.Add(VR50BF = new R50BF(fileData));
                    ItemList.Add(VR46 = new R46(fileData));
                    ItemList.Add(VR67 = new R67(fileData));
                    ItemList.Add(VR67N = new R67N(fileData));
                    ItemList.Add(VR32P = new R32P(fileData));
                    ItemList.Add(VR32Q = new R32Q(fileData));
                    ItemList.Add(VR37 = new R37(fileData));
                    ItemList.Add(VR48_51LR = new R48_51LR(fileData));
                    ItemList.Add(VR66 = new R66(fileData));
                    ItemList.Add(VR40 = new R40(fileData));
                    ItemList.Add(VR21 = new R21(fileData));
                    ItemList.Add(VR21FL = new R21FL(fileData));
                    ItemList.Add(VR27R = new R27R(fileData));
                    ItemList.Add(VR27 = new R27(fileData));
                    ItemList.Add(VR59 = new R59(fileData));
                    ItemList.Add(VR59N = new R59N(fileData));
                    ItemList.Add(VR47 = new R47(fileData));
                    ItemList.Add(VR81H = new R81H(fileData));
                    ItemList.Add(VR81L = new R81L(fileData));
                    ItemList.Add(VR79 = new R79(fileData));
                    ItemList.Add(VR25 = new R25(fileData));
                    ItemList.Add(VR49 = new R49(fileData));

                    // Linking happens after all constructors have run. Placed earlier, it would
                    // add null entries for objects not yet created.
                    VR79.ProtectionList.Add(VR50);
                    VR79.ProtectionList.Add(VR50N);
                    VR79.ProtectionList.Add(VR67);
                    VR79.ProtectionList.Add(VR67N);
                    VR79.ProtectionList.Add(VR81H);
                    VR79.ProtectionList.Add(VR81L);

                    // VR21FL refers to the same R50, R67 and R21 instances that are in ItemList,
                    // not copies.
                    VR21FL.ProtectionList.Add(VR50);
                    VR21FL.ProtectionList.Add(VR67);
                    VR21FL.ProtectionList.Add(VR21);
                }
                else if (fileData.IsRpa2)
                {
                    // Eleven protections, with R87T first in ItemList. VR79 and VR21FL stay null,
                    // so no linking is done.
                    ItemList.Add(VR87T = new R87T(fileData));
                    ItemList.Add(VR50 = new R50(fileData));
                    ItemList.Add(VR50N = new R50N(fileData));
                    ItemList.Add(VR50BF = new R50BF(fileData));
                    ItemList.Add(VR46 = new R46(fileData));
                    ItemList.Add(VR67 = new R67(fileData));
                    ItemList.Add(VR67N = new R67N(fileData));
                    ItemList.Add(VR27 = new R27(fileData));
                    ItemList.Add(VR59 = new R59(fileData));
                    ItemList.Add(VR59N = new R59N(fileData));
                    ItemList.Add(VR47 = new R47(fileData));
                }
                else if (fileData.IsRpa3)
                {
                    // Twenty-three protections, with R87M first. It matches the RPA1 set except
                    // that R21FL and R79 are absent, so no ProtectionList is filled here.
                    ItemList.Add(VR87M = new R87M(fileData));
                    ItemList.Add(VR50 = new R50(fileData));
                    ItemList.Add(VR50N = new R50N(fileData));
                    ItemList.Add(VR50BF = new R50BF(fileData));
                    ItemList.Add(VR46 = new R46(fileData));
                    ItemList.Add(VR67 = new R67(fileData));
                    ItemList.Add(VR67N = new R67N(fileData));
                    ItemList.Add(VR32P = new R32P(fileData));
                    ItemList.Add(VR32Q = new R32Q(fileData));
                    ItemList.Add(VR37 = new R37(fileData));
                    ItemList.Add(VR48_51LR = new R48_51LR(fileData));
                    ItemList.Add(VR66 = new R66(fileData));
                    ItemList.Add(VR40 = new R40(fileData));
                    ItemList.Add(VR21 = new R21(fileData));
                    ItemList.Add(VR27R = new R27R(fileData));
                    ItemList.Add(VR27 = new R27(fileData));
                    ItemList.Add(VR59 = new R59(fileData));
                    ItemList.Add(VR59N = new R59N(fileData));
                    ItemList.Add(VR47 = new R47(fileData));
                    ItemList.Add(VR81H = new R81H(fileData));
                    ItemList.Add(VR81L = new R81L(fileData));
                    ItemList.Add(VR25 = new R25(fileData));
                    ItemList.Add(VR49 = new R49(fileData));
                }
                else if (fileData.IsRpa4)
                {
                    // Fourteen protections. R79 is the last one added, so the six it links to
                    // already exist when linking starts.
                    ItemList.Add(VR50 = new R50(fileData));
                    ItemList.Add(VR50N = new R50N(fileData));
                    ItemList.Add(VR50BF = new R50BF(fileData));
                    ItemList.Add(VR46 = new R46(fileData));
                    ItemList.Add(VR67 = new R67(fileData));
                    ItemList.Add(VR67N = new R67N(fileData));
                    ItemList.Add(VR27R = new R27R(fileData));
                    ItemList.Add(VR27 = new R27(fileData));
                    ItemList.Add(VR59 = new R59(fileData));
                    ItemList.Add(VR59N = new R59N(fileData));
                    ItemList.Add(VR47 = new R47(fileData));
                    ItemList.Add(VR81H = new R81H(fileData));
                    ItemList.Add(VR81L = new R81L(fileData));
                    ItemList.Add(VR79 = new R79(fileData));

                    // Links the same six protections as the RPA1 branch, in the same order.
                    VR79.ProtectionList.Add(VR50);
                    VR79.ProtectionList.Add(VR50N);
                    VR79.ProtectionList.Add(VR67);
                    VR79.ProtectionList.Add(VR67N);
                    VR79.ProtectionList.Add(VR81H);
                    VR79.ProtectionList.Add(VR81L);
                }
                else if(fileData.IsRpa5)
                {
                    // The smallest RPA set: four protections, none linked.
                    ItemList.Add(VR50 = new R50(fileData));
                    ItemList.Add(VR37 = new R37(fileData));
                    ItemList.Add(VR27 = new R27(fileData));
                    ItemList.Add(VR59 = new R59(fileData));
                }
            }
            else
            {
                // Twenty-two objects, or 23 when IsFabt2 is also set.
                if (fileData.IsFabt)
                {
                    ItemList.Add(VR50F = new R50F(fileData));
                    ItemList.Add(VRPDRF = new RPDRF(fileData));
                    ItemList.Add(VR37F = new R37F(fileData));
                    // Consulted only when IsFabt is true. When set, it puts RSCBF fourth, between
                    // R37F and R27F.
                    if (fileData.IsFabt2)
                        ItemList.Add(VRSCBF = new RSCBF(fileData));
                    ItemList.Add(VR27F = new R27F(fileData));
                    ItemList.Add(VR59F = new R59F(fileData));
                    ItemList.Add(VRFiF = new RFiF(fileData));
                    ItemList.Add(VR59NF = new R59NF(fileData));
                    ItemList.Add(VR50NF = new R50NF(fileData));
                    ItemList.Add(VR67NF = new R67NF(fileData));
                    ItemList.Add(VR47F = new R47F(fileData));
                    ItemList.Add(VR81LF = new R81LF(fileData));
                    ItemList.Add(VR25F = new R25F(fileData));
                    ItemList.Add(VR32QF = new R32QF(fileData));
                    // The nine V- and A-suffixed objects follow the F-suffixed ones in the same
                    // order as the non-FABT branch, so both lists end with the same sequence.
                    ItemList.Add(VR50V = new R50V(fileData));
                    ItemList.Add(VR59V = new R59V(fileData));
                    ItemList.Add(VR59NV = new R59NV(fileData));
                    ItemList.Add(VR25V = new R25V(fileData));
                    ItemList.Add(VR50A = new R50A(fileData));
                    ItemList.Add(VR27A = new R27A(fileData));
                    ItemList.Add(VR59A = new R59A(fileData));
                    ItemList.Add(VR59NA = new R59NA(fileData));
                    ItemList.Add(VR25A = new R25A(fileData));
                }
                else
                {
                    // A non-RPA file without IsFabt gets only these nine protections.
                    ItemList.Add(VR50V = new R50V(fileData));
                    ItemList.Add(VR59V = new R59V(fileData));
                    ItemList.Add(VR59NV = new R59NV(fileData));
                    ItemList.Add(VR25V = new R25V(fileData));
                    ItemList.Add(VR50A = new R50A(fileData));
                    ItemList.Add(VR27A = new R27A(fileData));
                    ItemList.Add(VR59A = new R59A(fileData));
                    ItemList.Add(VR59NA = new R59NA(fileData));
                    ItemList.Add(VR25A = new R25A(fileData));
                }
            }
        }
    }
}
