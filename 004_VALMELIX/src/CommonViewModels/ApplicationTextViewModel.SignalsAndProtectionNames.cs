/*
 * Holds a fixed catalogue of named text values as public read/write string auto-properties, and
 * contributes them to the partial ApplicationTextViewModel, which derives from TextViewModelBase.
 * This part has no logic: each property stores whatever string is assigned and returns it on read,
 * so values come in from whoever sets them and go out to whoever reads them. The members fall into
 * three runs: V_-prefixed names, VI_-prefixed names, and names that end in Text, followed by five
 * TisName names. No call order is required, but a property read before any assignment yields null,
 * because none has an initializer.
 */
namespace VALMELIX.CommonViewModels;

public partial class ApplicationTextViewModel : TextViewModelBase
{
    /// <summary>
    /// Like every member of this part, this is a plain auto-property with no initializer and no
    /// check in its setter. It starts as null, accepts null or empty strings, and keeps the last
    /// value written.
    /// </summary>
    public string V_MCB_VT_FAULT_4VV { get; set; }
    /// <summary>
    /// The _1BS, _2BS and _3BS suffixes form a series of three. No indexer or collection exists in
    /// this part, so a caller that picks one by number has to map the number to the matching
    /// property name itself.
    /// </summary>
    public string V_VT_FAULT_1BS { get; set; }
    public string V_VT_FAULT_2BS { get; set; }
    public string V_VT_FAULT_3BS { get; set; }
    /// <summary>
    /// This nine-member run uses the suffixes 1VV through 6VV, then SV, 1SV and 2SV. The same nine
    /// suffixes repeat in the CONTR_FAULT, CB_POS_CONTR, COMM_ON, COMM_OFF, COMM_ON_DELAY and
    /// COMM_OFF_DELAY runs, so adding a suffix consistently means touching seven runs.
    /// </summary>
    public string V_CONTR_BLOCK_1VV { get; set; }
    public string V_CONTR_BLOCK_2VV { get; set; }
    public string V_CONTR_BLOCK_3VV { get; set; }
    public string V_CONTR_BLOCK_4VV { get; set; }
    public string V_CONTR_BLOCK_5VV { get; set; }
    public string V_CONTR_BLOCK_6VV { get; set; }
    public string V_CONTR_BLOCK_SV { get; set; }
    public string V_CONTR_BLOCK_1SV { get; set; }
    public string V_CONTR_BLOCK_2SV { get; set; }
    /// <summary>
    /// This run matches CONTR_BLOCK suffix for suffix. Its SV_BP variant does not close this run;
    /// it sits with the other SV_BP names further down.
    /// </summary>
    public string V_CONTR_FAULT_1VV { get; set; }
    public string V_CONTR_FAULT_2VV { get; set; }
    public string V_CONTR_FAULT_3VV { get; set; }
    public string V_CONTR_FAULT_4VV { get; set; }
    public string V_CONTR_FAULT_5VV { get; set; }
    public string V_CONTR_FAULT_6VV { get; set; }
    public string V_CONTR_FAULT_SV { get; set; }
    public string V_CONTR_FAULT_1SV { get; set; }
    public string V_CONTR_FAULT_2SV { get; set; }
    /// <summary>
    /// Assigning a string stores a reference to it. Because .NET strings are immutable, the stored
    /// text changes only when this setter is called again.
    /// </summary>
    public string V_CB_POS_CONTR_1VV { get; set; }
    public string V_CB_POS_CONTR_2VV { get; set; }
    public string V_CB_POS_CONTR_3VV { get; set; }
    public string V_CB_POS_CONTR_4VV { get; set; }
    public string V_CB_POS_CONTR_5VV { get; set; }
    public string V_CB_POS_CONTR_6VV { get; set; }
    public string V_CB_POS_CONTR_SV { get; set; }
    public string V_CB_POS_CONTR_1SV { get; set; }
    public string V_CB_POS_CONTR_2SV { get; set; }
    /// <summary>
    /// COMM_ON and COMM_OFF run in parallel: every suffix here has a COMM_OFF twin, for example
    /// V_COMM_ON_4VV pairs with V_COMM_OFF_4VV. Setting one leaves its twin untouched.
    /// </summary>
    public string V_COMM_ON_1VV { get; set; }
    public string V_COMM_ON_2VV { get; set; }
    public string V_COMM_ON_3VV { get; set; }
    public string V_COMM_ON_4VV { get; set; }
    public string V_COMM_ON_5VV { get; set; }
    public string V_COMM_ON_6VV { get; set; }
    public string V_COMM_ON_SV { get; set; }
    public string V_COMM_ON_1SV { get; set; }
    public string V_COMM_ON_2SV { get; set; }
    public string V_COMM_OFF_1VV { get; set; }
    public string V_COMM_OFF_2VV { get; set; }
    public string V_COMM_OFF_3VV { get; set; }
    public string V_COMM_OFF_4VV { get; set; }
    public string V_COMM_OFF_5VV { get; set; }
    public string V_COMM_OFF_6VV { get; set; }
    public string V_COMM_OFF_SV { get; set; }
    public string V_COMM_OFF_1SV { get; set; }
    public string V_COMM_OFF_2SV { get; set; }
    /// <summary>
    /// The DELAY runs insert _DELAY before the suffix, so V_COMM_ON_2SV becomes
    /// V_COMM_ON_DELAY_2SV. Both are independent properties, and writing one does not change the
    /// other.
    /// </summary>
    public string V_COMM_ON_DELAY_1VV { get; set; }
    public string V_COMM_ON_DELAY_2VV { get; set; }
    public string V_COMM_ON_DELAY_3VV { get; set; }
    public string V_COMM_ON_DELAY_4VV { get; set; }
    public string V_COMM_ON_DELAY_5VV { get; set; }
    public string V_COMM_ON_DELAY_6VV { get; set; }
    public string V_COMM_ON_DELAY_SV { get; set; }
    public string V_COMM_ON_DELAY_1SV { get; set; }
    public string V_COMM_ON_DELAY_2SV { get; set; }
    /// <summary>
    /// This run and the one above hold eighteen delay properties. Two more delay names, ending in
    /// _SV_BP, sit in the SV_BP group below.
    /// </summary>
    public string V_COMM_OFF_DELAY_1VV { get; set; }
    public string V_COMM_OFF_DELAY_2VV { get; set; }
    public string V_COMM_OFF_DELAY_3VV { get; set; }
    public string V_COMM_OFF_DELAY_4VV { get; set; }
    public string V_COMM_OFF_DELAY_5VV { get; set; }
    public string V_COMM_OFF_DELAY_6VV { get; set; }
    public string V_COMM_OFF_DELAY_SV { get; set; }
    public string V_COMM_OFF_DELAY_1SV { get; set; }
    public string V_COMM_OFF_DELAY_2SV { get; set; }
    /// <summary>
    /// The FABT group has one PROHIBITION name, then READY for 1BS to 3BS plus an unsuffixed READY,
    /// then START, OPERATION and FAIL_WORK for 1BS to 3BS each: fourteen properties.
    /// </summary>
    public string V_PROHIBITION_FABT { get; set; }
    public string V_FABT_READY_1BS { get; set; }
    public string V_FABT_READY_2BS { get; set; }
    public string V_FABT_READY_3BS { get; set; }
    public string V_FABT_READY { get; set; }
    public string V_START_FABT_1BS { get; set; }
    public string V_START_FABT_2BS { get; set; }
    public string V_START_FABT_3BS { get; set; }
    public string V_OPERATION_FABT_1BS { get; set; }
    public string V_OPERATION_FABT_2BS { get; set; }
    public string V_OPERATION_FABT_3BS { get; set; }
    public string V_FAIL_WORK_FABT_1BS { get; set; }
    public string V_FAIL_WORK_FABT_2BS { get; set; }
    public string V_FAIL_WORK_FABT_3BS { get; set; }
    /// <summary>
    /// The ABT group follows the FABT layout through OPERATION. Its FAIL_WORK names sit in the VI_
    /// run as VI_FAIL_WORK_ABT_1BS to 3BS.
    /// </summary>
    public string V_PROHIBITION_ABT { get; set; }
    public string V_ABT_READY_1BS { get; set; }
    public string V_ABT_READY_2BS { get; set; }
    public string V_ABT_READY_3BS { get; set; }
    public string V_ABT_READY { get; set; }
    public string V_START_ABT_1BS { get; set; }
    public string V_START_ABT_2BS { get; set; }
    public string V_START_ABT_3BS { get; set; }
    public string V_OPERATION_ABT_1BS { get; set; }
    public string V_OPERATION_ABT_2BS { get; set; }
    public string V_OPERATION_ABT_3BS { get; set; }
    /// <summary>
    /// Unlike the FABT and ABT groups, PROHIBITION is split here into 1BS, 2BS and 3BS forms, so it
    /// appears three times rather than once.
    /// </summary>
    public string V_PROHIBITION_RNM_1BS { get; set; }
    public string V_PROHIBITION_RNM_2BS { get; set; }
    public string V_PROHIBITION_RNM_3BS { get; set; }
    public string V_RNM_READY_1BS { get; set; }
    public string V_RNM_READY_2BS { get; set; }
    public string V_RNM_READY_3BS { get; set; }
    public string V_START_RNM_1BS { get; set; }
    public string V_START_RNM_2BS { get; set; }
    public string V_START_RNM_3BS { get; set; }
    public string V_OPERATION_RNM_1BS { get; set; }
    public string V_OPERATION_RNM_2BS { get; set; }
    public string V_OPERATION_RNM_3BS { get; set; }
    public string V_START_DEFAULT_OSC { get; set; }
    /// <summary>
    /// The TIS_PO, DCC, DCO, LBC and LBO stems come in 1VV and 2VV forms, two per stem and ten
    /// properties in all.
    /// </summary>
    public string V_TIS_PO_1VV { get; set; }
    public string V_TIS_PO_2VV { get; set; }
    public string V_DCC_1VV { get; set; }
    public string V_DCC_2VV { get; set; }
    public string V_DCO_1VV { get; set; }
    public string V_DCO_2VV { get; set; }
    public string V_LBC_1VV { get; set; }
    public string V_LBC_2VV { get; set; }
    public string V_LBO_1VV { get; set; }
    public string V_LBO_2VV { get; set; }
    /// <summary>
    /// These are the unnumbered VV counterparts of the numbered fault names at the top of the run.
    /// For example, V_MCB_VT_FAULT_VV is separate from V_MCB_VT_FAULT_4VV.
    /// </summary>
    public string V_MCB_VT_FAULT_VV { get; set; }
    public string V_VT_FAULT_VV { get; set; }
    /// <summary>
    /// The SV_BP group has eight names. Seven reuse the COMM_ON, COMM_OFF, CB_POS_CONTR,
    /// CONTR_FAULT, COMM_ON_DELAY, COMM_OFF_DELAY and CONTR_BLOCK stems, and TWCB_ERROR has no
    /// numbered run of its own.
    /// </summary>
    public string V_COMM_ON_SV_BP { get; set; }
    public string V_COMM_OFF_SV_BP { get; set; }
    public string V_CB_POS_CONTR_SV_BP { get; set; }
    public string V_CONTR_FAULT_SV_BP { get; set; }
    public string V_COMM_ON_DELAY_SV_BP { get; set; }
    public string V_COMM_OFF_DELAY_SV_BP { get; set; }
    public string V_TWCB_ERROR_SV_BP { get; set; }
    public string V_CONTR_BLOCK_SV_BP { get; set; }
    /// <summary>
    /// These three standalone names end the V_ run.
    /// </summary>
    public string V_OLTC_UP { get; set; }
    public string V_OLTC_DOWN { get; set; }
    public string V_CAS_FAULT { get; set; }

    /// <summary>
    /// The VI_ run has the same auto-property shape as the V_ run. A VI_ name and a V_ name with
    /// the same stem are distinct properties, so VI_COMM_OFF_1VV and V_COMM_OFF_1VV hold
    /// independent values.
    /// </summary>
    public string VI_START_MATRIX_OSC { get; set; }

    /// <summary>
    /// CIRCUITRY_READY appears three times in this run: with _ABT, with _FABT and unsuffixed
    /// further down. Each is its own property.
    /// </summary>
    public string VI_CIRCUITRY_READY_ABT { get; set; }

    /// <summary>
    /// The OFF_ABT and ON_ABT names run from 1VV to 6VV. ON_ABT then adds SV, SV_1BS and SV_2BS,
    /// which put SV before BS, unlike the 1SV form used in the V_ run.
    /// </summary>
    public string VI_OFF_ABT_1VV { get; set; }

    public string VI_OFF_ABT_2VV { get; set; }

    public string VI_OFF_ABT_3VV { get; set; }

    public string VI_OFF_ABT_4VV { get; set; }

    public string VI_OFF_ABT_5VV { get; set; }

    public string VI_OFF_ABT_6VV { get; set; }

    public string VI_ON_ABT_1VV { get; set; }

    public string VI_ON_ABT_2VV { get; set; }

    public string VI_ON_ABT_3VV { get; set; }

    public string VI_ON_ABT_4VV { get; set; }

    public string VI_ON_ABT_5VV { get; set; }

    public string VI_ON_ABT_6VV { get; set; }

    public string VI_ON_ABT_SV { get; set; }

    public string VI_ON_ABT_SV_1BS { get; set; }

    public string VI_ON_ABT_SV_2BS { get; set; }

    /// <summary>
    /// The FABT block repeats the ABT block's names with FABT in place of ABT, for example
    /// VI_ON_ABT_SV_2BS and VI_ON_FABT_SV_2BS. It also has fifteen properties.
    /// </summary>
    public string VI_CIRCUITRY_READY_FABT { get; set; }

    public string VI_OFF_FABT_1VV { get; set; }

    public string VI_OFF_FABT_2VV { get; set; }

    public string VI_OFF_FABT_3VV { get; set; }

    public string VI_OFF_FABT_4VV { get; set; }

    public string VI_OFF_FABT_5VV { get; set; }

    public string VI_OFF_FABT_6VV { get; set; }

    public string VI_ON_FABT_1VV { get; set; }

    public string VI_ON_FABT_2VV { get; set; }

    public string VI_ON_FABT_3VV { get; set; }

    public string VI_ON_FABT_4VV { get; set; }

    public string VI_ON_FABT_5VV { get; set; }

    public string VI_ON_FABT_6VV { get; set; }

    public string VI_ON_FABT_SV { get; set; }

    public string VI_ON_FABT_SV_1BS { get; set; }

    public string VI_ON_FABT_SV_2BS { get; set; }

    /// <summary>
    /// PROHIBITION_RNM is a single unsuffixed name here, whereas the V_ run splits it per 1BS to
    /// 3BS.
    /// </summary>
    public string VI_PROHIBITION_RNM { get; set; }

    public string VI_ON_RNM_1VV { get; set; }

    public string VI_ON_RNM_2VV { get; set; }

    public string VI_ON_RNM_3VV { get; set; }

    public string VI_ON_RNM_4VV { get; set; }

    public string VI_ON_RNM_5VV { get; set; }

    public string VI_ON_RNM_6VV { get; set; }

    public string VI_OFF_RNM_2VV { get; set; }

    public string VI_OFF_RNM_3VV { get; set; }

    public string VI_OFF_RNM_4VV { get; set; }

    public string VI_OFF_RNM_5VV { get; set; }

    public string VI_OFF_RNM_6VV { get; set; }

    public string VI_OFF_RNM_SV { get; set; }

    public string VI_OFF_RNM_SV_1BS { get; set; }

    public string VI_OFF_RNM_SV_2BS { get; set; }

    /// <summary>
    /// MBT names put BS before SV, as in VI_ON_MBT_1BS_SV, while the ABT and FABT names put SV
    /// first. A lookup by name has to use the exact order.
    /// </summary>
    public string VI_ON_MBT_1VV { get; set; }

    public string VI_ON_MBT_2VV { get; set; }

    public string VI_ON_MBT_3VV { get; set; }

    public string VI_ON_MBT_4VV { get; set; }

    public string VI_ON_MBT_1BS_SV { get; set; }

    public string VI_ON_MBT_2BS_SV { get; set; }

    public string VI_OFF_MBT_1VV { get; set; }

    public string VI_OFF_MBT_2VV { get; set; }

    public string VI_OFF_MBT_3VV { get; set; }

    public string VI_OFF_MBT_4VV { get; set; }

    public string VI_OFF_MBT_5VV { get; set; }

    public string VI_OFF_MBT_6VV { get; set; }

    /// <summary>
    /// The 50BF names cover 1VV to 4VV and SV, five each for FABT and ABT. The digits are part of
    /// the identifier, and this part never treats them as a number.
    /// </summary>
    public string VI_OFF_50BF_FABT_1VV { get; set; }

    public string VI_OFF_50BF_FABT_2VV { get; set; }

    public string VI_OFF_50BF_FABT_3VV { get; set; }

    public string VI_OFF_50BF_FABT_4VV { get; set; }

    public string VI_OFF_50BF_FABT_SV { get; set; }

    public string VI_OFF_50BF_ABT_1VV { get; set; }

    public string VI_OFF_50BF_ABT_2VV { get; set; }

    public string VI_OFF_50BF_ABT_3VV { get; set; }

    public string VI_OFF_50BF_ABT_4VV { get; set; }

    public string VI_OFF_50BF_ABT_SV { get; set; }

    /// <summary>
    /// The ASC names here are numbered 1VV to 4VV plus SV. Letter-suffixed A, B, C and VV forms of
    /// ON_ASC and OFF_ASC appear further down as separate properties.
    /// </summary>
    public string VI_ON_ASC_1VV { get; set; }

    public string VI_ON_ASC_2VV { get; set; }

    public string VI_ON_ASC_3VV { get; set; }

    public string VI_ON_ASC_4VV { get; set; }

    public string VI_ON_ASC_SV { get; set; }

    public string VI_OFF_ASC_1VV { get; set; }

    public string VI_OFF_ASC_2VV { get; set; }

    public string VI_OFF_ASC_3VV { get; set; }

    public string VI_OFF_ASC_4VV { get; set; }

    public string VI_OFF_ASC_SV { get; set; }

    /// <summary>
    /// This run opens with the unsuffixed VI_COMM_OFF, continues with the nine suffixes from the V_
    /// run, and ends with VI_COMM_OFF_SV_BP: eleven names in all.
    /// </summary>
    public string VI_COMM_OFF { get; set; }

    public string VI_COMM_OFF_1VV { get; set; }

    public string VI_COMM_OFF_2VV { get; set; }

    public string VI_COMM_OFF_3VV { get; set; }

    public string VI_COMM_OFF_4VV { get; set; }

    public string VI_COMM_OFF_5VV { get; set; }

    public string VI_COMM_OFF_6VV { get; set; }

    public string VI_COMM_OFF_SV { get; set; }

    public string VI_COMM_OFF_1SV { get; set; }

    public string VI_COMM_OFF_2SV { get; set; }

    public string VI_COMM_OFF_SV_BP { get; set; }

    /// <summary>
    /// CB_CONTR_CLOSED and CB_CONTR_OPENED follow the same eleven-name layout as VI_COMM_OFF: an
    /// unsuffixed name, nine suffixes, then SV_BP.
    /// </summary>
    public string VI_CB_CONTR_CLOSED { get; set; }

    public string VI_CB_CONTR_CLOSED_1VV { get; set; }

    public string VI_CB_CONTR_CLOSED_2VV { get; set; }

    public string VI_CB_CONTR_CLOSED_3VV { get; set; }

    public string VI_CB_CONTR_CLOSED_4VV { get; set; }

    public string VI_CB_CONTR_CLOSED_5VV { get; set; }

    public string VI_CB_CONTR_CLOSED_6VV { get; set; }

    public string VI_CB_CONTR_CLOSED_SV { get; set; }

    public string VI_CB_CONTR_CLOSED_1SV { get; set; }

    public string VI_CB_CONTR_CLOSED_2SV { get; set; }

    public string VI_CB_CONTR_CLOSED_SV_BP { get; set; }

    public string VI_CB_CONTR_OPENED { get; set; }

    public string VI_CB_CONTR_OPENED_1VV { get; set; }

    public string VI_CB_CONTR_OPENED_2VV { get; set; }

    public string VI_CB_CONTR_OPENED_3VV { get; set; }

    public string VI_CB_CONTR_OPENED_4VV { get; set; }

    public string VI_CB_CONTR_OPENED_5VV { get; set; }

    public string VI_CB_CONTR_OPENED_6VV { get; set; }

    public string VI_CB_CONTR_OPENED_SV { get; set; }

    public string VI_CB_CONTR_OPENED_1SV { get; set; }

    public string VI_CB_CONTR_OPENED_2SV { get; set; }

    public string VI_CB_CONTR_OPENED_SV_BP { get; set; }

    /// <summary>
    /// VI_ON and VI_OFF have the nine suffixes plus SV_BP, ten properties each, but no unsuffixed
    /// form.
    /// </summary>
    public string VI_ON_1VV { get; set; }

    public string VI_ON_2VV { get; set; }

    public string VI_ON_3VV { get; set; }

    public string VI_ON_4VV { get; set; }

    public string VI_ON_5VV { get; set; }

    public string VI_ON_6VV { get; set; }

    public string VI_ON_SV { get; set; }

    public string VI_ON_1SV { get; set; }

    public string VI_ON_2SV { get; set; }

    public string VI_ON_SV_BP { get; set; }

    public string VI_OFF_1VV { get; set; }

    public string VI_OFF_2VV { get; set; }

    public string VI_OFF_3VV { get; set; }

    public string VI_OFF_4VV { get; set; }

    public string VI_OFF_5VV { get; set; }

    public string VI_OFF_6VV { get; set; }

    public string VI_OFF_SV { get; set; }

    public string VI_OFF_1SV { get; set; }

    public string VI_OFF_2SV { get; set; }

    public string VI_OFF_SV_BP { get; set; }

    public string VI_CIRCUITRY_READY { get; set; }

    /// <summary>
    /// The BLOCK_U2 names combine unnumbered BS and VV forms with forms numbered 1 to 3 for both:
    /// eight properties.
    /// </summary>
    public string VI_BLOCK_U2_BS { get; set; }

    public string VI_BLOCK_U2_VV { get; set; }

    public string VI_BLOCK_U2_1BS { get; set; }

    public string VI_BLOCK_U2_2BS { get; set; }

    public string VI_BLOCK_U2_3BS { get; set; }

    public string VI_BLOCK_U2_1VV { get; set; }

    public string VI_BLOCK_U2_2VV { get; set; }

    public string VI_BLOCK_U2_3VV { get; set; }

    /// <summary>
    /// MRNM uses the BS-then-SV order, as in VI_OFF_MRNM_2BS_SV, which matches the MBT names rather
    /// than ABT.
    /// </summary>
    public string VI_ON_MRNM_1VV { get; set; }

    public string VI_ON_MRNM_2VV { get; set; }

    public string VI_ON_MRNM_3VV { get; set; }

    public string VI_ON_MRNM_4VV { get; set; }

    public string VI_ON_MRNM_5VV { get; set; }

    public string VI_ON_MRNM_6VV { get; set; }

    public string VI_OFF_MRNM_1VV { get; set; }

    public string VI_OFF_MRNM_2VV { get; set; }

    public string VI_OFF_MRNM_3VV { get; set; }

    public string VI_OFF_MRNM_4VV { get; set; }

    public string VI_OFF_MRNM_5VV { get; set; }

    public string VI_OFF_MRNM_6VV { get; set; }

    public string VI_OFF_MRNM_1BS_SV { get; set; }

    public string VI_OFF_MRNM_2BS_SV { get; set; }

    /// <summary>
    /// These two FABT SV_BP names sit apart from the FABT block above, so a search for every FABT
    /// name has to cover both places.
    /// </summary>
    public string VI_ON_FABT_SV_BP { get; set; }

    public string VI_OFF_FABT_SV_BP { get; set; }

    /// <summary>
    /// The up, down and unsuffixed OLTC block names are three properties, distinct from V_OLTC_UP
    /// and V_OLTC_DOWN in the V_ run.
    /// </summary>
    public string VI_BLOCK_OLTC_UP { get; set; }

    public string VI_BLOCK_OLTC_DOWN { get; set; }

    public string VI_BLOCK_OLTC { get; set; }

    /// <summary>
    /// The letter forms A, B and C plus VV exist for OFF_ASC and ON_ASC, four each, alongside the
    /// numbered ASC names above.
    /// </summary>
    public string VI_OFF_ASC_A { get; set; }

    public string VI_OFF_ASC_B { get; set; }

    public string VI_OFF_ASC_C { get; set; }

    public string VI_OFF_ASC_VV { get; set; }

    public string VI_ON_ASC_A { get; set; }

    public string VI_ON_ASC_B { get; set; }

    public string VI_ON_ASC_C { get; set; }

    public string VI_ON_ASC_VV { get; set; }

    /// <summary>
    /// CB_CONTR_CLOSED, CB_CONTR_OPENED and COMM_OFF also get A, B and C forms, nine properties,
    /// separate from their numbered forms.
    /// </summary>
    public string VI_CB_CONTR_CLOSED_A { get; set; }

    public string VI_CB_CONTR_CLOSED_B { get; set; }

    public string VI_CB_CONTR_CLOSED_C { get; set; }

    public string VI_CB_CONTR_OPENED_A { get; set; }

    public string VI_CB_CONTR_OPENED_B { get; set; }

    public string VI_CB_CONTR_OPENED_C { get; set; }

    public string VI_COMM_OFF_A { get; set; }

    public string VI_COMM_OFF_B { get; set; }

    public string VI_COMM_OFF_C { get; set; }

    /// <summary>
    /// These are the FAIL_WORK names for ABT and FABT, for 1BS to 3BS. VI_FAIL_WORK_FABT_1BS and
    /// V_FAIL_WORK_FABT_1BS are distinct properties.
    /// </summary>
    public string VI_FAIL_WORK_ABT_1BS { get; set; }

    public string VI_FAIL_WORK_ABT_2BS { get; set; }

    public string VI_FAIL_WORK_ABT_3BS { get; set; }

    public string VI_FAIL_WORK_FABT_1BS { get; set; }

    public string VI_FAIL_WORK_FABT_2BS { get; set; }

    public string VI_FAIL_WORK_FABT_3BS { get; set; }

    public string VI_BLOCK_PERIOD { get; set; }

    /// <summary>
    /// The B1, B2 and B3 suffixes are a different numbering from the 1BS style. Nothing here
    /// converts between the two, so references must match the suffix exactly.
    /// </summary>
    public string VI_CB_SELECT_CLVT_B1 { get; set; }

    public string VI_CB_SELECT_CLVT_B2 { get; set; }

    public string VI_STANDARD_SCHEME { get; set; }

    public string VI_OPERATION_SCHEME_ABT_B1 { get; set; }

    public string VI_OPERATION_SCHEME_ABT_B2 { get; set; }

    public string VI_OPERATION_SCHEME_ABT_B3 { get; set; }

    public string VI_CB_POWER_ON_B1 { get; set; }

    public string VI_CB_POWER_ON_B2 { get; set; }

    /// <summary>
    /// The SV_BP forms of the MBT names keep the BS-then-SV order and append _BP, as in
    /// VI_ON_MBT_1BS_SV_BP.
    /// </summary>
    public string VI_ON_MBT_1BS_SV_BP { get; set; }

    public string VI_ON_MBT_2BS_SV_BP { get; set; }

    public string VI_OFF_MBT_1BS_SV_BP { get; set; }

    public string VI_OFF_MBT_2BS_SV_BP { get; set; }

    /// <summary>
    /// BLOCK_SWITCHES follows the VI_ON layout: the nine suffixes plus SV_BP, ten properties.
    /// </summary>
    public string VI_BLOCK_SWITCHES_1VV { get; set; }

    public string VI_BLOCK_SWITCHES_2VV { get; set; }

    public string VI_BLOCK_SWITCHES_3VV { get; set; }

    public string VI_BLOCK_SWITCHES_4VV { get; set; }

    public string VI_BLOCK_SWITCHES_5VV { get; set; }

    public string VI_BLOCK_SWITCHES_6VV { get; set; }

    public string VI_BLOCK_SWITCHES_SV { get; set; }

    public string VI_BLOCK_SWITCHES_1SV { get; set; }

    public string VI_BLOCK_SWITCHES_2SV { get; set; }

    public string VI_BLOCK_SWITCHES_SV_BP { get; set; }

    /// <summary>
    /// BUS_CONTR_CLOSED, BUS_CONTR_OPENED, VV_READY and VT_FAULT each have a B1 and a B2 form:
    /// eight properties.
    /// </summary>
    public string VI_BUS_CONTR_CLOSED_B1 { get; set; }

    public string VI_BUS_CONTR_CLOSED_B2 { get; set; }

    public string VI_BUS_CONTR_OPENED_B1 { get; set; }

    public string VI_BUS_CONTR_OPENED_B2 { get; set; }

    public string VI_VV_READY_B1 { get; set; }

    public string VI_VV_READY_B2 { get; set; }

    public string VI_VT_FAULT_B1 { get; set; }

    public string VI_VT_FAULT_B2 { get; set; }

    /// <summary>
    /// The last VI_ names are the standalone RPA_BLOCK and 1BS/2BS pairs for MBT and MRNM.
    /// </summary>
    public string VI_RPA_BLOCK { get; set; }

    public string VI_MBT_1BS { get; set; }

    public string VI_MBT_2BS { get; set; }

    public string VI_MRNM_1BS { get; set; }

    public string VI_MRNM_2BS { get; set; }

    /// <summary>
    /// The third run begins here, with unprefixed names ending in Text. These read and write like
    /// the rest, and any that is never assigned reads as null.
    /// </summary>
    public string InvalidValueText { get; set; }
    public string ValidRangeText { get; set; }
    public string EnumTimeForValidText { get; set; }
    public string TriggerZoneText { get; set; }
    public string TriggerDiText { get; set; }
    public string ReturnDiText { get; set; }
    public string PulseTimeText { get; set; }
    public string ModeRecordText { get; set; }
    /// <summary>
    /// There are three sibling properties for the Comtrade mode names. This part has no
    /// enum-to-text mapping, so a caller must pick the right property itself.
    /// </summary>
    public string ComtradeModeAdaptiveText { get; set; }
    public string ComtradeModeLimitedText { get; set; }
    public string ComtradeModeUnlimitedText { get; set; }
    public string NameLongText { get; set; }
    public string ThresholdUpperUText { get; set; }
    public string ThresholdLowerUText { get; set; }
    public string LeadTimeText { get; set; }
    public string AvailabilityCheckUText { get; set; }
    public string OperationModeText { get; set; }
    /// <summary>
    /// OperationModeOption0Text to OperationModeOption4Text cover indexes 0 through 4. The caller
    /// must turn an index into a property, for example 3 into OperationModeOption3Text.
    /// </summary>
    public string OperationModeOption0Text { get; set; }
    public string OperationModeOption1Text { get; set; }
    public string OperationModeOption2Text { get; set; }
    public string OperationModeOption3Text { get; set; }
    public string OperationModeOption4Text { get; set; }
    public string ProtectionText { get; set; }
    public string ActivationCyclesText { get; set; }
    public string CycleText { get; set; }
    public string CyclesText { get; set; }
    /// <summary>
    /// StatusCycleOption0Text to StatusCycleOption2Text give three numbered options, and
    /// FaultLocatorStatus0Text and FaultLocatorStatus1Text below give two more. Both series start
    /// at 0.
    /// </summary>
    public string StatusCycleOption0Text { get; set; }
    public string StatusCycleOption1Text { get; set; }
    public string StatusCycleOption2Text { get; set; }
    public string FaultLocatorStatus0Text { get; set; }
    public string FaultLocatorStatus1Text { get; set; }
    public string WaitingTimeText { get; set; }
    public string LockTimeDelayText { get; set; }
    public string NoCurrentText { get; set; }
    public string DuplicateErrorText { get; set; }
    public string SensorTypeErrorText { get; set; }
    public string NeedAssignAnalogInputText { get; set; }
    public string NeedAssignLogicInputText { get; set; }
    public string InvalidSensorTypeText { get; set; }
    public string ResistivityText { get; set; }
    public string SpecificInductiveResistaanceText { get; set; }
    public string PowerLineLengthText { get; set; }
    /// <summary>
    /// From here to CAShortText, every code has a LongText and a ShortText property, such as
    /// P48_51LRLongText and P48_51LRShortText. Each half is set on its own, and nothing in this
    /// part keeps a pair in step.
    /// </summary>
    public string P50LongText { get; set; }
    public string P50ShortText { get; set; }
    public string P50NLongText { get; set; }
    public string P50NShortText { get; set; }
    public string P50BFLongText { get; set; }
    public string P50BFShortText { get; set; }
    public string P46LongText { get; set; }
    public string P46ShortText { get; set; }
    public string P67LongText { get; set; }
    public string P67ShortText { get; set; }
    public string P67NLongText { get; set; }
    public string P67NShortText { get; set; }
    public string P32PLongText { get; set; }
    public string P32PShortText { get; set; }
    public string P32QLongText { get; set; }
    public string P32QShortText { get; set; }
    public string P37LongText { get; set; }
    public string P37ShortText { get; set; }
    public string P48_51LRLongText { get; set; }
    public string P48_51LRShortText { get; set; }
    public string P40LongText { get; set; }
    public string P40ShortText { get; set; }
    public string P21LongText { get; set; }
    public string P21ShortText { get; set; }
    public string P27RLongText { get; set; }
    public string P27RShortText { get; set; }
    public string P27LongText { get; set; }
    public string P27ShortText { get; set; }
    public string P59LongText { get; set; }
    public string P59ShortText { get; set; }
    public string P59NLongText { get; set; }
    public string P59NShortText { get; set; }
    public string P47LongText { get; set; }
    public string P47ShortText { get; set; }
    public string P81HLongText { get; set; }
    public string P81HShortText { get; set; }
    public string P81LLongText { get; set; }
    public string P81LShortText { get; set; }
    public string P79LongText { get; set; }
    public string P79ShortText { get; set; }
    public string P25LongText { get; set; }
    public string P25ShortText { get; set; }
    public string P49LongText { get; set; }
    public string P49ShortText { get; set; }
    public string P87TLongText { get; set; }
    public string P87TShortText { get; set; }
    public string P87MLongText { get; set; }
    public string P87MShortText { get; set; }
    public string P21FLLongText { get; set; }
    public string P21FLShortText { get; set; }
    public string P66LongText { get; set; }
    public string P66ShortText { get; set; }
    /// <summary>
    /// PPDR and PPDRS are separate codes whose two Long names come before both Short names, so
    /// these two pairs are interleaved rather than adjacent.
    /// </summary>
    public string PPDRLongText { get; set; }
    public string PPDRSLongText { get; set; }
    public string PPDRShortText { get; set; }
    public string PPDRSShortText { get; set; }
    public string PSCBFLongText { get; set; }
    public string PSCBFShortText { get; set; }
    public string CALongText { get; set; }
    public string CAShortText { get; set; }
    public string UploadToTerminalButtonText { get; set; }
    public string MessageNotEditControlText { get; set; }
    /// <summary>
    /// The five TisName properties break the Text-suffix pattern. Code that collects text
    /// properties by a name ending in Text would pass over them.
    /// </summary>
    public string TisNameStartByLE { get; set; }
    public string TisNameBlockByLE { get; set; }
    public string TisNameBlockByVTS { get; set; }
    public string TisNameGlobalBlock { get; set; }
    public string TisNamePdr { get; set; }
}
