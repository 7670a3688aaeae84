/*
 * Holds, as static read-only members only, one configuration version value, well over a thousand
 * fixed strings under table-name, column-name and parameter-type prefixes, and several collections
 * built from those strings. There is no instance state and no method: everything is set once
 * during type initialization, where C# runs field initializers in the order they are written. The
 * collections near the end copy values from the string fields above them, and
 * TAG_PARAMETER_FLAGS_TABLE_LIST is computed from TAG_PARAMETER_TABLE_LIST, so each must stay
 * below what it reads. An exception from any initializer surfaces as TypeInitializationException
 * on every later use of the class.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    public partial class DataSetConfigurationHolderForTagParameter : IDataSetConfigurationHolder
    {
        /// <summary>
        /// One DataSetConfigurationVersion object is built from the arguments 1, 7 and 0 during
        /// type initialization, and every reader gets that same object. The field can be assigned
        /// only by this initializer or by a static constructor of this class, so changing the
        /// current version means editing these three literals. readonly fixes which object the
        /// field points at; it says nothing about whether that object can change.
        /// </summary>
        public static readonly DataSetConfigurationVersion CurrentDataSetConfigurationVersion = new DataSetConfigurationVersion(1, 7, 0);

        // FBP Table Name
        public static readonly string TABLE_NAME_FILEINDEX = "ENG_FBP_FILEINDEX";
        /// <summary>
        /// These names are static readonly strings rather than const, so they are read at run time.
        /// Assemblies that reference them see an edited value once only this assembly is rebuilt,
        /// but none of them can be a plain switch case label or an attribute argument, because both
        /// need compile-time constants. Here the text after TABLE_NAME_ matches the stored string.
        /// TABLE_NAME_FILEINDEX above does not: its value carries an extra ENG_FBP_ prefix.
        /// </summary>
        public static readonly string TABLE_NAME_ENG_FBP_CMN01 = "ENG_FBP_CMN01";
        public static readonly string TABLE_NAME_ENG_FBP_CMN02 = "ENG_FBP_CMN02";
        /// <summary>
        /// The four REGBLK tables are declared in sequence and appear in the same order, directly
        /// after ENG_FBP_CMN02, in both ordered table lists below. In TAG_PARAMETER_TABLE_LIST they
        /// occupy indices 2 to 5 (CMN01 is 0 and CMN02 is 1), and they take the same indices in
        /// TAG_PARAMETER_TOKUCHU_TABLE_LIST.
        /// </summary>
        public static readonly string TABLE_NAME_ENG_FBP_REGBLK01 = "ENG_FBP_REGBLK01";
        public static readonly string TABLE_NAME_ENG_FBP_REGBLK02 = "ENG_FBP_REGBLK02";
        public static readonly string TABLE_NAME_ENG_FBP_REGBLK03 = "ENG_FBP_REGBLK03";
        public static readonly string TABLE_NAME_ENG_FBP_REGBLK04 = "ENG_FBP_REGBLK04";
        /// <summary>
        /// ENG_FBP_SEQ sits at index 6 in both ordered table lists.
        /// TAG_PARAMETER_TOKUCHU_TABLE_LIST then inserts ENG_FBP_GENERICTAG, so from
        /// ENG_FBP_GP_CALC onward the two lists are offset by one: GP_CALC is index 7 in
        /// TAG_PARAMETER_TABLE_LIST and 8 in the other. An index found in one list must not be used
        /// in the other.
        /// </summary>
        public static readonly string TABLE_NAME_ENG_FBP_SEQ = "ENG_FBP_SEQ";
        /// <summary>
        /// ENG_FBP_GENERICTAG is left out of TAG_PARAMETER_TABLE_LIST. It is listed in
        /// TAG_PARAMETER_TOKUCHU_TABLE_LIST and in TAG_PARAMETER_GENERIC_NAME_READ_TABLE_LIST.
        /// TAG_PARAMETER_FLAGS_TABLE_LIST is derived from the first list only, so no
        /// ENG_FBP_GENERICTAG_FLAGS name is produced for it.
        /// </summary>
        public static readonly string TABLE_NAME_ENG_FBP_GENERICTAG = "ENG_FBP_GENERICTAG";
        public static readonly string TABLE_NAME_ENG_FBP_GP_CALC = "ENG_FBP_GP_CALC";
        public static readonly string TABLE_NAME_ENG_FBP_SWITCH = "ENG_FBP_SWITCH";
        public static readonly string TABLE_NAME_ENG_FBP_SEQELE01 = "ENG_FBP_SEQELE01";
        public static readonly string TABLE_NAME_ENG_FBP_SEQELE02 = "ENG_FBP_SEQELE02";
        public static readonly string TABLE_NAME_ENG_FBP_FPBLK = "ENG_FBP_FPBLK";
        public static readonly string TABLE_NAME_ENG_FBP_LOGIC_OPE = "ENG_FBP_LOGIC_OPE";
        public static readonly string TABLE_NAME_ENG_FBP_UNIT_OPE = "ENG_FBP_UNIT_OPE";
        public static readonly string TABLE_NAME_ENG_FBP_UNIT_INST = "ENG_FBP_UNIT_INST";
        public static readonly string TABLE_NAME_ENG_FBP_OFFSITE = "ENG_FBP_OFFSITE";
        /// <summary>
        /// ENG_FBP_USRCSTM is the last ENG_FBP_ entry of TAG_PARAMETER_TABLE_LIST, at index 16, and
        /// the six tables declared under the next heading follow at 17 to 22. In
        /// TAG_PARAMETER_TOKUCHU_TABLE_LIST it sits at 17, and ENG_FBP_TOKUCHU and
        /// REF_FBP_MODULE_MASTERED come before those six.
        /// </summary>
        public static readonly string TABLE_NAME_ENG_FBP_USRCSTM = "ENG_FBP_USRCSTM";
        /// <summary>
        /// Of the two ordered lists, ENG_FBP_TOKUCHU appears only in
        /// TAG_PARAMETER_TOKUCHU_TABLE_LIST, right after ENG_FBP_USRCSTM. No _FLAGS name is derived
        /// for it.
        /// </summary>
        public static readonly string TABLE_NAME_ENG_FBP_TOKUCHU = "ENG_FBP_TOKUCHU";
        /// <summary>
        /// This is the only table name here that starts with REF_ instead of ENG_, so a filter such
        /// as StartsWith("ENG_") skips it. Like ENG_FBP_TOKUCHU, it belongs only to
        /// TAG_PARAMETER_TOKUCHU_TABLE_LIST and yields no _FLAGS name.
        /// </summary>
        public static readonly string TABLE_NAME_REF_FBP_MODULE_MASTERED = "REF_FBP_MODULE_MASTERED";

        // HIS Table Name
        public static readonly string TABLE_NAME_ENG_SW_GS = "ENG_SW_GS";
        /// <summary>
        /// TAG_PARAMETER_TAGTYPE2_TABLE_MAP reaches this table through the key "SW" and reaches
        /// ENG_SW_GS through the key "GS". The two-letter keys are therefore not taken from the
        /// table-name text and cannot be computed from it, so lookups have to go through the map.
        /// </summary>
        public static readonly string TABLE_NAME_ENG_SW_CS = "ENG_SW_CS";
        public static readonly string TABLE_NAME_ENG_MSG_ANNUNCIATOR = "ENG_MSG_ANNUNCIATOR";
        public static readonly string TABLE_NAME_ENG_MSG_SIGNAL = "ENG_MSG_SIGNAL";
        /// <summary>
        /// The stored string is ENG_MSG_OPEGUIDE, with an E after OP that the field name does not
        /// have. Text searches for this table must use the value. This value is also what the two
        /// lists, the reference set and the "OG" map entry below carry.
        /// </summary>
        public static readonly string TABLE_NAME_ENG_MSG_OPGUIDE = "ENG_MSG_OPEGUIDE";
        public static readonly string TABLE_NAME_ENG_MSG_PRINT = "ENG_MSG_PRINT";

        // COLUMN Name
        public static readonly string TAGP_CLM_FILE_ID = "FILE_ID";
        /// <summary>
        /// These first seven column names are whole words joined by underscores, with no trailing
        /// numeric part, unlike most names that follow. Each value repeats the field name minus
        /// TAGP_CLM_. That pattern holds for most fields here but not for all of them, so a value
        /// should not be rebuilt from its field name.
        /// </summary>
        public static readonly string TAGP_CLM_REPOSITORY_RELATIVE_PATH = "REPOSITORY_RELATIVE_PATH";
        public static readonly string TAGP_CLM_CHANGE_SET_ID = "CHANGE_SET_ID";
        public static readonly string TAGP_CLM_SYSTEM_TAG_ID = "SYSTEM_TAG_ID";
        public static readonly string TAGP_CLM_FUNCTION_BLOCK_ID = "FUNCTION_BLOCK_ID";
        public static readonly string TAGP_CLM_CHX_TAG_TYPE = "CHX_TAG_TYPE";
        public static readonly string TAGP_CLM_MODULE_ID = "MODULE_ID";
        /// <summary>
        /// From here on, most column names are a four-character code, an underscore and a number
        /// such as 4 or 5. Each field is an independent literal that nothing composes from parts. A
        /// code that has both a _4 and a _5 field therefore needs both fields edited by hand if the
        /// code text changes.
        /// </summary>
        public static readonly string TAGP_CLM_CHKN_4 = "CHKN_4";
        public static readonly string TAGP_CLM_RCHK_4 = "RCHK_4";
        public static readonly string TAGP_CLM_ETAG_4 = "ETAG_4";
        public static readonly string TAGP_CLM_RTAG_4 = "RTAG_4";
        /// <summary>
        /// An alias holding the same string as TAGP_CLM_RTAG_4, which is "RTAG_4". The value is
        /// copied when this initializer runs. That works only because TAGP_CLM_RTAG_4 is declared
        /// on the line above: initializers run in written order, so if this line moved above that
        /// one it would copy the default null instead. Editing the RTAG_4 literal changes both
        /// names.
        /// </summary>
        public static readonly string IO_TAG_NAME_COLUMN_NAME = TAGP_CLM_RTAG_4;
        public static readonly string TAGP_CLM_EINS_4 = "EINS_4";
        public static readonly string TAGP_CLM_ETCM_4 = "ETCM_4";
        public static readonly string TAGP_CLM_ELIM_4 = "ELIM_4";
        public static readonly string TAGP_CLM_ESCA_4 = "ESCA_4";
        public static readonly string TAGP_CLM_SCCP_4 = "SCCP_4";
        public static readonly string TAGP_CLM_SCCP_5 = "SCCP_5";
        public static readonly string TAGP_CLM_OCMK_4 = "OCMK_4";
        public static readonly string TAGP_CLM_LBL4_4 = "LBL4_4";
        public static readonly string TAGP_CLM_LBNO_4 = "LBNO_4";
        public static readonly string TAGP_CLM_TMNC_4 = "TMNC_4";
        public static readonly string TAGP_CLM_EINP_4 = "EINP_4";
        /// <summary>
        /// The value holds an exclamation mark, "SQC!_4", which the field name spells as I. The
        /// same string is declared again below as TAGP_CLM_SQC__4, with a double underscore, so
        /// either field leads to the same column name. A Dictionary filled with Add over both
        /// fields would throw ArgumentException on the second one.
        /// </summary>
        public static readonly string TAGP_CLM_SQCI_4 = "SQC!_4";
        public static readonly string TAGP_CLM_PIRI_4 = "PIR!_4";
        public static readonly string TAGP_CLM_PIRI_5 = "PIR!_5";
        /// <summary>
        /// SSI! comes in four numbered forms, 4 through 7. Each is declared again below under the
        /// double-underscore names TAGP_CLM_SSI__4 to TAGP_CLM_SSI__7 with identical values.
        /// </summary>
        public static readonly string TAGP_CLM_SSII_4 = "SSI!_4";
        public static readonly string TAGP_CLM_SSII_5 = "SSI!_5";
        public static readonly string TAGP_CLM_SSII_6 = "SSI!_6";
        public static readonly string TAGP_CLM_SSII_7 = "SSI!_7";
        public static readonly string TAGP_CLM_ESUM_4 = "ESUM_4";
        public static readonly string TAGP_CLM_ESUM_5 = "ESUM_5";
        public static readonly string TAGP_CLM_SMET_4 = "SMET_4";
        public static readonly string TAGP_CLM_MTMC_4 = "MTMC_4";
        public static readonly string TAGP_CLM_MTMC_5 = "MTMC_5";
        public static readonly string TAGP_CLM_MTMC_6 = "MTMC_6";
        public static readonly string TAGP_CLM_STAC_4 = "STAC_4";
        /// <summary>
        /// CNCT_0_ names have three underscore-separated parts: the code, 0, and a suffix such as
        /// IN, OUT or SET. Suffixes of this series are spread over several places further down (RBS
        /// and RBV, FB to OSEL, J17 to J32, JMOD to B10, and TMI). A search for every CNCT_0_
        /// column therefore has to cover the whole field list, not just this block.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_IN = "CNCT_0_IN";
        public static readonly string TAGP_CLM_CNCT_0_OUT = "CNCT_0_OUT";
        public static readonly string TAGP_CLM_CNCT_0_SUB = "CNCT_0_SUB";
        public static readonly string TAGP_CLM_CNCT_0_SET = "CNCT_0_SET";
        public static readonly string TAGP_CLM_CNCT_0_RL1 = "CNCT_0_RL1";
        public static readonly string TAGP_CLM_CNCT_0_RL2 = "CNCT_0_RL2";
        public static readonly string TAGP_CLM_CNCT_0_BIN = "CNCT_0_BIN";
        public static readonly string TAGP_CLM_CNCT_0_TIN = "CNCT_0_TIN";
        public static readonly string TAGP_CLM_CNCT_0_TSI = "CNCT_0_TSI";
        public static readonly string TAGP_CLM_CNCT_0_INT = "CNCT_0_INT";
        public static readonly string TAGP_CLM_CNCT_0_SWI = "CNCT_0_SWI";
        /// <summary>
        /// OUT1, OUT2, IN1 and IN2 are declared here, while OUT3 to OUT8 and IN3 to IN8 come much
        /// later. These numeric suffixes are not zero-padded, unlike the J, Q and B series.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_OUT1 = "CNCT_0_OUT1";
        public static readonly string TAGP_CLM_CNCT_0_OUT2 = "CNCT_0_OUT2";
        public static readonly string TAGP_CLM_CNCT_0_IN1 = "CNCT_0_IN1";
        public static readonly string TAGP_CLM_CNCT_0_IN2 = "CNCT_0_IN2";
        /// <summary>
        /// J01 to J16 are zero-padded to two digits, which keeps ordinal string order equal to
        /// numeric order. "CNCT_0_J09" sorts before "CNCT_0_J10" because '0' is less than '1' at
        /// the first differing position, whereas an unpadded "J9" would sort after "J10". J17 to
        /// J32 are declared further down with the same padding.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_J01 = "CNCT_0_J01";
        public static readonly string TAGP_CLM_CNCT_0_J02 = "CNCT_0_J02";
        public static readonly string TAGP_CLM_CNCT_0_J03 = "CNCT_0_J03";
        public static readonly string TAGP_CLM_CNCT_0_J04 = "CNCT_0_J04";
        public static readonly string TAGP_CLM_CNCT_0_J05 = "CNCT_0_J05";
        public static readonly string TAGP_CLM_CNCT_0_J06 = "CNCT_0_J06";
        public static readonly string TAGP_CLM_CNCT_0_J07 = "CNCT_0_J07";
        public static readonly string TAGP_CLM_CNCT_0_J08 = "CNCT_0_J08";
        public static readonly string TAGP_CLM_CNCT_0_J09 = "CNCT_0_J09";
        public static readonly string TAGP_CLM_CNCT_0_J10 = "CNCT_0_J10";
        public static readonly string TAGP_CLM_CNCT_0_J11 = "CNCT_0_J11";
        public static readonly string TAGP_CLM_CNCT_0_J12 = "CNCT_0_J12";
        public static readonly string TAGP_CLM_CNCT_0_J13 = "CNCT_0_J13";
        public static readonly string TAGP_CLM_CNCT_0_J14 = "CNCT_0_J14";
        public static readonly string TAGP_CLM_CNCT_0_J15 = "CNCT_0_J15";
        public static readonly string TAGP_CLM_CNCT_0_J16 = "CNCT_0_J16";
        /// <summary>
        /// Thirty-two consecutive names, Q01 to Q32, with the same two-digit padding and no gaps.
        /// Unlike the J series, the whole Q series is declared in this one block.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_Q01 = "CNCT_0_Q01";
        public static readonly string TAGP_CLM_CNCT_0_Q02 = "CNCT_0_Q02";
        public static readonly string TAGP_CLM_CNCT_0_Q03 = "CNCT_0_Q03";
        public static readonly string TAGP_CLM_CNCT_0_Q04 = "CNCT_0_Q04";
        public static readonly string TAGP_CLM_CNCT_0_Q05 = "CNCT_0_Q05";
        public static readonly string TAGP_CLM_CNCT_0_Q06 = "CNCT_0_Q06";
        public static readonly string TAGP_CLM_CNCT_0_Q07 = "CNCT_0_Q07";
        public static readonly string TAGP_CLM_CNCT_0_Q08 = "CNCT_0_Q08";
        public static readonly string TAGP_CLM_CNCT_0_Q09 = "CNCT_0_Q09";
        public static readonly string TAGP_CLM_CNCT_0_Q10 = "CNCT_0_Q10";
        public static readonly string TAGP_CLM_CNCT_0_Q11 = "CNCT_0_Q11";
        public static readonly string TAGP_CLM_CNCT_0_Q12 = "CNCT_0_Q12";
        public static readonly string TAGP_CLM_CNCT_0_Q13 = "CNCT_0_Q13";
        public static readonly string TAGP_CLM_CNCT_0_Q14 = "CNCT_0_Q14";
        public static readonly string TAGP_CLM_CNCT_0_Q15 = "CNCT_0_Q15";
        public static readonly string TAGP_CLM_CNCT_0_Q16 = "CNCT_0_Q16";
        public static readonly string TAGP_CLM_CNCT_0_Q17 = "CNCT_0_Q17";
        public static readonly string TAGP_CLM_CNCT_0_Q18 = "CNCT_0_Q18";
        public static readonly string TAGP_CLM_CNCT_0_Q19 = "CNCT_0_Q19";
        public static readonly string TAGP_CLM_CNCT_0_Q20 = "CNCT_0_Q20";
        public static readonly string TAGP_CLM_CNCT_0_Q21 = "CNCT_0_Q21";
        public static readonly string TAGP_CLM_CNCT_0_Q22 = "CNCT_0_Q22";
        public static readonly string TAGP_CLM_CNCT_0_Q23 = "CNCT_0_Q23";
        public static readonly string TAGP_CLM_CNCT_0_Q24 = "CNCT_0_Q24";
        public static readonly string TAGP_CLM_CNCT_0_Q25 = "CNCT_0_Q25";
        public static readonly string TAGP_CLM_CNCT_0_Q26 = "CNCT_0_Q26";
        public static readonly string TAGP_CLM_CNCT_0_Q27 = "CNCT_0_Q27";
        public static readonly string TAGP_CLM_CNCT_0_Q28 = "CNCT_0_Q28";
        public static readonly string TAGP_CLM_CNCT_0_Q29 = "CNCT_0_Q29";
        public static readonly string TAGP_CLM_CNCT_0_Q30 = "CNCT_0_Q30";
        public static readonly string TAGP_CLM_CNCT_0_Q31 = "CNCT_0_Q31";
        public static readonly string TAGP_CLM_CNCT_0_Q32 = "CNCT_0_Q32";
        public static readonly string TAGP_CLM_ETIM_4 = "ETIM_4";
        public static readonly string TAGP_CLM_DBLA_4 = "DBLA_4";
        public static readonly string TAGP_CLM_MSBP_4 = "MSBP_4";
        public static readonly string TAGP_CLM_UPPG_4 = "UPPG_4";
        public static readonly string TAGP_CLM_HLPM_4 = "HLPM_4";
        /// <summary>
        /// Some codes carry digits among their four characters: MV01 and MV99 here, and elsewhere
        /// LBL4, Z985, DVT2, SDA1, SDA2, BTA2, DA1D, DA2D, D1AS and D2AS. A pattern that expects
        /// four letters before the first underscore would reject all of these names.
        /// </summary>
        public static readonly string TAGP_CLM_MV01_4 = "MV01_4";
        public static readonly string TAGP_CLM_CASM_4 = "CASM_4";
        public static readonly string TAGP_CLM_TCAS_4 = "TCAS_4";
        public static readonly string TAGP_CLM_CMPM_4 = "CMPM_4";
        public static readonly string TAGP_CLM_SREV_4 = "SREV_4";
        public static readonly string TAGP_CLM_MVSR_4 = "MVSR_4";
        public static readonly string TAGP_CLM_PINS_4 = "PINS_4";
        public static readonly string TAGP_CLM_DVNO_4 = "DVNO_4";
        public static readonly string TAGP_CLM_BCLR_4 = "BCLR_4";
        public static readonly string TAGP_CLM_BCLR_5 = "BCLR_5";
        public static readonly string TAGP_CLM_UPPL_4 = "UPPL_4";
        public static readonly string TAGP_CLM_SWCV_4 = "SWCV_4";
        public static readonly string TAGP_CLM_PHLK_4 = "PHLK_4";
        public static readonly string TAGP_CLM_CAFL_4 = "CAFL_4";
        public static readonly string TAGP_CLM_CACV_4 = "CACV_4";
        public static readonly string TAGP_CLM_CAVP_4 = "CAVP_4";
        public static readonly string TAGP_CLM_ESCL_4 = "ESCL_4";
        public static readonly string TAGP_CLM_ESCL_5 = "ESCL_5";
        public static readonly string TAGP_CLM_EUNT_4 = "EUNT_4";
        public static readonly string TAGP_CLM_ABID_4 = "ABID_4";
        public static readonly string TAGP_CLM_FLTR_4 = "FLTR_4";
        public static readonly string TAGP_CLM_OVPV_4 = "OVPV_4";
        public static readonly string TAGP_CLM_PVRL_4 = "PVRL_4";
        public static readonly string TAGP_CLM_EALA_4 = "EALA_4";
        public static readonly string TAGP_CLM_INOP_4 = "INOP_4";
        public static readonly string TAGP_CLM_HHLL_4 = "HHLL_4";
        public static readonly string TAGP_CLM_INLL_4 = "INLL_4";
        public static readonly string TAGP_CLM_HHLH_4 = "HHLH_4";
        public static readonly string TAGP_CLM_INVC_4 = "INVC_4";
        /// <summary>
        /// IVHS has three numbered forms, 4, 5 and 6, and so do MTMC, DVFH, AORA and RTMC. Code
        /// written around _4/_5 pairs has to allow a third variant for these codes.
        /// </summary>
        public static readonly string TAGP_CLM_IVHS_4 = "IVHS_4";
        public static readonly string TAGP_CLM_IVHS_5 = "IVHS_5";
        public static readonly string TAGP_CLM_IVHS_6 = "IVHS_6";
        public static readonly string TAGP_CLM_DVTN_4 = "DVTN_4";
        public static readonly string TAGP_CLM_DVFH_4 = "DVFH_4";
        public static readonly string TAGP_CLM_DVFH_5 = "DVFH_5";
        public static readonly string TAGP_CLM_DVFH_6 = "DVFH_6";
        public static readonly string TAGP_CLM_ALOP_4 = "ALOP_4";
        public static readonly string TAGP_CLM_HLLT_4 = "HLLT_4";
        public static readonly string TAGP_CLM_HLHT_4 = "HLHT_4";
        public static readonly string TAGP_CLM_ILCN_4 = "ILCN_4";
        public static readonly string TAGP_CLM_ABMK_4 = "ABMK_4";
        public static readonly string TAGP_CLM_CABN_4 = "CABN_4";
        public static readonly string TAGP_CLM_LEAK_4 = "LEAK_4";
        public static readonly string TAGP_CLM_PIDA_4 = "PIDA_4";
        public static readonly string TAGP_CLM_CNTP_4 = "CNTP_4";
        public static readonly string TAGP_CLM_PIDD_4 = "PIDD_4";
        public static readonly string TAGP_CLM_IOCP_4 = "IOCP_4";
        public static readonly string TAGP_CLM_NLGN_4 = "NLGN_4";
        public static readonly string TAGP_CLM_NGGN_4 = "NGGN_4";
        public static readonly string TAGP_CLM_NOCL_4 = "NOCL_4";
        public static readonly string TAGP_CLM_NCHT_4 = "NCHT_4";
        public static readonly string TAGP_CLM_AUTF_4 = "AUTF_4";
        public static readonly string TAGP_CLM_ABTK_4 = "ABTK_4";
        public static readonly string TAGP_CLM_BKUP_4 = "BKUP_4";
        public static readonly string TAGP_CLM_OTRK_4 = "OTRK_4";
        public static readonly string TAGP_CLM_OADR_4 = "OADR_4";
        public static readonly string TAGP_CLM_OUTL_4 = "OUTL_4";
        public static readonly string TAGP_CLM_AOLI_4 = "AOL!_4";
        public static readonly string TAGP_CLM_AOLI_5 = "AOL!_5";
        public static readonly string TAGP_CLM_AOTF_4 = "AOTF_4";
        public static readonly string TAGP_CLM_SSLI_4 = "SSL!_4";
        public static readonly string TAGP_CLM_SSLI_5 = "SSL!_5";
        /// <summary>
        /// OTL! has four forms, 4 to 7, like SSI!. All four are repeated below as TAGP_CLM_OTL__4
        /// to TAGP_CLM_OTL__7.
        /// </summary>
        public static readonly string TAGP_CLM_OTLI_4 = "OTL!_4";
        public static readonly string TAGP_CLM_OTLI_5 = "OTL!_5";
        public static readonly string TAGP_CLM_OTLI_6 = "OTL!_6";
        public static readonly string TAGP_CLM_OTLI_7 = "OTL!_7";
        public static readonly string TAGP_CLM_OVLM_4 = "OVLM_4";
        public static readonly string TAGP_CLM_OVLM_5 = "OVLM_5";
        public static readonly string TAGP_CLM_SUOU_4 = "SUOU_4";
        public static readonly string TAGP_CLM_SUOC_4 = "SUOC_4";
        public static readonly string TAGP_CLM_SOAC_4 = "SOAC_4";
        public static readonly string TAGP_CLM_MV99_4 = "MV99_4";
        public static readonly string TAGP_CLM_CLPO_4 = "CLPO_4";
        public static readonly string TAGP_CLM_AORA_4 = "AORA_4";
        public static readonly string TAGP_CLM_AORA_5 = "AORA_5";
        public static readonly string TAGP_CLM_AORA_6 = "AORA_6";
        public static readonly string TAGP_CLM_CCOU_4 = "CCOU_4";
        public static readonly string TAGP_CLM_TPFX_4 = "TPFX_4";
        public static readonly string TAGP_CLM_OPNN_4 = "OPNN_4";
        public static readonly string TAGP_CLM_FALM_4 = "FALM_4";
        public static readonly string TAGP_CLM_SBEX_4 = "SBEX_4";
        public static readonly string TAGP_CLM_TRSI_4 = "TRS!_4";
        public static readonly string TAGP_CLM_SMMA_4 = "SMMA_4";
        public static readonly string TAGP_CLM_PSST_4 = "PSST_4";
        public static readonly string TAGP_CLM_QSPM_4 = "QSPM_4";
        public static readonly string TAGP_CLM_ISPM_4 = "ISPM_4";
        public static readonly string TAGP_CLM_QSAM_4 = "QSAM_4";
        public static readonly string TAGP_CLM_ISAM_4 = "ISAM_4";
        public static readonly string TAGP_CLM_RSPN_4 = "RSPN_4";
        /// <summary>
        /// Fifteen BTN5 names with two trailing numbers, ordered by the last number first and the
        /// middle number second: _4_1, _5_1, _6_1, then _4_2, and so on up to _6_5. BTN5_m_n sits
        /// at zero-based position (n - 1) * 3 + (m - 4) in the block. For BTN5_6_3 that gives 2 * 3
        /// + 2 = 8, the ninth field.
        /// </summary>
        public static readonly string TAGP_CLM_BTN5_4_1 = "BTN5_4_1";
        public static readonly string TAGP_CLM_BTN5_5_1 = "BTN5_5_1";
        public static readonly string TAGP_CLM_BTN5_6_1 = "BTN5_6_1";
        public static readonly string TAGP_CLM_BTN5_4_2 = "BTN5_4_2";
        public static readonly string TAGP_CLM_BTN5_5_2 = "BTN5_5_2";
        public static readonly string TAGP_CLM_BTN5_6_2 = "BTN5_6_2";
        public static readonly string TAGP_CLM_BTN5_4_3 = "BTN5_4_3";
        public static readonly string TAGP_CLM_BTN5_5_3 = "BTN5_5_3";
        public static readonly string TAGP_CLM_BTN5_6_3 = "BTN5_6_3";
        public static readonly string TAGP_CLM_BTN5_4_4 = "BTN5_4_4";
        public static readonly string TAGP_CLM_BTN5_5_4 = "BTN5_5_4";
        public static readonly string TAGP_CLM_BTN5_6_4 = "BTN5_6_4";
        public static readonly string TAGP_CLM_BTN5_4_5 = "BTN5_4_5";
        public static readonly string TAGP_CLM_BTN5_5_5 = "BTN5_5_5";
        public static readonly string TAGP_CLM_BTN5_6_5 = "BTN5_6_5";
        public static readonly string TAGP_CLM_SQC__4 = "SQC!_4";
        public static readonly string TAGP_CLM_PIR__4 = "PIR!_4";
        public static readonly string TAGP_CLM_PIR__5 = "PIR!_5";
        public static readonly string TAGP_CLM_SSI__4 = "SSI!_4";
        public static readonly string TAGP_CLM_SSI__5 = "SSI!_5";
        public static readonly string TAGP_CLM_SSI__6 = "SSI!_6";
        public static readonly string TAGP_CLM_SSI__7 = "SSI!_7";
        public static readonly string TAGP_CLM_AOL__4 = "AOL!_4";
        public static readonly string TAGP_CLM_AOL__5 = "AOL!_5";
        public static readonly string TAGP_CLM_SSL__4 = "SSL!_4";
        public static readonly string TAGP_CLM_SSL__5 = "SSL!_5";
        public static readonly string TAGP_CLM_OTL__4 = "OTL!_4";
        public static readonly string TAGP_CLM_OTL__5 = "OTL!_5";
        public static readonly string TAGP_CLM_OTL__6 = "OTL!_6";
        public static readonly string TAGP_CLM_OTL__7 = "OTL!_7";
        public static readonly string TAGP_CLM_TRS__4 = "TRS!_4";
        public static readonly string TAGP_CLM_Z985_4 = "Z985_4";
        /// <summary>
        /// RBS and RBV extend the CNCT_0_ series outside its main block. Both suffixes also appear
        /// in the ACNC_0_ series that follows.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_RBS = "CNCT_0_RBS";
        public static readonly string TAGP_CLM_CNCT_0_RBV = "CNCT_0_RBV";
        /// <summary>
        /// The twelve ACNC_0_ names reuse CNCT_0_ suffixes one for one: IN, OUT, SUB, SET, RL1,
        /// RL2, BIN, TIN, TSI, INT, RBS and RBV. CNCT_0_ has many more suffixes, such as SWI, IN1
        /// and J01, that have no ACNC_0_ counterpart. Swapping the prefix therefore does not map
        /// one series onto the other in general.
        /// </summary>
        public static readonly string TAGP_CLM_ACNC_0_IN = "ACNC_0_IN";
        public static readonly string TAGP_CLM_ACNC_0_OUT = "ACNC_0_OUT";
        public static readonly string TAGP_CLM_ACNC_0_SUB = "ACNC_0_SUB";
        public static readonly string TAGP_CLM_ACNC_0_SET = "ACNC_0_SET";
        public static readonly string TAGP_CLM_ACNC_0_RL1 = "ACNC_0_RL1";
        public static readonly string TAGP_CLM_ACNC_0_RL2 = "ACNC_0_RL2";
        public static readonly string TAGP_CLM_ACNC_0_BIN = "ACNC_0_BIN";
        public static readonly string TAGP_CLM_ACNC_0_TIN = "ACNC_0_TIN";
        public static readonly string TAGP_CLM_ACNC_0_TSI = "ACNC_0_TSI";
        public static readonly string TAGP_CLM_ACNC_0_INT = "ACNC_0_INT";
        public static readonly string TAGP_CLM_ACNC_0_RBS = "ACNC_0_RBS";
        public static readonly string TAGP_CLM_ACNC_0_RBV = "ACNC_0_RBV";
        /// <summary>
        /// RCNC_0 ends after the 0, with no third part. Splitting on underscores gives "RCNC_0" two
        /// pieces, "CNCT_0_IN" three and "FPRM_5_SHED_OPT" four, so code that takes a fixed piece
        /// from Split('_') has to allow for each of these shapes.
        /// </summary>
        public static readonly string TAGP_CLM_RCNC_0 = "RCNC_0";
        public static readonly string TAGP_CLM_ALDI_4 = "ALDI_4";
        public static readonly string TAGP_CLM_ALSV_4 = "ALSV_4";
        public static readonly string TAGP_CLM_CNCT_0_FB = "CNCT_0_FB";
        public static readonly string TAGP_CLM_CNCT_0_TT = "CNCT_0_TT";
        public static readonly string TAGP_CLM_CNCT_0_IL = "CNCT_0_IL";
        /// <summary>
        /// OUT3 to OUT8 and IN3 to IN8 continue the OUT1, OUT2, IN1 and IN2 names of the first
        /// CNCT_0_ block, so the full IN and OUT ranges, 1 to 8 each, are split across two places.
        /// Their one-digit suffixes sort ordinally in numeric order only because none of them goes
        /// above 9.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_OUT3 = "CNCT_0_OUT3";
        public static readonly string TAGP_CLM_CNCT_0_OUT4 = "CNCT_0_OUT4";
        public static readonly string TAGP_CLM_CNCT_0_OUT5 = "CNCT_0_OUT5";
        public static readonly string TAGP_CLM_CNCT_0_OUT6 = "CNCT_0_OUT6";
        public static readonly string TAGP_CLM_CNCT_0_OUT7 = "CNCT_0_OUT7";
        public static readonly string TAGP_CLM_CNCT_0_OUT8 = "CNCT_0_OUT8";
        public static readonly string TAGP_CLM_CNCT_0_IN3 = "CNCT_0_IN3";
        public static readonly string TAGP_CLM_CNCT_0_IN4 = "CNCT_0_IN4";
        public static readonly string TAGP_CLM_CNCT_0_IN5 = "CNCT_0_IN5";
        public static readonly string TAGP_CLM_CNCT_0_IN6 = "CNCT_0_IN6";
        public static readonly string TAGP_CLM_CNCT_0_IN7 = "CNCT_0_IN7";
        public static readonly string TAGP_CLM_CNCT_0_IN8 = "CNCT_0_IN8";
        /// <summary>
        /// The S series jumps from S23 to S30: S10 to S23 (fourteen names) and S30 to S33 (four
        /// names), with no S24 to S29 fields. Code that generates these names from a counter has to
        /// skip that gap, or it will produce names that no field here defines.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_S10 = "CNCT_0_S10";
        public static readonly string TAGP_CLM_CNCT_0_S11 = "CNCT_0_S11";
        public static readonly string TAGP_CLM_CNCT_0_S12 = "CNCT_0_S12";
        public static readonly string TAGP_CLM_CNCT_0_S13 = "CNCT_0_S13";
        public static readonly string TAGP_CLM_CNCT_0_S14 = "CNCT_0_S14";
        public static readonly string TAGP_CLM_CNCT_0_S15 = "CNCT_0_S15";
        public static readonly string TAGP_CLM_CNCT_0_S16 = "CNCT_0_S16";
        public static readonly string TAGP_CLM_CNCT_0_S17 = "CNCT_0_S17";
        public static readonly string TAGP_CLM_CNCT_0_S18 = "CNCT_0_S18";
        public static readonly string TAGP_CLM_CNCT_0_S19 = "CNCT_0_S19";
        public static readonly string TAGP_CLM_CNCT_0_S20 = "CNCT_0_S20";
        public static readonly string TAGP_CLM_CNCT_0_S21 = "CNCT_0_S21";
        public static readonly string TAGP_CLM_CNCT_0_S22 = "CNCT_0_S22";
        public static readonly string TAGP_CLM_CNCT_0_S23 = "CNCT_0_S23";
        public static readonly string TAGP_CLM_CNCT_0_S30 = "CNCT_0_S30";
        public static readonly string TAGP_CLM_CNCT_0_S31 = "CNCT_0_S31";
        public static readonly string TAGP_CLM_CNCT_0_S32 = "CNCT_0_S32";
        public static readonly string TAGP_CLM_CNCT_0_S33 = "CNCT_0_S33";
        /// <summary>
        /// The suffixes from RFW1 through OSEL (RFW1, RFW2, RSTI, OPTR, OTR, RSTC, SEL, DIS1 to
        /// DIS4 and OSEL) recur later as FZAS_5_Z names, for example CNCT_0_RSTI and FZAS_5_ZRSTI.
        /// Changing the suffix text in one series leaves the other untouched.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_RFW1 = "CNCT_0_RFW1";
        public static readonly string TAGP_CLM_CNCT_0_RFW2 = "CNCT_0_RFW2";
        public static readonly string TAGP_CLM_CNCT_0_RSTI = "CNCT_0_RSTI";
        public static readonly string TAGP_CLM_CNCT_0_OPTR = "CNCT_0_OPTR";
        public static readonly string TAGP_CLM_CNCT_0_OTR = "CNCT_0_OTR";
        public static readonly string TAGP_CLM_CNCT_0_RSTC = "CNCT_0_RSTC";
        public static readonly string TAGP_CLM_CNCT_0_SEL = "CNCT_0_SEL";
        public static readonly string TAGP_CLM_CNCT_0_DIS1 = "CNCT_0_DIS1";
        public static readonly string TAGP_CLM_CNCT_0_DIS2 = "CNCT_0_DIS2";
        public static readonly string TAGP_CLM_CNCT_0_DIS3 = "CNCT_0_DIS3";
        public static readonly string TAGP_CLM_CNCT_0_DIS4 = "CNCT_0_DIS4";
        public static readonly string TAGP_CLM_CNCT_0_OSEL = "CNCT_0_OSEL";
        /// <summary>
        /// FPRM_ names put a word, not a digit, after the number, and that word may itself contain
        /// underscores, as in "FPRM_5_PV_FTIME" or "FPRM_5_OUT_1_RANGE,EU_0". The text after the
        /// second underscore belongs together as one unit.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_STRATEGY = "FPRM_5_STRATEGY";
        public static readonly string TAGP_CLM_DVRG_4 = "DVRG_4";
        public static readonly string TAGP_CLM_DVRG_5 = "DVRG_5";
        public static readonly string TAGP_CLM_SVRG_4 = "SVRG_4";
        public static readonly string TAGP_CLM_SVRG_5 = "SVRG_5";
        public static readonly string TAGP_CLM_SVNR_4 = "SVNR_4";
        public static readonly string TAGP_CLM_SVNR_5 = "SVNR_5";
        public static readonly string TAGP_CLM_FDUP_4 = "FDUP_4";
        public static readonly string TAGP_CLM_FDUP_5 = "FDUP_5";
        public static readonly string TAGP_CLM_FDLM_4 = "FDLM_4";
        public static readonly string TAGP_CLM_RUNT_4 = "RUNT_4";
        public static readonly string TAGP_CLM_TMUT_4 = "TMUT_4";
        public static readonly string TAGP_CLM_QNUC_4 = "QNUC_4";
        public static readonly string TAGP_CLM_QNDI_4 = "QNDI_4";
        public static readonly string TAGP_CLM_ICPC_4 = "ICPC_4";
        public static readonly string TAGP_CLM_CBCD_4 = "CBCD_4";
        public static readonly string TAGP_CLM_RDBD_4 = "RDBD_4";
        public static readonly string TAGP_CLM_SAMP_4 = "SAMP_4";
        public static readonly string TAGP_CLM_CLTP_4 = "CLTP_4";
        public static readonly string TAGP_CLM_OILK_4 = "OILK_4";
        public static readonly string TAGP_CLM_FLTU_4 = "FLTU_4";
        public static readonly string TAGP_CLM_AVCT_4 = "AVCT_4";
        public static readonly string TAGP_CLM_MJTO_4 = "MJTO_4";
        public static readonly string TAGP_CLM_RTMC_4 = "RTMC_4";
        public static readonly string TAGP_CLM_RTMC_5 = "RTMC_5";
        public static readonly string TAGP_CLM_RTMC_6 = "RTMC_6";
        public static readonly string TAGP_CLM_ONFP_4 = "ONFP_4";
        public static readonly string TAGP_CLM_CASY_4 = "CASY_4";
        public static readonly string TAGP_CLM_SVDP_4 = "SVDP_4";
        public static readonly string TAGP_CLM_FVBR_4 = "FVBR_4";
        public static readonly string TAGP_CLM_FPRM_5_CHANNEL = "FPRM_5_CHANNEL";
        /// <summary>
        /// These values contain a comma. "FPRM_5_XD_SCALE,EU_100", "FPRM_5_XD_SCALE,EU_0" and
        /// "FPRM_5_XD_SCALE,UNITS_INDEX" share the part before it, while the field names turn the
        /// comma into an underscore. Splitting a comma-separated string of column names would cut
        /// each of these in two, and writing one into comma-separated text needs quoting.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_XD_SCALE_EU_100 = "FPRM_5_XD_SCALE,EU_100";
        public static readonly string TAGP_CLM_FPRM_5_XD_SCALE_EU_0 = "FPRM_5_XD_SCALE,EU_0";
        public static readonly string TAGP_CLM_FPRM_5_XD_SCALE_UNITS_INDEX = "FPRM_5_XD_SCALE,UNITS_INDEX";
        public static readonly string TAGP_CLM_FPRM_5_L_TYPE = "FPRM_5_L_TYPE";
        /// <summary>
        /// X_RANGE and Y_RANGE have the same three-value shape, with EU_100, EU_0 and UNITS_INDEX
        /// after the comma. Together with XD_SCALE above and FF_SCALE, OUT_1_RANGE, OUT_2_RANGE and
        /// TRK_SCALE below, there are seven such triplets.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_X_RANGE_EU_100 = "FPRM_5_X_RANGE,EU_100";
        public static readonly string TAGP_CLM_FPRM_5_X_RANGE_EU_0 = "FPRM_5_X_RANGE,EU_0";
        public static readonly string TAGP_CLM_FPRM_5_X_RANGE_UNITS_INDEX = "FPRM_5_X_RANGE,UNITS_INDEX";
        public static readonly string TAGP_CLM_FPRM_5_Y_RANGE_EU_100 = "FPRM_5_Y_RANGE,EU_100";
        public static readonly string TAGP_CLM_FPRM_5_Y_RANGE_EU_0 = "FPRM_5_Y_RANGE,EU_0";
        public static readonly string TAGP_CLM_FPRM_5_Y_RANGE_UNITS_INDEX = "FPRM_5_Y_RANGE,UNITS_INDEX";
        public static readonly string TAGP_CLM_FPRM_5_PV_FTIME = "FPRM_5_PV_FTIME";
        public static readonly string TAGP_CLM_FPRM_5_RA_FTIME = "FPRM_5_RA_FTIME";
        public static readonly string TAGP_CLM_FPRM_5_SHED_OPT = "FPRM_5_SHED_OPT";
        public static readonly string TAGP_CLM_ABCD_4 = "ABCD_4";
        public static readonly string TAGP_CLM_PCNV_4 = "PCNV_4";
        public static readonly string TAGP_CLM_OVFV_4 = "OVFV_4";
        /// <summary>
        /// IO_OPTS exists for FPRM numbers 5, 6 and 8 through 15, ten fields in all, with no
        /// FPRM_7_IO_OPTS. A loop over 5 to 15 that expects a field for every number will find none
        /// for 7.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_IO_OPTS = "FPRM_5_IO_OPTS";
        public static readonly string TAGP_CLM_FPRM_6_IO_OPTS = "FPRM_6_IO_OPTS";
        public static readonly string TAGP_CLM_FPRM_8_IO_OPTS = "FPRM_8_IO_OPTS";
        public static readonly string TAGP_CLM_FPRM_9_IO_OPTS = "FPRM_9_IO_OPTS";
        public static readonly string TAGP_CLM_FPRM_10_IO_OPTS = "FPRM_10_IO_OPTS";
        public static readonly string TAGP_CLM_FPRM_11_IO_OPTS = "FPRM_11_IO_OPTS";
        public static readonly string TAGP_CLM_FPRM_12_IO_OPTS = "FPRM_12_IO_OPTS";
        public static readonly string TAGP_CLM_FPRM_13_IO_OPTS = "FPRM_13_IO_OPTS";
        public static readonly string TAGP_CLM_FPRM_14_IO_OPTS = "FPRM_14_IO_OPTS";
        public static readonly string TAGP_CLM_FPRM_15_IO_OPTS = "FPRM_15_IO_OPTS";
        /// <summary>
        /// Seven codes, BADS, HHDS, HIDS, LODS, LLDS, DPDS and DMDS, each have a _4 field and a _5
        /// field, declared as adjacent pairs: fourteen fields in all.
        /// </summary>
        public static readonly string TAGP_CLM_BADS_4 = "BADS_4";
        public static readonly string TAGP_CLM_BADS_5 = "BADS_5";
        public static readonly string TAGP_CLM_HHDS_4 = "HHDS_4";
        public static readonly string TAGP_CLM_HHDS_5 = "HHDS_5";
        public static readonly string TAGP_CLM_HIDS_4 = "HIDS_4";
        public static readonly string TAGP_CLM_HIDS_5 = "HIDS_5";
        public static readonly string TAGP_CLM_LODS_4 = "LODS_4";
        public static readonly string TAGP_CLM_LODS_5 = "LODS_5";
        public static readonly string TAGP_CLM_LLDS_4 = "LLDS_4";
        public static readonly string TAGP_CLM_LLDS_5 = "LLDS_5";
        public static readonly string TAGP_CLM_DPDS_4 = "DPDS_4";
        public static readonly string TAGP_CLM_DPDS_5 = "DPDS_5";
        public static readonly string TAGP_CLM_DMDS_4 = "DMDS_4";
        public static readonly string TAGP_CLM_DMDS_5 = "DMDS_5";
        public static readonly string TAGP_CLM_FBLC_4 = "FBLC_4";
        public static readonly string TAGP_CLM_FPRM_5_LOW_CUT = "FPRM_5_LOW_CUT";
        public static readonly string TAGP_CLM_ABCM_4 = "ABCM_4";
        public static readonly string TAGP_CLM_IJBP_4 = "IJBP_4";
        public static readonly string TAGP_CLM_IJSE_4 = "IJSE_4";
        /// <summary>
        /// NCCS has a third numeric part after _4, running from 1 to 3. The same three-part shape
        /// appears in BTN5, MVRG, FEXP, ALMP and other series.
        /// </summary>
        public static readonly string TAGP_CLM_NCCS_4_1 = "NCCS_4_1";
        public static readonly string TAGP_CLM_NCCS_4_2 = "NCCS_4_2";
        public static readonly string TAGP_CLM_NCCS_4_3 = "NCCS_4_3";
        /// <summary>
        /// TIME_UNIT and PULSE_VAL alternate by index: unit 1, value 1, unit 2, value 2. The index
        /// is joined to the word with no underscore, unlike the comma-separated array names below.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_TIME_UNIT1 = "FPRM_5_TIME_UNIT1";
        public static readonly string TAGP_CLM_FPRM_5_PULSE_VAL1 = "FPRM_5_PULSE_VAL1";
        public static readonly string TAGP_CLM_FPRM_5_TIME_UNIT2 = "FPRM_5_TIME_UNIT2";
        public static readonly string TAGP_CLM_FPRM_5_PULSE_VAL2 = "FPRM_5_PULSE_VAL2";
        /// <summary>
        /// STATUS_OPTS runs without gaps from FPRM_5 to FPRM_14, ten fields. Compare IO_OPTS above,
        /// which has no 7, and MO_OPTS below, which runs up to 20.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_STATUS_OPTS = "FPRM_5_STATUS_OPTS";
        public static readonly string TAGP_CLM_FPRM_6_STATUS_OPTS = "FPRM_6_STATUS_OPTS";
        public static readonly string TAGP_CLM_FPRM_7_STATUS_OPTS = "FPRM_7_STATUS_OPTS";
        public static readonly string TAGP_CLM_FPRM_8_STATUS_OPTS = "FPRM_8_STATUS_OPTS";
        public static readonly string TAGP_CLM_FPRM_9_STATUS_OPTS = "FPRM_9_STATUS_OPTS";
        public static readonly string TAGP_CLM_FPRM_10_STATUS_OPTS = "FPRM_10_STATUS_OPTS";
        public static readonly string TAGP_CLM_FPRM_11_STATUS_OPTS = "FPRM_11_STATUS_OPTS";
        public static readonly string TAGP_CLM_FPRM_12_STATUS_OPTS = "FPRM_12_STATUS_OPTS";
        public static readonly string TAGP_CLM_FPRM_13_STATUS_OPTS = "FPRM_13_STATUS_OPTS";
        public static readonly string TAGP_CLM_FPRM_14_STATUS_OPTS = "FPRM_14_STATUS_OPTS";
        /// <summary>
        /// MO_OPTS covers FPRM numbers 5 through 20 without a gap, sixteen fields. It is the widest
        /// of the numbered option ranges here.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_MO_OPTS = "FPRM_5_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_6_MO_OPTS = "FPRM_6_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_7_MO_OPTS = "FPRM_7_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_8_MO_OPTS = "FPRM_8_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_9_MO_OPTS = "FPRM_9_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_10_MO_OPTS = "FPRM_10_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_11_MO_OPTS = "FPRM_11_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_12_MO_OPTS = "FPRM_12_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_13_MO_OPTS = "FPRM_13_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_14_MO_OPTS = "FPRM_14_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_15_MO_OPTS = "FPRM_15_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_16_MO_OPTS = "FPRM_16_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_17_MO_OPTS = "FPRM_17_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_18_MO_OPTS = "FPRM_18_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_19_MO_OPTS = "FPRM_19_MO_OPTS";
        public static readonly string TAGP_CLM_FPRM_20_MO_OPTS = "FPRM_20_MO_OPTS";
        public static readonly string TAGP_CLM_SIOP_4 = "SIOP_4";
        public static readonly string TAGP_CLM_IOPS_4 = "IOPS_4";
        public static readonly string TAGP_CLM_IOPS_5 = "IOPS_5";
        public static readonly string TAGP_CLM_INHL_4 = "INHL_4";
        public static readonly string TAGP_CLM_FPRM_5_ALARM_HYS = "FPRM_5_ALARM_HYS";
        public static readonly string TAGP_CLM_DVT2_4 = "DVT2_4";
        public static readonly string TAGP_CLM_SDA1_4 = "SDA1_4";
        public static readonly string TAGP_CLM_SDA2_4 = "SDA2_4";
        public static readonly string TAGP_CLM_CABA_4 = "CABA_4";
        public static readonly string TAGP_CLM_BDVA_4 = "BDVA_4";
        public static readonly string TAGP_CLM_NPLS_4 = "NPLS_4";
        public static readonly string TAGP_CLM_FLIN_4 = "FLIN_4";
        public static readonly string TAGP_CLM_FLTM_4 = "FLTM_4";
        public static readonly string TAGP_CLM_BPRE_4 = "BPRE_4";
        public static readonly string TAGP_CLM_BEND_4 = "BEND_4";
        public static readonly string TAGP_CLM_FPRM_5_ACK_OPTION = "FPRM_5_ACK_OPTION";
        public static readonly string TAGP_CLM_FDSC_4 = "FDSC_4";
        public static readonly string TAGP_CLM_FPRM_5_ALERT_KEY = "FPRM_5_ALERT_KEY";
        public static readonly string TAGP_CLM_DVHS_4 = "DVHS_4";
        public static readonly string TAGP_CLM_CAAL_4 = "CAAL_4";
        public static readonly string TAGP_CLM_CAHT_4 = "CAHT_4";
        public static readonly string TAGP_CLM_PITP_4 = "PITP_4";
        public static readonly string TAGP_CLM_CNPB_4 = "CNPB_4";
        public static readonly string TAGP_CLM_CNPR_4 = "CNPR_4";
        public static readonly string TAGP_CLM_FPRM_5_SWAP_2 = "FPRM_5_SWAP_2";
        public static readonly string TAGP_CLM_FPRM_5_SEL_TYPE = "FPRM_5_SEL_TYPE";
        public static readonly string TAGP_CLM_FPRM_5_UNIT_CONV = "FPRM_5_UNIT_CONV";
        public static readonly string TAGP_CLM_FPRM_5_INTEG_TYPE = "FPRM_5_INTEG_TYPE";
        public static readonly string TAGP_CLM_SPTA_4 = "SPTA_4";
        public static readonly string TAGP_CLM_IICP_4 = "IICP_4";
        public static readonly string TAGP_CLM_FPRM_5_MIN_GOOD = "FPRM_5_MIN_GOOD";
        public static readonly string TAGP_CLM_ONFH_4 = "ONFH_4";
        public static readonly string TAGP_CLM_PSTY_4 = "PSTY_4";
        public static readonly string TAGP_CLM_SBPM_4 = "SBPM_4";
        public static readonly string TAGP_CLM_BSTK_4 = "BSTK_4";
        public static readonly string TAGP_CLM_BPSS_4 = "BPSS_4";
        public static readonly string TAGP_CLM_PGSA_4 = "PGSA_4";
        public static readonly string TAGP_CLM_RTGN_4 = "RTGN_4";
        public static readonly string TAGP_CLM_ILID_4 = "ILID_4";
        public static readonly string TAGP_CLM_ILST_4 = "ILST_4";
        public static readonly string TAGP_CLM_ILSO_4 = "ILSO_4";
        public static readonly string TAGP_CLM_ILSH_4 = "ILSH_4";
        public static readonly string TAGP_CLM_FSTW_4 = "FSTW_4";
        public static readonly string TAGP_CLM_BUAC_4 = "BUAC_4";
        public static readonly string TAGP_CLM_OPPB_4 = "OPPB_4";
        public static readonly string TAGP_CLM_SSGR_4 = "SSGR_4";
        public static readonly string TAGP_CLM_ILSP_4 = "ILSP_4";
        public static readonly string TAGP_CLM_ABFB_4 = "ABFB_4";
        public static readonly string TAGP_CLM_FLCH_4 = "FLCH_4";
        public static readonly string TAGP_CLM_FLCS_4 = "FLCS_4";
        public static readonly string TAGP_CLM_WIOP_4 = "WIOP_4";
        public static readonly string TAGP_CLM_WELL_4 = "WELL_4";
        public static readonly string TAGP_CLM_WEHI_4 = "WEHI_4";
        public static readonly string TAGP_CLM_WELO_4 = "WELO_4";
        public static readonly string TAGP_CLM_WEPL_4 = "WEPL_4";
        public static readonly string TAGP_CLM_VXLC_4 = "VXLC_4";
        public static readonly string TAGP_CLM_PRUN_4 = "PRUN_4";
        public static readonly string TAGP_CLM_TPUN_4 = "TPUN_4";
        public static readonly string TAGP_CLM_FCMP_4 = "FCMP_4";
        public static readonly string TAGP_CLM_FCMP_5 = "FCMP_5";
        /// <summary>
        /// CONTROL_OPTS covers 5 to 10 and 12 to 18, thirteen fields, with no FPRM_11_CONTROL_OPTS.
        /// Each option family has its own range of numbers, so a helper shared across families
        /// cannot use one common set.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_CONTROL_OPTS = "FPRM_5_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_6_CONTROL_OPTS = "FPRM_6_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_7_CONTROL_OPTS = "FPRM_7_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_8_CONTROL_OPTS = "FPRM_8_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_9_CONTROL_OPTS = "FPRM_9_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_10_CONTROL_OPTS = "FPRM_10_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_12_CONTROL_OPTS = "FPRM_12_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_13_CONTROL_OPTS = "FPRM_13_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_14_CONTROL_OPTS = "FPRM_14_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_15_CONTROL_OPTS = "FPRM_15_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_16_CONTROL_OPTS = "FPRM_16_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_17_CONTROL_OPTS = "FPRM_17_CONTROL_OPTS";
        public static readonly string TAGP_CLM_FPRM_18_CONTROL_OPTS = "FPRM_18_CONTROL_OPTS";
        /// <summary>
        /// FF_SCALE is another comma triplet, with the same EU_100, EU_0 and UNITS_INDEX endings as
        /// XD_SCALE above.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_FF_SCALE_EU_100 = "FPRM_5_FF_SCALE,EU_100";
        public static readonly string TAGP_CLM_FPRM_5_FF_SCALE_EU_0 = "FPRM_5_FF_SCALE,EU_0";
        public static readonly string TAGP_CLM_FPRM_5_FF_SCALE_UNITS_INDEX = "FPRM_5_FF_SCALE,UNITS_INDEX";
        /// <summary>
        /// Array element names end with a comma and a one-based position: "FPRM_5_IN_ARRAY,1"
        /// through ",4" for input, and the same four positions for OUT_ARRAY. No field exists for a
        /// position above 4.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_IN_ARRAY_1 = "FPRM_5_IN_ARRAY,1";
        public static readonly string TAGP_CLM_FPRM_5_IN_ARRAY_2 = "FPRM_5_IN_ARRAY,2";
        public static readonly string TAGP_CLM_FPRM_5_IN_ARRAY_3 = "FPRM_5_IN_ARRAY,3";
        public static readonly string TAGP_CLM_FPRM_5_IN_ARRAY_4 = "FPRM_5_IN_ARRAY,4";
        public static readonly string TAGP_CLM_FPRM_5_OUT_ARRAY_1 = "FPRM_5_OUT_ARRAY,1";
        public static readonly string TAGP_CLM_FPRM_5_OUT_ARRAY_2 = "FPRM_5_OUT_ARRAY,2";
        public static readonly string TAGP_CLM_FPRM_5_OUT_ARRAY_3 = "FPRM_5_OUT_ARRAY,3";
        public static readonly string TAGP_CLM_FPRM_5_OUT_ARRAY_4 = "FPRM_5_OUT_ARRAY,4";
        public static readonly string TAGP_CLM_FPRM_5_LOCKVAL = "FPRM_5_LOCKVAL";
        /// <summary>
        /// INTEG_OPTS spans FPRM_5 to FPRM_14 with no gaps, the same range as STATUS_OPTS.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_INTEG_OPTS = "FPRM_5_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_6_INTEG_OPTS = "FPRM_6_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_7_INTEG_OPTS = "FPRM_7_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_8_INTEG_OPTS = "FPRM_8_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_9_INTEG_OPTS = "FPRM_9_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_10_INTEG_OPTS = "FPRM_10_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_11_INTEG_OPTS = "FPRM_11_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_12_INTEG_OPTS = "FPRM_12_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_13_INTEG_OPTS = "FPRM_13_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_14_INTEG_OPTS = "FPRM_14_INTEG_OPTS";
        public static readonly string TAGP_CLM_FPRM_5_CLOCK_PER = "FPRM_5_CLOCK_PER";
        public static readonly string TAGP_CLM_FPRM_5_PRE_TRIP = "FPRM_5_PRE_TRIP";
        public static readonly string TAGP_CLM_FPRM_5_GOOD_LIM = "FPRM_5_GOOD_LIM";
        public static readonly string TAGP_CLM_FPRM_5_OUTAGE_LIM = "FPRM_5_OUTAGE_LIM";
        public static readonly string TAGP_CLM_RSML_4 = "RSML_4";
        public static readonly string TAGP_CLM_OVLO_4 = "OVLO_4";
        public static readonly string TAGP_CLM_OUTP_4 = "OUTP_4";
        public static readonly string TAGP_CLM_OUTB_4 = "OUTB_4";
        public static readonly string TAGP_CLM_OUTU_4 = "OUTU_4";
        public static readonly string TAGP_CLM_OUTW_4 = "OUTW_4";
        public static readonly string TAGP_CLM_OUTH_4 = "OUTH_4";
        /// <summary>
        /// From AOF! through SSU!, the exclamation-mark names are declared only under the
        /// double-underscore spelling, with no I-spelled twins. The duplicate-value pairs of the
        /// SQC! to TRS! codes do not extend to these.
        /// </summary>
        public static readonly string TAGP_CLM_AOF__4 = "AOF!_4";
        public static readonly string TAGP_CLM_AOF__5 = "AOF!_5";
        public static readonly string TAGP_CLM_AOB__4 = "AOB!_4";
        public static readonly string TAGP_CLM_AOB__5 = "AOB!_5";
        public static readonly string TAGP_CLM_AOU__4 = "AOU!_4";
        public static readonly string TAGP_CLM_AOU__5 = "AOU!_5";
        /// <summary>
        /// PWF! has three forms, 4, 5 and 6. The other ! codes in this run stop at 5.
        /// </summary>
        public static readonly string TAGP_CLM_PWF__4 = "PWF!_4";
        public static readonly string TAGP_CLM_PWF__5 = "PWF!_5";
        public static readonly string TAGP_CLM_PWF__6 = "PWF!_6";
        public static readonly string TAGP_CLM_SSO__4 = "SSO!_4";
        public static readonly string TAGP_CLM_SSO__5 = "SSO!_5";
        public static readonly string TAGP_CLM_SSB__4 = "SSB!_4";
        public static readonly string TAGP_CLM_SSB__5 = "SSB!_5";
        public static readonly string TAGP_CLM_SSU__4 = "SSU!_4";
        public static readonly string TAGP_CLM_SSU__5 = "SSU!_5";
        public static readonly string TAGP_CLM_SUOP_4 = "SUOP_4";
        public static readonly string TAGP_CLM_SUOM_4 = "SUOM_4";
        public static readonly string TAGP_CLM_SUOS_4 = "SUOS_4";
        /// <summary>
        /// MVRG alternates the middle number within each last number: MVRG_4_1, MVRG_5_1, MVRG_4_2,
        /// and so on to MVRG_5_8, sixteen fields. MVRG_m_n sits at zero-based offset (n - 1) * 2 +
        /// (m - 4). For MVRG_5_3 that gives 4 + 1 = 5, the sixth field.
        /// </summary>
        public static readonly string TAGP_CLM_MVRG_4_1 = "MVRG_4_1";
        public static readonly string TAGP_CLM_MVRG_5_1 = "MVRG_5_1";
        public static readonly string TAGP_CLM_MVRG_4_2 = "MVRG_4_2";
        public static readonly string TAGP_CLM_MVRG_5_2 = "MVRG_5_2";
        public static readonly string TAGP_CLM_MVRG_4_3 = "MVRG_4_3";
        public static readonly string TAGP_CLM_MVRG_5_3 = "MVRG_5_3";
        public static readonly string TAGP_CLM_MVRG_4_4 = "MVRG_4_4";
        public static readonly string TAGP_CLM_MVRG_5_4 = "MVRG_5_4";
        public static readonly string TAGP_CLM_MVRG_4_5 = "MVRG_4_5";
        public static readonly string TAGP_CLM_MVRG_5_5 = "MVRG_5_5";
        public static readonly string TAGP_CLM_MVRG_4_6 = "MVRG_4_6";
        public static readonly string TAGP_CLM_MVRG_5_6 = "MVRG_5_6";
        public static readonly string TAGP_CLM_MVRG_4_7 = "MVRG_4_7";
        public static readonly string TAGP_CLM_MVRG_5_7 = "MVRG_5_7";
        public static readonly string TAGP_CLM_MVRG_4_8 = "MVRG_4_8";
        public static readonly string TAGP_CLM_MVRG_5_8 = "MVRG_5_8";
        /// <summary>
        /// MVDR has only the _4 form, for indices 1 and 2. MVRS, right after it, pairs _4 and _5
        /// for each of its two indices, in the same order as MVRG.
        /// </summary>
        public static readonly string TAGP_CLM_MVDR_4_1 = "MVDR_4_1";
        public static readonly string TAGP_CLM_MVDR_4_2 = "MVDR_4_2";
        public static readonly string TAGP_CLM_MVRS_4_1 = "MVRS_4_1";
        public static readonly string TAGP_CLM_MVRS_5_1 = "MVRS_5_1";
        public static readonly string TAGP_CLM_MVRS_4_2 = "MVRS_4_2";
        public static readonly string TAGP_CLM_MVRS_5_2 = "MVRS_5_2";
        public static readonly string TAGP_CLM_FPRM_5_BKCAL_HYS = "FPRM_5_BKCAL_HYS";
        /// <summary>
        /// The output range triplets put the output number inside the part before the comma,
        /// OUT_1_RANGE and OUT_2_RANGE. So "FPRM_5_OUT_1_RANGE,EU_0" splits at the comma into
        /// "FPRM_5_OUT_1_RANGE" and "EU_0".
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_OUT_1_RANGE_EU_100 = "FPRM_5_OUT_1_RANGE,EU_100";
        public static readonly string TAGP_CLM_FPRM_5_OUT_1_RANGE_EU_0 = "FPRM_5_OUT_1_RANGE,EU_0";
        public static readonly string TAGP_CLM_FPRM_5_OUT_1_RANGE_UNITS_INDEX = "FPRM_5_OUT_1_RANGE,UNITS_INDEX";
        public static readonly string TAGP_CLM_FPRM_5_OUT_2_RANGE_EU_100 = "FPRM_5_OUT_2_RANGE,EU_100";
        public static readonly string TAGP_CLM_FPRM_5_OUT_2_RANGE_EU_0 = "FPRM_5_OUT_2_RANGE,EU_0";
        public static readonly string TAGP_CLM_FPRM_5_OUT_2_RANGE_UNITS_INDEX = "FPRM_5_OUT_2_RANGE,UNITS_INDEX";
        public static readonly string TAGP_CLM_FPRM_5_SP_RATE_DN = "FPRM_5_SP_RATE_DN";
        public static readonly string TAGP_CLM_FPRM_5_SP_RATE_UP = "FPRM_5_SP_RATE_UP";
        public static readonly string TAGP_CLM_FPRM_5_FSTATE_TIME = "FPRM_5_FSTATE_TIME";
        /// <summary>
        /// TRK_SCALE is the seventh and last comma triplet, again ending in EU_100, EU_0 and
        /// UNITS_INDEX.
        /// </summary>
        public static readonly string TAGP_CLM_FPRM_5_TRK_SCALE_EU_100 = "FPRM_5_TRK_SCALE,EU_100";
        public static readonly string TAGP_CLM_FPRM_5_TRK_SCALE_EU_0 = "FPRM_5_TRK_SCALE,EU_0";
        public static readonly string TAGP_CLM_FPRM_5_TRK_SCALE_UNITS_INDEX = "FPRM_5_TRK_SCALE,UNITS_INDEX";
        public static readonly string TAGP_CLM_ENDB_4 = "ENDB_4";
        public static readonly string TAGP_CLM_PREB_4 = "PREB_4";
        public static readonly string TAGP_CLM_FPRM_5_SELECT_TYPE = "FPRM_5_SELECT_TYPE";
        public static readonly string TAGP_CLM_FPRM_5_UNCERT_LIM = "FPRM_5_UNCERT_LIM";
        public static readonly string TAGP_CLM_HLLH_4 = "HLLH_4";
        public static readonly string TAGP_CLM_RLMT_4 = "RLMT_4";
        public static readonly string TAGP_CLM_HLLI_4 = "HLLI_4";
        /// <summary>
        /// MNTR has a 5 as its middle part, followed by SET and IN1 to IN8. These nine fields have
        /// suffixes that match CNCT_0_SET and CNCT_0_IN1 to CNCT_0_IN8.
        /// </summary>
        public static readonly string TAGP_CLM_MNTR_5_SET = "MNTR_5_SET";
        public static readonly string TAGP_CLM_MNTR_5_IN1 = "MNTR_5_IN1";
        public static readonly string TAGP_CLM_MNTR_5_IN2 = "MNTR_5_IN2";
        public static readonly string TAGP_CLM_MNTR_5_IN3 = "MNTR_5_IN3";
        public static readonly string TAGP_CLM_MNTR_5_IN4 = "MNTR_5_IN4";
        public static readonly string TAGP_CLM_MNTR_5_IN5 = "MNTR_5_IN5";
        public static readonly string TAGP_CLM_MNTR_5_IN6 = "MNTR_5_IN6";
        public static readonly string TAGP_CLM_MNTR_5_IN7 = "MNTR_5_IN7";
        public static readonly string TAGP_CLM_MNTR_5_IN8 = "MNTR_5_IN8";
        /// <summary>
        /// FTAG has _4 and _5 forms, FSSN only a _4 form, and FEXP a third index from 1 to 4 under
        /// _4.
        /// </summary>
        public static readonly string TAGP_CLM_FTAG_4 = "FTAG_4";
        public static readonly string TAGP_CLM_FTAG_5 = "FTAG_5";
        public static readonly string TAGP_CLM_FSSN_4 = "FSSN_4";
        public static readonly string TAGP_CLM_FEXP_4_1 = "FEXP_4_1";
        public static readonly string TAGP_CLM_FEXP_4_2 = "FEXP_4_2";
        public static readonly string TAGP_CLM_FEXP_4_3 = "FEXP_4_3";
        public static readonly string TAGP_CLM_FEXP_4_4 = "FEXP_4_4";
        /// <summary>
        /// FZAS_5_ names put a Z in front of a connection suffix. ZIN, ZIN1 to ZIN8, ZOUT, ZOUT1 to
        /// ZOUT8, ZSET, ZBIN, ZTIN and ZTSI match CNCT_0_IN, IN1 to IN8, OUT, OUT1 to OUT8, SET,
        /// BIN, TIN and TSI. The match is textual only: no code here derives one name from the
        /// other, so the two series are edited separately.
        /// </summary>
        public static readonly string TAGP_CLM_FZAS_5_ZIN = "FZAS_5_ZIN";
        public static readonly string TAGP_CLM_FZAS_5_ZIN1 = "FZAS_5_ZIN1";
        public static readonly string TAGP_CLM_FZAS_5_ZIN2 = "FZAS_5_ZIN2";
        public static readonly string TAGP_CLM_FZAS_5_ZIN3 = "FZAS_5_ZIN3";
        public static readonly string TAGP_CLM_FZAS_5_ZIN4 = "FZAS_5_ZIN4";
        public static readonly string TAGP_CLM_FZAS_5_ZIN5 = "FZAS_5_ZIN5";
        public static readonly string TAGP_CLM_FZAS_5_ZIN6 = "FZAS_5_ZIN6";
        public static readonly string TAGP_CLM_FZAS_5_ZIN7 = "FZAS_5_ZIN7";
        public static readonly string TAGP_CLM_FZAS_5_ZIN8 = "FZAS_5_ZIN8";
        public static readonly string TAGP_CLM_FZAS_5_ZOUT = "FZAS_5_ZOUT";
        public static readonly string TAGP_CLM_FZAS_5_ZOUT1 = "FZAS_5_ZOUT1";
        public static readonly string TAGP_CLM_FZAS_5_ZOUT2 = "FZAS_5_ZOUT2";
        public static readonly string TAGP_CLM_FZAS_5_ZOUT3 = "FZAS_5_ZOUT3";
        public static readonly string TAGP_CLM_FZAS_5_ZOUT4 = "FZAS_5_ZOUT4";
        public static readonly string TAGP_CLM_FZAS_5_ZOUT5 = "FZAS_5_ZOUT5";
        public static readonly string TAGP_CLM_FZAS_5_ZOUT6 = "FZAS_5_ZOUT6";
        public static readonly string TAGP_CLM_FZAS_5_ZOUT7 = "FZAS_5_ZOUT7";
        public static readonly string TAGP_CLM_FZAS_5_ZOUT8 = "FZAS_5_ZOUT8";
        public static readonly string TAGP_CLM_FZAS_5_ZSET = "FZAS_5_ZSET";
        public static readonly string TAGP_CLM_FZAS_5_ZBIN = "FZAS_5_ZBIN";
        public static readonly string TAGP_CLM_FZAS_5_ZTIN = "FZAS_5_ZTIN";
        public static readonly string TAGP_CLM_FZAS_5_ZTSI = "FZAS_5_ZTSI";
        public static readonly string TAGP_CLM_FZAS_5_ZRFW1 = "FZAS_5_ZRFW1";
        public static readonly string TAGP_CLM_FZAS_5_ZRFW2 = "FZAS_5_ZRFW2";
        public static readonly string TAGP_CLM_FZAS_5_ZRSTI = "FZAS_5_ZRSTI";
        public static readonly string TAGP_CLM_FZAS_5_ZOPTR = "FZAS_5_ZOPTR";
        public static readonly string TAGP_CLM_FZAS_5_ZOTR = "FZAS_5_ZOTR";
        public static readonly string TAGP_CLM_FZAS_5_ZRSTC = "FZAS_5_ZRSTC";
        public static readonly string TAGP_CLM_FZAS_5_ZSEL = "FZAS_5_ZSEL";
        public static readonly string TAGP_CLM_FZAS_5_ZDIS1 = "FZAS_5_ZDIS1";
        public static readonly string TAGP_CLM_FZAS_5_ZDIS2 = "FZAS_5_ZDIS2";
        public static readonly string TAGP_CLM_FZAS_5_ZDIS3 = "FZAS_5_ZDIS3";
        public static readonly string TAGP_CLM_FZAS_5_ZDIS4 = "FZAS_5_ZDIS4";
        public static readonly string TAGP_CLM_FZAS_5_ZOSEL = "FZAS_5_ZOSEL";
        /// <summary>
        /// ZRSV, ZRMV and ZP01 to ZP04 have no CNCT_0_ field with a matching suffix, so they break
        /// the pattern. The FZAS_5_ series ends with these six, forty fields in total.
        /// </summary>
        public static readonly string TAGP_CLM_FZAS_5_ZRSV = "FZAS_5_ZRSV";
        public static readonly string TAGP_CLM_FZAS_5_ZRMV = "FZAS_5_ZRMV";
        public static readonly string TAGP_CLM_FZAS_5_ZP01 = "FZAS_5_ZP01";
        public static readonly string TAGP_CLM_FZAS_5_ZP02 = "FZAS_5_ZP02";
        public static readonly string TAGP_CLM_FZAS_5_ZP03 = "FZAS_5_ZP03";
        public static readonly string TAGP_CLM_FZAS_5_ZP04 = "FZAS_5_ZP04";
        /// <summary>
        /// CNEX varies the middle number and fixes the last part at 1: CNEX_0_1 to CNEX_9_1, then
        /// CNEX_11_1 to CNEX_23_1. That makes twenty-three fields, with no CNEX_10_1. The middle
        /// number is not padded, so ordinal sorting places "CNEX_11_1" before "CNEX_2_1".
        /// </summary>
        public static readonly string TAGP_CLM_CNEX_0_1 = "CNEX_0_1";
        public static readonly string TAGP_CLM_CNEX_1_1 = "CNEX_1_1";
        public static readonly string TAGP_CLM_CNEX_2_1 = "CNEX_2_1";
        public static readonly string TAGP_CLM_CNEX_3_1 = "CNEX_3_1";
        public static readonly string TAGP_CLM_CNEX_4_1 = "CNEX_4_1";
        public static readonly string TAGP_CLM_CNEX_5_1 = "CNEX_5_1";
        public static readonly string TAGP_CLM_CNEX_6_1 = "CNEX_6_1";
        public static readonly string TAGP_CLM_CNEX_7_1 = "CNEX_7_1";
        public static readonly string TAGP_CLM_CNEX_8_1 = "CNEX_8_1";
        public static readonly string TAGP_CLM_CNEX_9_1 = "CNEX_9_1";
        public static readonly string TAGP_CLM_CNEX_11_1 = "CNEX_11_1";
        public static readonly string TAGP_CLM_CNEX_12_1 = "CNEX_12_1";
        public static readonly string TAGP_CLM_CNEX_13_1 = "CNEX_13_1";
        public static readonly string TAGP_CLM_CNEX_14_1 = "CNEX_14_1";
        public static readonly string TAGP_CLM_CNEX_15_1 = "CNEX_15_1";
        public static readonly string TAGP_CLM_CNEX_16_1 = "CNEX_16_1";
        public static readonly string TAGP_CLM_CNEX_17_1 = "CNEX_17_1";
        public static readonly string TAGP_CLM_CNEX_18_1 = "CNEX_18_1";
        public static readonly string TAGP_CLM_CNEX_19_1 = "CNEX_19_1";
        public static readonly string TAGP_CLM_CNEX_20_1 = "CNEX_20_1";
        public static readonly string TAGP_CLM_CNEX_21_1 = "CNEX_21_1";
        public static readonly string TAGP_CLM_CNEX_22_1 = "CNEX_22_1";
        public static readonly string TAGP_CLM_CNEX_23_1 = "CNEX_23_1";
        /// <summary>
        /// J17 to J32 resume the zero-padded J series begun at CNCT_0_J01, bringing it to
        /// thirty-two names, the same count as the Q series.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_J17 = "CNCT_0_J17";
        public static readonly string TAGP_CLM_CNCT_0_J18 = "CNCT_0_J18";
        public static readonly string TAGP_CLM_CNCT_0_J19 = "CNCT_0_J19";
        public static readonly string TAGP_CLM_CNCT_0_J20 = "CNCT_0_J20";
        public static readonly string TAGP_CLM_CNCT_0_J21 = "CNCT_0_J21";
        public static readonly string TAGP_CLM_CNCT_0_J22 = "CNCT_0_J22";
        public static readonly string TAGP_CLM_CNCT_0_J23 = "CNCT_0_J23";
        public static readonly string TAGP_CLM_CNCT_0_J24 = "CNCT_0_J24";
        public static readonly string TAGP_CLM_CNCT_0_J25 = "CNCT_0_J25";
        public static readonly string TAGP_CLM_CNCT_0_J26 = "CNCT_0_J26";
        public static readonly string TAGP_CLM_CNCT_0_J27 = "CNCT_0_J27";
        public static readonly string TAGP_CLM_CNCT_0_J28 = "CNCT_0_J28";
        public static readonly string TAGP_CLM_CNCT_0_J29 = "CNCT_0_J29";
        public static readonly string TAGP_CLM_CNCT_0_J30 = "CNCT_0_J30";
        public static readonly string TAGP_CLM_CNCT_0_J31 = "CNCT_0_J31";
        public static readonly string TAGP_CLM_CNCT_0_J32 = "CNCT_0_J32";
        /// <summary>
        /// TMNG has four forms, 4 to 7, and TMNL has three, 4 to 6.
        /// </summary>
        public static readonly string TAGP_CLM_TMNG_4 = "TMNG_4";
        public static readonly string TAGP_CLM_TMNG_5 = "TMNG_5";
        public static readonly string TAGP_CLM_TMNG_6 = "TMNG_6";
        public static readonly string TAGP_CLM_TMNG_7 = "TMNG_7";
        public static readonly string TAGP_CLM_TMNL_4 = "TMNL_4";
        public static readonly string TAGP_CLM_TMNL_5 = "TMNL_5";
        public static readonly string TAGP_CLM_TMNL_6 = "TMNL_6";
        public static readonly string TAGP_CLM_XPNM_4 = "XPNM_4";
        public static readonly string TAGP_CLM_TENK_4 = "TENK_4";
        /// <summary>
        /// COND and ACTN are declared only in a _5 form, with no _4 field. A lookup that starts
        /// from a _4 name will not reach them.
        /// </summary>
        public static readonly string TAGP_CLM_COND_5 = "COND_5";
        public static readonly string TAGP_CLM_ACTN_5 = "ACTN_5";

        // 03_0151 VP対応
        public static readonly string TAGP_CLM_NAME = "NAME";
        /// <summary>
        /// This group holds plain-word names, NAME through ARRAY_ELEMENT_NUMBER, rather than
        /// code-and-number names. Values such as "NAME" and "TYPE" are short enough to occur inside
        /// other strings: "NAME" is part of "TAG_NAME", "SIGNALNAME" and "COLUMN_NAME". Search for
        /// uses by field name rather than by the literal.
        /// </summary>
        public static readonly string TAGP_CLM_DATA_INDEX = "DATA_INDEX";
        public static readonly string TAGP_CLM_SUB_ID = "SUB_ID";
        public static readonly string TAGP_CLM_BASE_CLASS_VALUE = "BASE_CLASS_VALUE";
        public static readonly string TAGP_CLM_PARAMETER_VALUE = "PARAMETER_VALUE";
        public static readonly string TAGP_CLM_IS_EDITABLE = "IS_EDITABLE";
        public static readonly string TAGP_CLM_TYPE = "TYPE";
        public static readonly string TAGP_CLM_IS_RULE_ENABLE = "IS_RULE_ENABLE";
        public static readonly string TAGP_CLM_CONNECTED_TAG_ID = "CONNECTED_TAG_ID";
        public static readonly string TAGP_CLM_DISPLAY_NO = "DISPLAY_NO";
        public static readonly string TAGP_CLM_ARRAY_ELEMENT_NUMBER = "ARRAY_ELEMENT_NUMBER";

        //CAMS for HISの出力リストに含まれているタグパラメータ
        public static readonly string TAGP_CLM_SMDT_4 = "SMDT_4";
        public static readonly string TAGP_CLM_NMLZ_4 = "NMLZ_4";
        public static readonly string TAGP_CLM_CABC_4 = "CABC_4";
        public static readonly string TAGP_CLM_CPVR_4 = "CPVR_4";
        public static readonly string TAGP_CLM_ABCH_4 = "ABCH_4";
        public static readonly string TAGP_CLM_ANSS_4 = "ANSS_4";
        public static readonly string TAGP_CLM_TKSW_4 = "TKSW_4";
        public static readonly string TAGP_CLM_ISPC_4 = "ISPC_4";
        public static readonly string TAGP_CLM_CODE_4 = "CODE_4";
        public static readonly string TAGP_CLM_BITS_4 = "BITS_4";
        public static readonly string TAGP_CLM_OSPC_4 = "OSPC_4";
        public static readonly string TAGP_CLM_PACT_4 = "PACT_4";
        /// <summary>
        /// UBDD_4 is declared with index 1 only. No UBDD_4_2 field or bare UBDD_4 field exists.
        /// </summary>
        public static readonly string TAGP_CLM_UBDD_4_1 = "UBDD_4_1";
        public static readonly string TAGP_CLM_RMOE_4 = "RMOE_4";
        public static readonly string TAGP_CLM_RMSG_4 = "RMSG_4";
        /// <summary>
        /// ALMP_a_b covers a from 4 to 21 and b from 1 to 16, declared in order of a, then b: 18
        /// times 16, or 288 fields. b is not zero-padded, so ordinal sorting gives ALMP_4_1, then
        /// ALMP_4_10 to ALMP_4_16, then ALMP_4_2. "ALMP_4_1" is also a prefix of "ALMP_4_10"
        /// through "ALMP_4_16", so a StartsWith test on it matches eight fields.
        /// </summary>
        public static readonly string TAGP_CLM_ALMP_4_1 = "ALMP_4_1";
        public static readonly string TAGP_CLM_ALMP_4_2 = "ALMP_4_2";
        public static readonly string TAGP_CLM_ALMP_4_3 = "ALMP_4_3";
        public static readonly string TAGP_CLM_ALMP_4_4 = "ALMP_4_4";
        public static readonly string TAGP_CLM_ALMP_4_5 = "ALMP_4_5";
        public static readonly string TAGP_CLM_ALMP_4_6 = "ALMP_4_6";
        public static readonly string TAGP_CLM_ALMP_4_7 = "ALMP_4_7";
        public static readonly string TAGP_CLM_ALMP_4_8 = "ALMP_4_8";
        public static readonly string TAGP_CLM_ALMP_4_9 = "ALMP_4_9";
        public static readonly string TAGP_CLM_ALMP_4_10 = "ALMP_4_10";
        public static readonly string TAGP_CLM_ALMP_4_11 = "ALMP_4_11";
        public static readonly string TAGP_CLM_ALMP_4_12 = "ALMP_4_12";
        public static readonly string TAGP_CLM_ALMP_4_13 = "ALMP_4_13";
        public static readonly string TAGP_CLM_ALMP_4_14 = "ALMP_4_14";
        public static readonly string TAGP_CLM_ALMP_4_15 = "ALMP_4_15";
        public static readonly string TAGP_CLM_ALMP_4_16 = "ALMP_4_16";
        /// <summary>
        /// ALMP_a_b sits at zero-based offset (a - 4) * 16 + (b - 1) from ALMP_4_1. This first
        /// ALMP_5 entry is at offset 16, and the last entry, ALMP_21_16, is at 17 * 16 + 15 = 287.
        /// </summary>
        public static readonly string TAGP_CLM_ALMP_5_1 = "ALMP_5_1";
        public static readonly string TAGP_CLM_ALMP_5_2 = "ALMP_5_2";
        public static readonly string TAGP_CLM_ALMP_5_3 = "ALMP_5_3";
        public static readonly string TAGP_CLM_ALMP_5_4 = "ALMP_5_4";
        public static readonly string TAGP_CLM_ALMP_5_5 = "ALMP_5_5";
        public static readonly string TAGP_CLM_ALMP_5_6 = "ALMP_5_6";
        public static readonly string TAGP_CLM_ALMP_5_7 = "ALMP_5_7";
        public static readonly string TAGP_CLM_ALMP_5_8 = "ALMP_5_8";
        public static readonly string TAGP_CLM_ALMP_5_9 = "ALMP_5_9";
        public static readonly string TAGP_CLM_ALMP_5_10 = "ALMP_5_10";
        public static readonly string TAGP_CLM_ALMP_5_11 = "ALMP_5_11";
        public static readonly string TAGP_CLM_ALMP_5_12 = "ALMP_5_12";
        public static readonly string TAGP_CLM_ALMP_5_13 = "ALMP_5_13";
        public static readonly string TAGP_CLM_ALMP_5_14 = "ALMP_5_14";
        public static readonly string TAGP_CLM_ALMP_5_15 = "ALMP_5_15";
        public static readonly string TAGP_CLM_ALMP_5_16 = "ALMP_5_16";
        public static readonly string TAGP_CLM_ALMP_6_1 = "ALMP_6_1";
        public static readonly string TAGP_CLM_ALMP_6_2 = "ALMP_6_2";
        public static readonly string TAGP_CLM_ALMP_6_3 = "ALMP_6_3";
        public static readonly string TAGP_CLM_ALMP_6_4 = "ALMP_6_4";
        public static readonly string TAGP_CLM_ALMP_6_5 = "ALMP_6_5";
        public static readonly string TAGP_CLM_ALMP_6_6 = "ALMP_6_6";
        public static readonly string TAGP_CLM_ALMP_6_7 = "ALMP_6_7";
        public static readonly string TAGP_CLM_ALMP_6_8 = "ALMP_6_8";
        public static readonly string TAGP_CLM_ALMP_6_9 = "ALMP_6_9";
        public static readonly string TAGP_CLM_ALMP_6_10 = "ALMP_6_10";
        public static readonly string TAGP_CLM_ALMP_6_11 = "ALMP_6_11";
        public static readonly string TAGP_CLM_ALMP_6_12 = "ALMP_6_12";
        public static readonly string TAGP_CLM_ALMP_6_13 = "ALMP_6_13";
        public static readonly string TAGP_CLM_ALMP_6_14 = "ALMP_6_14";
        public static readonly string TAGP_CLM_ALMP_6_15 = "ALMP_6_15";
        public static readonly string TAGP_CLM_ALMP_6_16 = "ALMP_6_16";
        public static readonly string TAGP_CLM_ALMP_7_1 = "ALMP_7_1";
        public static readonly string TAGP_CLM_ALMP_7_2 = "ALMP_7_2";
        public static readonly string TAGP_CLM_ALMP_7_3 = "ALMP_7_3";
        public static readonly string TAGP_CLM_ALMP_7_4 = "ALMP_7_4";
        public static readonly string TAGP_CLM_ALMP_7_5 = "ALMP_7_5";
        public static readonly string TAGP_CLM_ALMP_7_6 = "ALMP_7_6";
        public static readonly string TAGP_CLM_ALMP_7_7 = "ALMP_7_7";
        public static readonly string TAGP_CLM_ALMP_7_8 = "ALMP_7_8";
        public static readonly string TAGP_CLM_ALMP_7_9 = "ALMP_7_9";
        public static readonly string TAGP_CLM_ALMP_7_10 = "ALMP_7_10";
        public static readonly string TAGP_CLM_ALMP_7_11 = "ALMP_7_11";
        public static readonly string TAGP_CLM_ALMP_7_12 = "ALMP_7_12";
        public static readonly string TAGP_CLM_ALMP_7_13 = "ALMP_7_13";
        public static readonly string TAGP_CLM_ALMP_7_14 = "ALMP_7_14";
        public static readonly string TAGP_CLM_ALMP_7_15 = "ALMP_7_15";
        public static readonly string TAGP_CLM_ALMP_7_16 = "ALMP_7_16";
        public static readonly string TAGP_CLM_ALMP_8_1 = "ALMP_8_1";
        public static readonly string TAGP_CLM_ALMP_8_2 = "ALMP_8_2";
        public static readonly string TAGP_CLM_ALMP_8_3 = "ALMP_8_3";
        public static readonly string TAGP_CLM_ALMP_8_4 = "ALMP_8_4";
        public static readonly string TAGP_CLM_ALMP_8_5 = "ALMP_8_5";
        public static readonly string TAGP_CLM_ALMP_8_6 = "ALMP_8_6";
        public static readonly string TAGP_CLM_ALMP_8_7 = "ALMP_8_7";
        public static readonly string TAGP_CLM_ALMP_8_8 = "ALMP_8_8";
        public static readonly string TAGP_CLM_ALMP_8_9 = "ALMP_8_9";
        public static readonly string TAGP_CLM_ALMP_8_10 = "ALMP_8_10";
        public static readonly string TAGP_CLM_ALMP_8_11 = "ALMP_8_11";
        public static readonly string TAGP_CLM_ALMP_8_12 = "ALMP_8_12";
        public static readonly string TAGP_CLM_ALMP_8_13 = "ALMP_8_13";
        public static readonly string TAGP_CLM_ALMP_8_14 = "ALMP_8_14";
        public static readonly string TAGP_CLM_ALMP_8_15 = "ALMP_8_15";
        public static readonly string TAGP_CLM_ALMP_8_16 = "ALMP_8_16";
        public static readonly string TAGP_CLM_ALMP_9_1 = "ALMP_9_1";
        public static readonly string TAGP_CLM_ALMP_9_2 = "ALMP_9_2";
        public static readonly string TAGP_CLM_ALMP_9_3 = "ALMP_9_3";
        public static readonly string TAGP_CLM_ALMP_9_4 = "ALMP_9_4";
        public static readonly string TAGP_CLM_ALMP_9_5 = "ALMP_9_5";
        public static readonly string TAGP_CLM_ALMP_9_6 = "ALMP_9_6";
        public static readonly string TAGP_CLM_ALMP_9_7 = "ALMP_9_7";
        public static readonly string TAGP_CLM_ALMP_9_8 = "ALMP_9_8";
        public static readonly string TAGP_CLM_ALMP_9_9 = "ALMP_9_9";
        public static readonly string TAGP_CLM_ALMP_9_10 = "ALMP_9_10";
        public static readonly string TAGP_CLM_ALMP_9_11 = "ALMP_9_11";
        public static readonly string TAGP_CLM_ALMP_9_12 = "ALMP_9_12";
        public static readonly string TAGP_CLM_ALMP_9_13 = "ALMP_9_13";
        public static readonly string TAGP_CLM_ALMP_9_14 = "ALMP_9_14";
        public static readonly string TAGP_CLM_ALMP_9_15 = "ALMP_9_15";
        public static readonly string TAGP_CLM_ALMP_9_16 = "ALMP_9_16";
        public static readonly string TAGP_CLM_ALMP_10_1 = "ALMP_10_1";
        public static readonly string TAGP_CLM_ALMP_10_2 = "ALMP_10_2";
        public static readonly string TAGP_CLM_ALMP_10_3 = "ALMP_10_3";
        public static readonly string TAGP_CLM_ALMP_10_4 = "ALMP_10_4";
        public static readonly string TAGP_CLM_ALMP_10_5 = "ALMP_10_5";
        public static readonly string TAGP_CLM_ALMP_10_6 = "ALMP_10_6";
        public static readonly string TAGP_CLM_ALMP_10_7 = "ALMP_10_7";
        public static readonly string TAGP_CLM_ALMP_10_8 = "ALMP_10_8";
        public static readonly string TAGP_CLM_ALMP_10_9 = "ALMP_10_9";
        public static readonly string TAGP_CLM_ALMP_10_10 = "ALMP_10_10";
        public static readonly string TAGP_CLM_ALMP_10_11 = "ALMP_10_11";
        public static readonly string TAGP_CLM_ALMP_10_12 = "ALMP_10_12";
        public static readonly string TAGP_CLM_ALMP_10_13 = "ALMP_10_13";
        public static readonly string TAGP_CLM_ALMP_10_14 = "ALMP_10_14";
        public static readonly string TAGP_CLM_ALMP_10_15 = "ALMP_10_15";
        public static readonly string TAGP_CLM_ALMP_10_16 = "ALMP_10_16";
        public static readonly string TAGP_CLM_ALMP_11_1 = "ALMP_11_1";
        public static readonly string TAGP_CLM_ALMP_11_2 = "ALMP_11_2";
        public static readonly string TAGP_CLM_ALMP_11_3 = "ALMP_11_3";
        public static readonly string TAGP_CLM_ALMP_11_4 = "ALMP_11_4";
        public static readonly string TAGP_CLM_ALMP_11_5 = "ALMP_11_5";
        public static readonly string TAGP_CLM_ALMP_11_6 = "ALMP_11_6";
        public static readonly string TAGP_CLM_ALMP_11_7 = "ALMP_11_7";
        public static readonly string TAGP_CLM_ALMP_11_8 = "ALMP_11_8";
        public static readonly string TAGP_CLM_ALMP_11_9 = "ALMP_11_9";
        public static readonly string TAGP_CLM_ALMP_11_10 = "ALMP_11_10";
        public static readonly string TAGP_CLM_ALMP_11_11 = "ALMP_11_11";
        public static readonly string TAGP_CLM_ALMP_11_12 = "ALMP_11_12";
        public static readonly string TAGP_CLM_ALMP_11_13 = "ALMP_11_13";
        public static readonly string TAGP_CLM_ALMP_11_14 = "ALMP_11_14";
        public static readonly string TAGP_CLM_ALMP_11_15 = "ALMP_11_15";
        public static readonly string TAGP_CLM_ALMP_11_16 = "ALMP_11_16";
        public static readonly string TAGP_CLM_ALMP_12_1 = "ALMP_12_1";
        public static readonly string TAGP_CLM_ALMP_12_2 = "ALMP_12_2";
        public static readonly string TAGP_CLM_ALMP_12_3 = "ALMP_12_3";
        public static readonly string TAGP_CLM_ALMP_12_4 = "ALMP_12_4";
        public static readonly string TAGP_CLM_ALMP_12_5 = "ALMP_12_5";
        public static readonly string TAGP_CLM_ALMP_12_6 = "ALMP_12_6";
        public static readonly string TAGP_CLM_ALMP_12_7 = "ALMP_12_7";
        public static readonly string TAGP_CLM_ALMP_12_8 = "ALMP_12_8";
        public static readonly string TAGP_CLM_ALMP_12_9 = "ALMP_12_9";
        public static readonly string TAGP_CLM_ALMP_12_10 = "ALMP_12_10";
        public static readonly string TAGP_CLM_ALMP_12_11 = "ALMP_12_11";
        public static readonly string TAGP_CLM_ALMP_12_12 = "ALMP_12_12";
        public static readonly string TAGP_CLM_ALMP_12_13 = "ALMP_12_13";
        public static readonly string TAGP_CLM_ALMP_12_14 = "ALMP_12_14";
        public static readonly string TAGP_CLM_ALMP_12_15 = "ALMP_12_15";
        public static readonly string TAGP_CLM_ALMP_12_16 = "ALMP_12_16";
        public static readonly string TAGP_CLM_ALMP_13_1 = "ALMP_13_1";
        public static readonly string TAGP_CLM_ALMP_13_2 = "ALMP_13_2";
        public static readonly string TAGP_CLM_ALMP_13_3 = "ALMP_13_3";
        public static readonly string TAGP_CLM_ALMP_13_4 = "ALMP_13_4";
        public static readonly string TAGP_CLM_ALMP_13_5 = "ALMP_13_5";
        public static readonly string TAGP_CLM_ALMP_13_6 = "ALMP_13_6";
        public static readonly string TAGP_CLM_ALMP_13_7 = "ALMP_13_7";
        public static readonly string TAGP_CLM_ALMP_13_8 = "ALMP_13_8";
        public static readonly string TAGP_CLM_ALMP_13_9 = "ALMP_13_9";
        public static readonly string TAGP_CLM_ALMP_13_10 = "ALMP_13_10";
        public static readonly string TAGP_CLM_ALMP_13_11 = "ALMP_13_11";
        public static readonly string TAGP_CLM_ALMP_13_12 = "ALMP_13_12";
        public static readonly string TAGP_CLM_ALMP_13_13 = "ALMP_13_13";
        public static readonly string TAGP_CLM_ALMP_13_14 = "ALMP_13_14";
        public static readonly string TAGP_CLM_ALMP_13_15 = "ALMP_13_15";
        public static readonly string TAGP_CLM_ALMP_13_16 = "ALMP_13_16";
        public static readonly string TAGP_CLM_ALMP_14_1 = "ALMP_14_1";
        public static readonly string TAGP_CLM_ALMP_14_2 = "ALMP_14_2";
        public static readonly string TAGP_CLM_ALMP_14_3 = "ALMP_14_3";
        public static readonly string TAGP_CLM_ALMP_14_4 = "ALMP_14_4";
        public static readonly string TAGP_CLM_ALMP_14_5 = "ALMP_14_5";
        public static readonly string TAGP_CLM_ALMP_14_6 = "ALMP_14_6";
        public static readonly string TAGP_CLM_ALMP_14_7 = "ALMP_14_7";
        public static readonly string TAGP_CLM_ALMP_14_8 = "ALMP_14_8";
        public static readonly string TAGP_CLM_ALMP_14_9 = "ALMP_14_9";
        public static readonly string TAGP_CLM_ALMP_14_10 = "ALMP_14_10";
        public static readonly string TAGP_CLM_ALMP_14_11 = "ALMP_14_11";
        public static readonly string TAGP_CLM_ALMP_14_12 = "ALMP_14_12";
        public static readonly string TAGP_CLM_ALMP_14_13 = "ALMP_14_13";
        public static readonly string TAGP_CLM_ALMP_14_14 = "ALMP_14_14";
        public static readonly string TAGP_CLM_ALMP_14_15 = "ALMP_14_15";
        public static readonly string TAGP_CLM_ALMP_14_16 = "ALMP_14_16";
        public static readonly string TAGP_CLM_ALMP_15_1 = "ALMP_15_1";
        public static readonly string TAGP_CLM_ALMP_15_2 = "ALMP_15_2";
        public static readonly string TAGP_CLM_ALMP_15_3 = "ALMP_15_3";
        public static readonly string TAGP_CLM_ALMP_15_4 = "ALMP_15_4";
        public static readonly string TAGP_CLM_ALMP_15_5 = "ALMP_15_5";
        public static readonly string TAGP_CLM_ALMP_15_6 = "ALMP_15_6";
        public static readonly string TAGP_CLM_ALMP_15_7 = "ALMP_15_7";
        public static readonly string TAGP_CLM_ALMP_15_8 = "ALMP_15_8";
        public static readonly string TAGP_CLM_ALMP_15_9 = "ALMP_15_9";
        public static readonly string TAGP_CLM_ALMP_15_10 = "ALMP_15_10";
        public static readonly string TAGP_CLM_ALMP_15_11 = "ALMP_15_11";
        public static readonly string TAGP_CLM_ALMP_15_12 = "ALMP_15_12";
        public static readonly string TAGP_CLM_ALMP_15_13 = "ALMP_15_13";
        public static readonly string TAGP_CLM_ALMP_15_14 = "ALMP_15_14";
        public static readonly string TAGP_CLM_ALMP_15_15 = "ALMP_15_15";
        public static readonly string TAGP_CLM_ALMP_15_16 = "ALMP_15_16";
        public static readonly string TAGP_CLM_ALMP_16_1 = "ALMP_16_1";
        public static readonly string TAGP_CLM_ALMP_16_2 = "ALMP_16_2";
        public static readonly string TAGP_CLM_ALMP_16_3 = "ALMP_16_3";
        public static readonly string TAGP_CLM_ALMP_16_4 = "ALMP_16_4";
        public static readonly string TAGP_CLM_ALMP_16_5 = "ALMP_16_5";
        public static readonly string TAGP_CLM_ALMP_16_6 = "ALMP_16_6";
        public static readonly string TAGP_CLM_ALMP_16_7 = "ALMP_16_7";
        public static readonly string TAGP_CLM_ALMP_16_8 = "ALMP_16_8";
        public static readonly string TAGP_CLM_ALMP_16_9 = "ALMP_16_9";
        public static readonly string TAGP_CLM_ALMP_16_10 = "ALMP_16_10";
        public static readonly string TAGP_CLM_ALMP_16_11 = "ALMP_16_11";
        public static readonly string TAGP_CLM_ALMP_16_12 = "ALMP_16_12";
        public static readonly string TAGP_CLM_ALMP_16_13 = "ALMP_16_13";
        public static readonly string TAGP_CLM_ALMP_16_14 = "ALMP_16_14";
        public static readonly string TAGP_CLM_ALMP_16_15 = "ALMP_16_15";
        public static readonly string TAGP_CLM_ALMP_16_16 = "ALMP_16_16";
        public static readonly string TAGP_CLM_ALMP_17_1 = "ALMP_17_1";
        public static readonly string TAGP_CLM_ALMP_17_2 = "ALMP_17_2";
        public static readonly string TAGP_CLM_ALMP_17_3 = "ALMP_17_3";
        public static readonly string TAGP_CLM_ALMP_17_4 = "ALMP_17_4";
        public static readonly string TAGP_CLM_ALMP_17_5 = "ALMP_17_5";
        public static readonly string TAGP_CLM_ALMP_17_6 = "ALMP_17_6";
        public static readonly string TAGP_CLM_ALMP_17_7 = "ALMP_17_7";
        public static readonly string TAGP_CLM_ALMP_17_8 = "ALMP_17_8";
        public static readonly string TAGP_CLM_ALMP_17_9 = "ALMP_17_9";
        public static readonly string TAGP_CLM_ALMP_17_10 = "ALMP_17_10";
        public static readonly string TAGP_CLM_ALMP_17_11 = "ALMP_17_11";
        public static readonly string TAGP_CLM_ALMP_17_12 = "ALMP_17_12";
        public static readonly string TAGP_CLM_ALMP_17_13 = "ALMP_17_13";
        public static readonly string TAGP_CLM_ALMP_17_14 = "ALMP_17_14";
        public static readonly string TAGP_CLM_ALMP_17_15 = "ALMP_17_15";
        public static readonly string TAGP_CLM_ALMP_17_16 = "ALMP_17_16";
        public static readonly string TAGP_CLM_ALMP_18_1 = "ALMP_18_1";
        public static readonly string TAGP_CLM_ALMP_18_2 = "ALMP_18_2";
        public static readonly string TAGP_CLM_ALMP_18_3 = "ALMP_18_3";
        public static readonly string TAGP_CLM_ALMP_18_4 = "ALMP_18_4";
        public static readonly string TAGP_CLM_ALMP_18_5 = "ALMP_18_5";
        public static readonly string TAGP_CLM_ALMP_18_6 = "ALMP_18_6";
        public static readonly string TAGP_CLM_ALMP_18_7 = "ALMP_18_7";
        public static readonly string TAGP_CLM_ALMP_18_8 = "ALMP_18_8";
        public static readonly string TAGP_CLM_ALMP_18_9 = "ALMP_18_9";
        public static readonly string TAGP_CLM_ALMP_18_10 = "ALMP_18_10";
        public static readonly string TAGP_CLM_ALMP_18_11 = "ALMP_18_11";
        public static readonly string TAGP_CLM_ALMP_18_12 = "ALMP_18_12";
        public static readonly string TAGP_CLM_ALMP_18_13 = "ALMP_18_13";
        public static readonly string TAGP_CLM_ALMP_18_14 = "ALMP_18_14";
        public static readonly string TAGP_CLM_ALMP_18_15 = "ALMP_18_15";
        public static readonly string TAGP_CLM_ALMP_18_16 = "ALMP_18_16";
        public static readonly string TAGP_CLM_ALMP_19_1 = "ALMP_19_1";
        public static readonly string TAGP_CLM_ALMP_19_2 = "ALMP_19_2";
        public static readonly string TAGP_CLM_ALMP_19_3 = "ALMP_19_3";
        public static readonly string TAGP_CLM_ALMP_19_4 = "ALMP_19_4";
        public static readonly string TAGP_CLM_ALMP_19_5 = "ALMP_19_5";
        public static readonly string TAGP_CLM_ALMP_19_6 = "ALMP_19_6";
        public static readonly string TAGP_CLM_ALMP_19_7 = "ALMP_19_7";
        public static readonly string TAGP_CLM_ALMP_19_8 = "ALMP_19_8";
        public static readonly string TAGP_CLM_ALMP_19_9 = "ALMP_19_9";
        public static readonly string TAGP_CLM_ALMP_19_10 = "ALMP_19_10";
        public static readonly string TAGP_CLM_ALMP_19_11 = "ALMP_19_11";
        public static readonly string TAGP_CLM_ALMP_19_12 = "ALMP_19_12";
        public static readonly string TAGP_CLM_ALMP_19_13 = "ALMP_19_13";
        public static readonly string TAGP_CLM_ALMP_19_14 = "ALMP_19_14";
        public static readonly string TAGP_CLM_ALMP_19_15 = "ALMP_19_15";
        public static readonly string TAGP_CLM_ALMP_19_16 = "ALMP_19_16";
        public static readonly string TAGP_CLM_ALMP_20_1 = "ALMP_20_1";
        public static readonly string TAGP_CLM_ALMP_20_2 = "ALMP_20_2";
        public static readonly string TAGP_CLM_ALMP_20_3 = "ALMP_20_3";
        public static readonly string TAGP_CLM_ALMP_20_4 = "ALMP_20_4";
        public static readonly string TAGP_CLM_ALMP_20_5 = "ALMP_20_5";
        public static readonly string TAGP_CLM_ALMP_20_6 = "ALMP_20_6";
        public static readonly string TAGP_CLM_ALMP_20_7 = "ALMP_20_7";
        public static readonly string TAGP_CLM_ALMP_20_8 = "ALMP_20_8";
        public static readonly string TAGP_CLM_ALMP_20_9 = "ALMP_20_9";
        public static readonly string TAGP_CLM_ALMP_20_10 = "ALMP_20_10";
        public static readonly string TAGP_CLM_ALMP_20_11 = "ALMP_20_11";
        public static readonly string TAGP_CLM_ALMP_20_12 = "ALMP_20_12";
        public static readonly string TAGP_CLM_ALMP_20_13 = "ALMP_20_13";
        public static readonly string TAGP_CLM_ALMP_20_14 = "ALMP_20_14";
        public static readonly string TAGP_CLM_ALMP_20_15 = "ALMP_20_15";
        public static readonly string TAGP_CLM_ALMP_20_16 = "ALMP_20_16";
        public static readonly string TAGP_CLM_ALMP_21_1 = "ALMP_21_1";
        public static readonly string TAGP_CLM_ALMP_21_2 = "ALMP_21_2";
        public static readonly string TAGP_CLM_ALMP_21_3 = "ALMP_21_3";
        public static readonly string TAGP_CLM_ALMP_21_4 = "ALMP_21_4";
        public static readonly string TAGP_CLM_ALMP_21_5 = "ALMP_21_5";
        public static readonly string TAGP_CLM_ALMP_21_6 = "ALMP_21_6";
        public static readonly string TAGP_CLM_ALMP_21_7 = "ALMP_21_7";
        public static readonly string TAGP_CLM_ALMP_21_8 = "ALMP_21_8";
        public static readonly string TAGP_CLM_ALMP_21_9 = "ALMP_21_9";
        public static readonly string TAGP_CLM_ALMP_21_10 = "ALMP_21_10";
        public static readonly string TAGP_CLM_ALMP_21_11 = "ALMP_21_11";
        public static readonly string TAGP_CLM_ALMP_21_12 = "ALMP_21_12";
        public static readonly string TAGP_CLM_ALMP_21_13 = "ALMP_21_13";
        public static readonly string TAGP_CLM_ALMP_21_14 = "ALMP_21_14";
        public static readonly string TAGP_CLM_ALMP_21_15 = "ALMP_21_15";
        public static readonly string TAGP_CLM_ALMP_21_16 = "ALMP_21_16";
        /// <summary>
        /// VLMR uses the same a-then-b layout, with a from 4 to 10 and b from 1 to 16: seven blocks
        /// of sixteen, 112 fields.
        /// </summary>
        public static readonly string TAGP_CLM_VLMR_4_1 = "VLMR_4_1";
        public static readonly string TAGP_CLM_VLMR_4_2 = "VLMR_4_2";
        public static readonly string TAGP_CLM_VLMR_4_3 = "VLMR_4_3";
        public static readonly string TAGP_CLM_VLMR_4_4 = "VLMR_4_4";
        public static readonly string TAGP_CLM_VLMR_4_5 = "VLMR_4_5";
        public static readonly string TAGP_CLM_VLMR_4_6 = "VLMR_4_6";
        public static readonly string TAGP_CLM_VLMR_4_7 = "VLMR_4_7";
        public static readonly string TAGP_CLM_VLMR_4_8 = "VLMR_4_8";
        public static readonly string TAGP_CLM_VLMR_4_9 = "VLMR_4_9";
        public static readonly string TAGP_CLM_VLMR_4_10 = "VLMR_4_10";
        public static readonly string TAGP_CLM_VLMR_4_11 = "VLMR_4_11";
        public static readonly string TAGP_CLM_VLMR_4_12 = "VLMR_4_12";
        public static readonly string TAGP_CLM_VLMR_4_13 = "VLMR_4_13";
        public static readonly string TAGP_CLM_VLMR_4_14 = "VLMR_4_14";
        public static readonly string TAGP_CLM_VLMR_4_15 = "VLMR_4_15";
        public static readonly string TAGP_CLM_VLMR_4_16 = "VLMR_4_16";
        public static readonly string TAGP_CLM_VLMR_5_1 = "VLMR_5_1";
        public static readonly string TAGP_CLM_VLMR_5_2 = "VLMR_5_2";
        public static readonly string TAGP_CLM_VLMR_5_3 = "VLMR_5_3";
        public static readonly string TAGP_CLM_VLMR_5_4 = "VLMR_5_4";
        public static readonly string TAGP_CLM_VLMR_5_5 = "VLMR_5_5";
        public static readonly string TAGP_CLM_VLMR_5_6 = "VLMR_5_6";
        public static readonly string TAGP_CLM_VLMR_5_7 = "VLMR_5_7";
        public static readonly string TAGP_CLM_VLMR_5_8 = "VLMR_5_8";
        public static readonly string TAGP_CLM_VLMR_5_9 = "VLMR_5_9";
        public static readonly string TAGP_CLM_VLMR_5_10 = "VLMR_5_10";
        public static readonly string TAGP_CLM_VLMR_5_11 = "VLMR_5_11";
        public static readonly string TAGP_CLM_VLMR_5_12 = "VLMR_5_12";
        public static readonly string TAGP_CLM_VLMR_5_13 = "VLMR_5_13";
        public static readonly string TAGP_CLM_VLMR_5_14 = "VLMR_5_14";
        public static readonly string TAGP_CLM_VLMR_5_15 = "VLMR_5_15";
        public static readonly string TAGP_CLM_VLMR_5_16 = "VLMR_5_16";
        public static readonly string TAGP_CLM_VLMR_6_1 = "VLMR_6_1";
        public static readonly string TAGP_CLM_VLMR_6_2 = "VLMR_6_2";
        public static readonly string TAGP_CLM_VLMR_6_3 = "VLMR_6_3";
        public static readonly string TAGP_CLM_VLMR_6_4 = "VLMR_6_4";
        public static readonly string TAGP_CLM_VLMR_6_5 = "VLMR_6_5";
        public static readonly string TAGP_CLM_VLMR_6_6 = "VLMR_6_6";
        public static readonly string TAGP_CLM_VLMR_6_7 = "VLMR_6_7";
        public static readonly string TAGP_CLM_VLMR_6_8 = "VLMR_6_8";
        public static readonly string TAGP_CLM_VLMR_6_9 = "VLMR_6_9";
        public static readonly string TAGP_CLM_VLMR_6_10 = "VLMR_6_10";
        public static readonly string TAGP_CLM_VLMR_6_11 = "VLMR_6_11";
        public static readonly string TAGP_CLM_VLMR_6_12 = "VLMR_6_12";
        public static readonly string TAGP_CLM_VLMR_6_13 = "VLMR_6_13";
        public static readonly string TAGP_CLM_VLMR_6_14 = "VLMR_6_14";
        public static readonly string TAGP_CLM_VLMR_6_15 = "VLMR_6_15";
        public static readonly string TAGP_CLM_VLMR_6_16 = "VLMR_6_16";
        public static readonly string TAGP_CLM_VLMR_7_1 = "VLMR_7_1";
        public static readonly string TAGP_CLM_VLMR_7_2 = "VLMR_7_2";
        public static readonly string TAGP_CLM_VLMR_7_3 = "VLMR_7_3";
        public static readonly string TAGP_CLM_VLMR_7_4 = "VLMR_7_4";
        public static readonly string TAGP_CLM_VLMR_7_5 = "VLMR_7_5";
        public static readonly string TAGP_CLM_VLMR_7_6 = "VLMR_7_6";
        public static readonly string TAGP_CLM_VLMR_7_7 = "VLMR_7_7";
        public static readonly string TAGP_CLM_VLMR_7_8 = "VLMR_7_8";
        public static readonly string TAGP_CLM_VLMR_7_9 = "VLMR_7_9";
        public static readonly string TAGP_CLM_VLMR_7_10 = "VLMR_7_10";
        public static readonly string TAGP_CLM_VLMR_7_11 = "VLMR_7_11";
        public static readonly string TAGP_CLM_VLMR_7_12 = "VLMR_7_12";
        public static readonly string TAGP_CLM_VLMR_7_13 = "VLMR_7_13";
        public static readonly string TAGP_CLM_VLMR_7_14 = "VLMR_7_14";
        public static readonly string TAGP_CLM_VLMR_7_15 = "VLMR_7_15";
        public static readonly string TAGP_CLM_VLMR_7_16 = "VLMR_7_16";
        public static readonly string TAGP_CLM_VLMR_8_1 = "VLMR_8_1";
        public static readonly string TAGP_CLM_VLMR_8_2 = "VLMR_8_2";
        public static readonly string TAGP_CLM_VLMR_8_3 = "VLMR_8_3";
        public static readonly string TAGP_CLM_VLMR_8_4 = "VLMR_8_4";
        public static readonly string TAGP_CLM_VLMR_8_5 = "VLMR_8_5";
        public static readonly string TAGP_CLM_VLMR_8_6 = "VLMR_8_6";
        public static readonly string TAGP_CLM_VLMR_8_7 = "VLMR_8_7";
        public static readonly string TAGP_CLM_VLMR_8_8 = "VLMR_8_8";
        public static readonly string TAGP_CLM_VLMR_8_9 = "VLMR_8_9";
        public static readonly string TAGP_CLM_VLMR_8_10 = "VLMR_8_10";
        public static readonly string TAGP_CLM_VLMR_8_11 = "VLMR_8_11";
        public static readonly string TAGP_CLM_VLMR_8_12 = "VLMR_8_12";
        public static readonly string TAGP_CLM_VLMR_8_13 = "VLMR_8_13";
        public static readonly string TAGP_CLM_VLMR_8_14 = "VLMR_8_14";
        public static readonly string TAGP_CLM_VLMR_8_15 = "VLMR_8_15";
        public static readonly string TAGP_CLM_VLMR_8_16 = "VLMR_8_16";
        public static readonly string TAGP_CLM_VLMR_9_1 = "VLMR_9_1";
        public static readonly string TAGP_CLM_VLMR_9_2 = "VLMR_9_2";
        public static readonly string TAGP_CLM_VLMR_9_3 = "VLMR_9_3";
        public static readonly string TAGP_CLM_VLMR_9_4 = "VLMR_9_4";
        public static readonly string TAGP_CLM_VLMR_9_5 = "VLMR_9_5";
        public static readonly string TAGP_CLM_VLMR_9_6 = "VLMR_9_6";
        public static readonly string TAGP_CLM_VLMR_9_7 = "VLMR_9_7";
        public static readonly string TAGP_CLM_VLMR_9_8 = "VLMR_9_8";
        public static readonly string TAGP_CLM_VLMR_9_9 = "VLMR_9_9";
        public static readonly string TAGP_CLM_VLMR_9_10 = "VLMR_9_10";
        public static readonly string TAGP_CLM_VLMR_9_11 = "VLMR_9_11";
        public static readonly string TAGP_CLM_VLMR_9_12 = "VLMR_9_12";
        public static readonly string TAGP_CLM_VLMR_9_13 = "VLMR_9_13";
        public static readonly string TAGP_CLM_VLMR_9_14 = "VLMR_9_14";
        public static readonly string TAGP_CLM_VLMR_9_15 = "VLMR_9_15";
        public static readonly string TAGP_CLM_VLMR_9_16 = "VLMR_9_16";
        public static readonly string TAGP_CLM_VLMR_10_1 = "VLMR_10_1";
        public static readonly string TAGP_CLM_VLMR_10_2 = "VLMR_10_2";
        public static readonly string TAGP_CLM_VLMR_10_3 = "VLMR_10_3";
        public static readonly string TAGP_CLM_VLMR_10_4 = "VLMR_10_4";
        public static readonly string TAGP_CLM_VLMR_10_5 = "VLMR_10_5";
        public static readonly string TAGP_CLM_VLMR_10_6 = "VLMR_10_6";
        public static readonly string TAGP_CLM_VLMR_10_7 = "VLMR_10_7";
        public static readonly string TAGP_CLM_VLMR_10_8 = "VLMR_10_8";
        public static readonly string TAGP_CLM_VLMR_10_9 = "VLMR_10_9";
        public static readonly string TAGP_CLM_VLMR_10_10 = "VLMR_10_10";
        public static readonly string TAGP_CLM_VLMR_10_11 = "VLMR_10_11";
        public static readonly string TAGP_CLM_VLMR_10_12 = "VLMR_10_12";
        public static readonly string TAGP_CLM_VLMR_10_13 = "VLMR_10_13";
        public static readonly string TAGP_CLM_VLMR_10_14 = "VLMR_10_14";
        public static readonly string TAGP_CLM_VLMR_10_15 = "VLMR_10_15";
        public static readonly string TAGP_CLM_VLMR_10_16 = "VLMR_10_16";
        /// <summary>
        /// RELN repeats that layout for a from 4 to 7: four blocks of sixteen, 64 fields.
        /// </summary>
        public static readonly string TAGP_CLM_RELN_4_1 = "RELN_4_1";
        public static readonly string TAGP_CLM_RELN_4_2 = "RELN_4_2";
        public static readonly string TAGP_CLM_RELN_4_3 = "RELN_4_3";
        public static readonly string TAGP_CLM_RELN_4_4 = "RELN_4_4";
        public static readonly string TAGP_CLM_RELN_4_5 = "RELN_4_5";
        public static readonly string TAGP_CLM_RELN_4_6 = "RELN_4_6";
        public static readonly string TAGP_CLM_RELN_4_7 = "RELN_4_7";
        public static readonly string TAGP_CLM_RELN_4_8 = "RELN_4_8";
        public static readonly string TAGP_CLM_RELN_4_9 = "RELN_4_9";
        public static readonly string TAGP_CLM_RELN_4_10 = "RELN_4_10";
        public static readonly string TAGP_CLM_RELN_4_11 = "RELN_4_11";
        public static readonly string TAGP_CLM_RELN_4_12 = "RELN_4_12";
        public static readonly string TAGP_CLM_RELN_4_13 = "RELN_4_13";
        public static readonly string TAGP_CLM_RELN_4_14 = "RELN_4_14";
        public static readonly string TAGP_CLM_RELN_4_15 = "RELN_4_15";
        public static readonly string TAGP_CLM_RELN_4_16 = "RELN_4_16";
        public static readonly string TAGP_CLM_RELN_5_1 = "RELN_5_1";
        public static readonly string TAGP_CLM_RELN_5_2 = "RELN_5_2";
        public static readonly string TAGP_CLM_RELN_5_3 = "RELN_5_3";
        public static readonly string TAGP_CLM_RELN_5_4 = "RELN_5_4";
        public static readonly string TAGP_CLM_RELN_5_5 = "RELN_5_5";
        public static readonly string TAGP_CLM_RELN_5_6 = "RELN_5_6";
        public static readonly string TAGP_CLM_RELN_5_7 = "RELN_5_7";
        public static readonly string TAGP_CLM_RELN_5_8 = "RELN_5_8";
        public static readonly string TAGP_CLM_RELN_5_9 = "RELN_5_9";
        public static readonly string TAGP_CLM_RELN_5_10 = "RELN_5_10";
        public static readonly string TAGP_CLM_RELN_5_11 = "RELN_5_11";
        public static readonly string TAGP_CLM_RELN_5_12 = "RELN_5_12";
        public static readonly string TAGP_CLM_RELN_5_13 = "RELN_5_13";
        public static readonly string TAGP_CLM_RELN_5_14 = "RELN_5_14";
        public static readonly string TAGP_CLM_RELN_5_15 = "RELN_5_15";
        public static readonly string TAGP_CLM_RELN_5_16 = "RELN_5_16";
        public static readonly string TAGP_CLM_RELN_6_1 = "RELN_6_1";
        public static readonly string TAGP_CLM_RELN_6_2 = "RELN_6_2";
        public static readonly string TAGP_CLM_RELN_6_3 = "RELN_6_3";
        public static readonly string TAGP_CLM_RELN_6_4 = "RELN_6_4";
        public static readonly string TAGP_CLM_RELN_6_5 = "RELN_6_5";
        public static readonly string TAGP_CLM_RELN_6_6 = "RELN_6_6";
        public static readonly string TAGP_CLM_RELN_6_7 = "RELN_6_7";
        public static readonly string TAGP_CLM_RELN_6_8 = "RELN_6_8";
        public static readonly string TAGP_CLM_RELN_6_9 = "RELN_6_9";
        public static readonly string TAGP_CLM_RELN_6_10 = "RELN_6_10";
        public static readonly string TAGP_CLM_RELN_6_11 = "RELN_6_11";
        public static readonly string TAGP_CLM_RELN_6_12 = "RELN_6_12";
        public static readonly string TAGP_CLM_RELN_6_13 = "RELN_6_13";
        public static readonly string TAGP_CLM_RELN_6_14 = "RELN_6_14";
        public static readonly string TAGP_CLM_RELN_6_15 = "RELN_6_15";
        public static readonly string TAGP_CLM_RELN_6_16 = "RELN_6_16";
        public static readonly string TAGP_CLM_RELN_7_1 = "RELN_7_1";
        public static readonly string TAGP_CLM_RELN_7_2 = "RELN_7_2";
        public static readonly string TAGP_CLM_RELN_7_3 = "RELN_7_3";
        public static readonly string TAGP_CLM_RELN_7_4 = "RELN_7_4";
        public static readonly string TAGP_CLM_RELN_7_5 = "RELN_7_5";
        public static readonly string TAGP_CLM_RELN_7_6 = "RELN_7_6";
        public static readonly string TAGP_CLM_RELN_7_7 = "RELN_7_7";
        public static readonly string TAGP_CLM_RELN_7_8 = "RELN_7_8";
        public static readonly string TAGP_CLM_RELN_7_9 = "RELN_7_9";
        public static readonly string TAGP_CLM_RELN_7_10 = "RELN_7_10";
        public static readonly string TAGP_CLM_RELN_7_11 = "RELN_7_11";
        public static readonly string TAGP_CLM_RELN_7_12 = "RELN_7_12";
        public static readonly string TAGP_CLM_RELN_7_13 = "RELN_7_13";
        public static readonly string TAGP_CLM_RELN_7_14 = "RELN_7_14";
        public static readonly string TAGP_CLM_RELN_7_15 = "RELN_7_15";
        public static readonly string TAGP_CLM_RELN_7_16 = "RELN_7_16";
        /// <summary>
        /// PHAS has a single block, PHAS_4_1 to PHAS_4_16. No PHAS_5 names are declared.
        /// </summary>
        public static readonly string TAGP_CLM_PHAS_4_1 = "PHAS_4_1";
        public static readonly string TAGP_CLM_PHAS_4_2 = "PHAS_4_2";
        public static readonly string TAGP_CLM_PHAS_4_3 = "PHAS_4_3";
        public static readonly string TAGP_CLM_PHAS_4_4 = "PHAS_4_4";
        public static readonly string TAGP_CLM_PHAS_4_5 = "PHAS_4_5";
        public static readonly string TAGP_CLM_PHAS_4_6 = "PHAS_4_6";
        public static readonly string TAGP_CLM_PHAS_4_7 = "PHAS_4_7";
        public static readonly string TAGP_CLM_PHAS_4_8 = "PHAS_4_8";
        public static readonly string TAGP_CLM_PHAS_4_9 = "PHAS_4_9";
        public static readonly string TAGP_CLM_PHAS_4_10 = "PHAS_4_10";
        public static readonly string TAGP_CLM_PHAS_4_11 = "PHAS_4_11";
        public static readonly string TAGP_CLM_PHAS_4_12 = "PHAS_4_12";
        public static readonly string TAGP_CLM_PHAS_4_13 = "PHAS_4_13";
        public static readonly string TAGP_CLM_PHAS_4_14 = "PHAS_4_14";
        public static readonly string TAGP_CLM_PHAS_4_15 = "PHAS_4_15";
        public static readonly string TAGP_CLM_PHAS_4_16 = "PHAS_4_16";
        /// <summary>
        /// JMOD, JBST, JALM, JPV, JSV and JMV have letters after the J, unlike J01 to J32.
        /// int.Parse on the text after CNCT_0_J works for J01 but throws FormatException for JMOD.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_JMOD = "CNCT_0_JMOD";
        public static readonly string TAGP_CLM_CNCT_0_JBST = "CNCT_0_JBST";
        public static readonly string TAGP_CLM_CNCT_0_JALM = "CNCT_0_JALM";
        public static readonly string TAGP_CLM_CNCT_0_JPV = "CNCT_0_JPV";
        public static readonly string TAGP_CLM_CNCT_0_JSV = "CNCT_0_JSV";
        public static readonly string TAGP_CLM_CNCT_0_JMV = "CNCT_0_JMV";
        /// <summary>
        /// B01 to B10 continue the CNCT_0_ series with ten names, zero-padded like the J and Q
        /// series.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_B01 = "CNCT_0_B01";
        public static readonly string TAGP_CLM_CNCT_0_B02 = "CNCT_0_B02";
        public static readonly string TAGP_CLM_CNCT_0_B03 = "CNCT_0_B03";
        public static readonly string TAGP_CLM_CNCT_0_B04 = "CNCT_0_B04";
        public static readonly string TAGP_CLM_CNCT_0_B05 = "CNCT_0_B05";
        public static readonly string TAGP_CLM_CNCT_0_B06 = "CNCT_0_B06";
        public static readonly string TAGP_CLM_CNCT_0_B07 = "CNCT_0_B07";
        public static readonly string TAGP_CLM_CNCT_0_B08 = "CNCT_0_B08";
        public static readonly string TAGP_CLM_CNCT_0_B09 = "CNCT_0_B09";
        public static readonly string TAGP_CLM_CNCT_0_B10 = "CNCT_0_B10";
        public static readonly string TAGP_CLM_BTAC_4 = "BTAC_4";
        public static readonly string TAGP_CLM_BTA2_4 = "BTA2_4";
        public static readonly string TAGP_CLM_MBOT_4 = "MBOT_4";
        /// <summary>
        /// FPSW_m_n is ordered by n first (1 to 10) and m second (4 to 8), fifty fields. FPSW_m_n
        /// sits at zero-based offset (n - 1) * 5 + (m - 4), so FPSW_7_3 gives 10 + 3 = 13, the
        /// fourteenth field. This nesting is the opposite of ALMP, VLMR and RELN, where the middle
        /// number is the outer loop.
        /// </summary>
        public static readonly string TAGP_CLM_FPSW_4_1 = "FPSW_4_1";
        public static readonly string TAGP_CLM_FPSW_5_1 = "FPSW_5_1";
        public static readonly string TAGP_CLM_FPSW_6_1 = "FPSW_6_1";
        public static readonly string TAGP_CLM_FPSW_7_1 = "FPSW_7_1";
        public static readonly string TAGP_CLM_FPSW_8_1 = "FPSW_8_1";
        public static readonly string TAGP_CLM_FPSW_4_2 = "FPSW_4_2";
        public static readonly string TAGP_CLM_FPSW_5_2 = "FPSW_5_2";
        public static readonly string TAGP_CLM_FPSW_6_2 = "FPSW_6_2";
        public static readonly string TAGP_CLM_FPSW_7_2 = "FPSW_7_2";
        public static readonly string TAGP_CLM_FPSW_8_2 = "FPSW_8_2";
        public static readonly string TAGP_CLM_FPSW_4_3 = "FPSW_4_3";
        public static readonly string TAGP_CLM_FPSW_5_3 = "FPSW_5_3";
        public static readonly string TAGP_CLM_FPSW_6_3 = "FPSW_6_3";
        public static readonly string TAGP_CLM_FPSW_7_3 = "FPSW_7_3";
        public static readonly string TAGP_CLM_FPSW_8_3 = "FPSW_8_3";
        public static readonly string TAGP_CLM_FPSW_4_4 = "FPSW_4_4";
        public static readonly string TAGP_CLM_FPSW_5_4 = "FPSW_5_4";
        public static readonly string TAGP_CLM_FPSW_6_4 = "FPSW_6_4";
        public static readonly string TAGP_CLM_FPSW_7_4 = "FPSW_7_4";
        public static readonly string TAGP_CLM_FPSW_8_4 = "FPSW_8_4";
        public static readonly string TAGP_CLM_FPSW_4_5 = "FPSW_4_5";
        public static readonly string TAGP_CLM_FPSW_5_5 = "FPSW_5_5";
        public static readonly string TAGP_CLM_FPSW_6_5 = "FPSW_6_5";
        public static readonly string TAGP_CLM_FPSW_7_5 = "FPSW_7_5";
        public static readonly string TAGP_CLM_FPSW_8_5 = "FPSW_8_5";
        public static readonly string TAGP_CLM_FPSW_4_6 = "FPSW_4_6";
        public static readonly string TAGP_CLM_FPSW_5_6 = "FPSW_5_6";
        public static readonly string TAGP_CLM_FPSW_6_6 = "FPSW_6_6";
        public static readonly string TAGP_CLM_FPSW_7_6 = "FPSW_7_6";
        public static readonly string TAGP_CLM_FPSW_8_6 = "FPSW_8_6";
        public static readonly string TAGP_CLM_FPSW_4_7 = "FPSW_4_7";
        public static readonly string TAGP_CLM_FPSW_5_7 = "FPSW_5_7";
        public static readonly string TAGP_CLM_FPSW_6_7 = "FPSW_6_7";
        public static readonly string TAGP_CLM_FPSW_7_7 = "FPSW_7_7";
        public static readonly string TAGP_CLM_FPSW_8_7 = "FPSW_8_7";
        public static readonly string TAGP_CLM_FPSW_4_8 = "FPSW_4_8";
        public static readonly string TAGP_CLM_FPSW_5_8 = "FPSW_5_8";
        public static readonly string TAGP_CLM_FPSW_6_8 = "FPSW_6_8";
        public static readonly string TAGP_CLM_FPSW_7_8 = "FPSW_7_8";
        public static readonly string TAGP_CLM_FPSW_8_8 = "FPSW_8_8";
        public static readonly string TAGP_CLM_FPSW_4_9 = "FPSW_4_9";
        public static readonly string TAGP_CLM_FPSW_5_9 = "FPSW_5_9";
        public static readonly string TAGP_CLM_FPSW_6_9 = "FPSW_6_9";
        public static readonly string TAGP_CLM_FPSW_7_9 = "FPSW_7_9";
        public static readonly string TAGP_CLM_FPSW_8_9 = "FPSW_8_9";
        public static readonly string TAGP_CLM_FPSW_4_10 = "FPSW_4_10";
        public static readonly string TAGP_CLM_FPSW_5_10 = "FPSW_5_10";
        public static readonly string TAGP_CLM_FPSW_6_10 = "FPSW_6_10";
        public static readonly string TAGP_CLM_FPSW_7_10 = "FPSW_7_10";
        public static readonly string TAGP_CLM_FPSW_8_10 = "FPSW_8_10";
        public static readonly string TAGP_CLM_TMUO_4 = "TMUO_4";
        public static readonly string TAGP_CLM_SPST_4 = "SPST_4";
        public static readonly string TAGP_CLM_IOPN_4 = "IOPN_4";
        /// <summary>
        /// IOPN has a bare _4 form, while MOPN_4 comes with indices 1 and 2 only.
        /// </summary>
        public static readonly string TAGP_CLM_MOPN_4_1 = "MOPN_4_1";
        public static readonly string TAGP_CLM_MOPN_4_2 = "MOPN_4_2";
        public static readonly string TAGP_CLM_PRCN_4 = "PRCN_4";
        public static readonly string TAGP_CLM_FMTX_4_1 = "FMTX_4_1";
        /// <summary>
        /// FMTX_4 has only index 1, and FBTN_4 has indices 1 to 5.
        /// </summary>
        public static readonly string TAGP_CLM_FBTN_4_1 = "FBTN_4_1";
        public static readonly string TAGP_CLM_FBTN_4_2 = "FBTN_4_2";
        public static readonly string TAGP_CLM_FBTN_4_3 = "FBTN_4_3";
        public static readonly string TAGP_CLM_FBTN_4_4 = "FBTN_4_4";
        public static readonly string TAGP_CLM_FBTN_4_5 = "FBTN_4_5";
        public static readonly string TAGP_CLM_SMDN_4 = "SMDN_4";
        /// <summary>
        /// CNCT_0_TMI is a connection name declared here among the four-character codes, apart from
        /// every other CNCT_0_ block. A scan of those blocks alone misses it.
        /// </summary>
        public static readonly string TAGP_CLM_CNCT_0_TMI = "CNCT_0_TMI";
        public static readonly string TAGP_CLM_SCND_4 = "SCND_4";
        public static readonly string TAGP_CLM_ICFX_4 = "ICFX_4";
        public static readonly string TAGP_CLM_PWRP_4 = "PWRP_4";
        public static readonly string TAGP_CLM_PWRP_5 = "PWRP_5";
        public static readonly string TAGP_CLM_TMPC_4 = "TMPC_4";
        public static readonly string TAGP_CLM_BCCT_4 = "BCCT_4";
        public static readonly string TAGP_CLM_ACCT_4 = "ACCT_4";
        public static readonly string TAGP_CLM_NCIS_4 = "NCIS_4";
        public static readonly string TAGP_CLM_SIMN_4 = "SIMN_4";
        public static readonly string TAGP_CLM_PAAD_4 = "PAAD_4";
        public static readonly string TAGP_CLM_PADT_4 = "PADT_4";
        public static readonly string TAGP_CLM_PADT_5 = "PADT_5";
        public static readonly string TAGP_CLM_DA1D_4 = "DA1D_4";
        public static readonly string TAGP_CLM_DA2D_4 = "DA2D_4";
        public static readonly string TAGP_CLM_DALH_4 = "DALH_4";
        public static readonly string TAGP_CLM_DALH_5 = "DALH_5";
        public static readonly string TAGP_CLM_LKAV_4 = "LKAV_4";
        public static readonly string TAGP_CLM_OSAD_4 = "OSAD_4";
        public static readonly string TAGP_CLM_STUT_4 = "STUT_4";
        public static readonly string TAGP_CLM_ISST_4 = "ISST_4";
        public static readonly string TAGP_CLM_NSST_4 = "NSST_4";
        public static readonly string TAGP_CLM_ADBT_4 = "ADBT_4";
        public static readonly string TAGP_CLM_BEWT_4 = "BEWT_4";
        public static readonly string TAGP_CLM_DFWT_4 = "DFWT_4";
        public static readonly string TAGP_CLM_SVKW_4 = "SVKW_4";
        public static readonly string TAGP_CLM_GUPV_4 = "GUPV_4";
        public static readonly string TAGP_CLM_PBTP_4 = "PBTP_4";
        public static readonly string TAGP_CLM_PCFX_4 = "PCFX_4";
        public static readonly string TAGP_CLM_CNFX_4 = "CNFX_4";
        public static readonly string TAGP_CLM_OPAS_4 = "OPAS_4";
        public static readonly string TAGP_CLM_IPAS_4 = "IPAS_4";
        public static readonly string TAGP_CLM_INAS_4 = "INAS_4";
        public static readonly string TAGP_CLM_NPAS_4 = "NPAS_4";
        public static readonly string TAGP_CLM_D1AS_4 = "D1AS_4";
        public static readonly string TAGP_CLM_D2AS_4 = "D2AS_4";
        public static readonly string TAGP_CLM_OTAS_4 = "OTAS_4";
        public static readonly string TAGP_CLM_MNOD_4 = "MNOD_4";
        public static readonly string TAGP_CLM_UBFX_4 = "UBFX_4";
        public static readonly string TAGP_CLM_CSDT_4 = "CSDT_4";
        public static readonly string TAGP_CLM_USSV_4 = "USSV_4";
        public static readonly string TAGP_CLM_ATSV_4 = "ATSV_4";
        public static readonly string TAGP_CLM_MGTC_4 = "MGTC_4";
        public static readonly string TAGP_CLM_SALE_4 = "SALE_4";
        public static readonly string TAGP_CLM_BECR_4 = "BECR_4";
        public static readonly string TAGP_CLM_USBC_4 = "USBC_4";
        public static readonly string TAGP_CLM_USBC_5 = "USBC_5";
        public static readonly string TAGP_CLM_ATBC_4 = "ATBC_4";
        public static readonly string TAGP_CLM_ATBC_5 = "ATBC_5";
        public static readonly string TAGP_CLM_COBC_4 = "COBC_4";
        public static readonly string TAGP_CLM_LKAD_4 = "LKAD_4";
        public static readonly string TAGP_CLM_AESC_4 = "AESC_4";
        public static readonly string TAGP_CLM_APGN_4 = "APGN_4";
        /// <summary>
        /// AGIT_4 runs through indices 1 to 8.
        /// </summary>
        public static readonly string TAGP_CLM_AGIT_4_1 = "AGIT_4_1";
        public static readonly string TAGP_CLM_AGIT_4_2 = "AGIT_4_2";
        public static readonly string TAGP_CLM_AGIT_4_3 = "AGIT_4_3";
        public static readonly string TAGP_CLM_AGIT_4_4 = "AGIT_4_4";
        public static readonly string TAGP_CLM_AGIT_4_5 = "AGIT_4_5";
        public static readonly string TAGP_CLM_AGIT_4_6 = "AGIT_4_6";
        public static readonly string TAGP_CLM_AGIT_4_7 = "AGIT_4_7";
        public static readonly string TAGP_CLM_AGIT_4_8 = "AGIT_4_8";
        public static readonly string TAGP_CLM_AETM_4 = "AETM_4";
        public static readonly string TAGP_CLM_ASPH_4 = "ASPH_4";
        public static readonly string TAGP_CLM_CABP_4 = "CABP_4";

        // 03_0151 TOKUCHU DRAW対応
        public static readonly string TAGP_CLM_TOKUCHU_COLUMN_NAME = "COLUMN_NAME";
        /// <summary>
        /// Of these four fields, only TOKUCHU_VALUE keeps that word in its value. The others store
        /// COLUMN_NAME, VALUE_TYPE and FLAGS. "FLAGS" is also the tail of every name in
        /// TAG_PARAMETER_FLAGS_TABLE_LIST, so a text search for it finds more than this column.
        /// </summary>
        public static readonly string TAGP_CLM_TOKUCHU_VALUE = "TOKUCHU_VALUE";
        public static readonly string TAGP_CLM_TOKUCHU_VALUE_TYPE = "VALUE_TYPE";
        public static readonly string TAGP_CLM_TOKUCHU_FLAGS = "FLAGS";

        // TAG Column Name
        public static readonly string TAGP_CLM_TAG_NAME = "TAG_NAME";
        /// <summary>
        /// From TAG_NAME on, the column names are whole words without a numeric part. Some run the
        /// words together (TAGCOMMENT, SWPOSITION, UPPERWINDOW) and others separate them
        /// (ALARM_PROFILE_ID), so a value's spelling cannot be inferred from the words it contains.
        /// </summary>
        public static readonly string TAGP_CLM_TAGCOMMENT = "TAGCOMMENT";
        public static readonly string TAGP_CLM_SWPOSITION = "SWPOSITION";
        public static readonly string TAGP_CLM_LABEL = "LABEL";
        public static readonly string TAGP_CLM_COLOR1 = "COLOR1";
        public static readonly string TAGP_CLM_COLOR2 = "COLOR2";
        public static readonly string TAGP_CLM_SECURITY = "SECURITY";
        public static readonly string TAGP_CLM_TAGMARK = "TAGMARK";
        public static readonly string TAGP_CLM_UPPERWINDOW = "UPPERWINDOW";
        public static readonly string TAGP_CLM_HELP = "HELP";
        public static readonly string TAGP_CLM_MESSAGE = "MESSAGE";
        /// <summary>
        /// The field name has an underscore, ALARM_LEVEL, but the stored value is "ALARMLEVEL" with
        /// none, unlike ALARM_PROFILE_ID or ALARM_PRIORITY below.
        /// </summary>
        public static readonly string TAGP_CLM_ALARM_LEVEL = "ALARMLEVEL";
        public static readonly string TAGP_CLM_UPPEREQUIPMENT = "UPPEREQUIPMENT";
        public static readonly string TAGP_CLM_DETECTION = "DETECTION";
        public static readonly string TAGP_CLM_ALARM_PROFILE_ID = "ALARM_PROFILE_ID";
        /// <summary>
        /// Two columns, ALARM_PRIORITY and TAG_MARK_COLOR, each have a companion with _ORIGINAL
        /// appended. In each pair the _ORIGINAL field is declared first.
        /// </summary>
        public static readonly string TAGP_CLM_ALARM_PRIORITY_ORIGINAL = "ALARM_PRIORITY_ORIGINAL";
        public static readonly string TAGP_CLM_ALARM_PRIORITY = "ALARM_PRIORITY";
        public static readonly string TAGP_CLM_TAG_MARK_COLOR_ORIGINAL = "TAG_MARK_COLOR_ORIGINAL";
        public static readonly string TAGP_CLM_TAG_MARK_COLOR = "TAG_MARK_COLOR";
        public static readonly string TAGP_CLM_ALARM_USER = "ALARM_USER";
        public static readonly string TAGP_CLM_PURPOSE = "PURPOSE";
        public static readonly string TAGP_CLM_CONSEQUENCE = "CONSEQUENCE";
        public static readonly string TAGP_CLM_TIME_TO_RESPOND = "TIME_TO_RESPOND";
        public static readonly string TAGP_CLM_GUIDANCE = "GUIDANCE";
        public static readonly string TAGP_CLM_AUTO_CLEAR = "AUTO_CLEAR";
        public static readonly string TAGP_CLM_MONITORING_DENIED_USER = "MONITORING_DENIED_USER";
        /// <summary>
        /// Four user columns come in pairs, the bare name and the same name with _G:
        /// MONITORING_DENIED_USER, ACKNOWLEDGEMENT_DENIED_USER, MANUAL_RESET_PERMITTED_USER and
        /// MANUAL_RESET_DENIED_USER. ALARM_USER above has no _G partner.
        /// </summary>
        public static readonly string TAGP_CLM_MONITORING_DENIED_USER_G = "MONITORING_DENIED_USER_G";
        public static readonly string TAGP_CLM_ACKNOWLEDGEMENT_DENIED_USER = "ACKNOWLEDGEMENT_DENIED_USER";
        public static readonly string TAGP_CLM_ACKNOWLEDGEMENT_DENIED_USER_G = "ACKNOWLEDGEMENT_DENIED_USER_G";
        public static readonly string TAGP_CLM_MANUAL_RESET_PERMITTED_USER = "MANUAL_RESET_PERMITTED_USER";
        public static readonly string TAGP_CLM_MANUAL_RESET_PERMITTED_USER_G = "MANUAL_RESET_PERMITTED_USER_G";
        public static readonly string TAGP_CLM_MANUAL_RESET_DENIED_USER = "MANUAL_RESET_DENIED_USER";
        public static readonly string TAGP_CLM_MANUAL_RESET_DENIED_USER_G = "MANUAL_RESET_DENIED_USER_G";
        public static readonly string TAGP_CLM_ALARM_GROUP = "ALARM_GROUP";
        public static readonly string TAGP_CLM_SHELVING = "SHELVING";
        public static readonly string TAGP_CLM_SIGNALNAME = "SIGNALNAME";
        public static readonly string TAGP_CLM_DESTINATIONTAGNAME = "DESTINATIONTAGNAME";
        public static readonly string TAGP_CLM_PARAMETER2 = "PARAMETER2";
        public static readonly string TAGP_CLM_COMMENT = "COMMENT";
        public static readonly string TAGP_CLM_COLOR = "COLOR";
        public static readonly string TAGP_CLM_RELATEDWINDOWNAME = "RELATEDWINDOWNAME";
        /// <summary>
        /// DATA and FORMAT alternate for indices 1 to 3, six fields. The index follows the word
        /// directly, DATA1 rather than DATA_1.
        /// </summary>
        public static readonly string TAGP_CLM_DATA1 = "DATA1";
        public static readonly string TAGP_CLM_FORMAT1 = "FORMAT1";
        public static readonly string TAGP_CLM_DATA2 = "DATA2";
        public static readonly string TAGP_CLM_FORMAT2 = "FORMAT2";
        public static readonly string TAGP_CLM_DATA3 = "DATA3";
        public static readonly string TAGP_CLM_FORMAT3 = "FORMAT3";

        // TAG Paramerter Type
        public static readonly string TAGP_PARAM_BKTX = "BKTX";
        /// <summary>
        /// Together with TAGP_PARAM_BKTX above, these are five four-letter codes, each stored as
        /// the same text as its field suffix. EXCLUSION_PARAMETER_SET (BKTX, ALAS, MTRX) and
        /// GENERIC_NAME_PARAMETER_SET (GNNL, OGNL) below copy these strings at type initialization,
        /// so editing a value here changes what those sets match.
        /// </summary>
        public static readonly string TAGP_PARAM_ALAS = "ALAS";
        public static readonly string TAGP_PARAM_MTRX = "MTRX";
        public static readonly string TAGP_PARAM_GNNL = "GNNL";
        public static readonly string TAGP_PARAM_OGNL = "OGNL";

        // Table Name List
        public static readonly IList<string> TAG_PARAMETER_TABLE_LIST
            = new List<string>()
                {
                    TABLE_NAME_ENG_FBP_CMN01,
                    TABLE_NAME_ENG_FBP_CMN02,
                    TABLE_NAME_ENG_FBP_REGBLK01,
                    TABLE_NAME_ENG_FBP_REGBLK02,
                    TABLE_NAME_ENG_FBP_REGBLK03,
                    TABLE_NAME_ENG_FBP_REGBLK04,
                    TABLE_NAME_ENG_FBP_SEQ,
                    TABLE_NAME_ENG_FBP_GP_CALC,
                    TABLE_NAME_ENG_FBP_SWITCH,
                    TABLE_NAME_ENG_FBP_SEQELE01,
                    TABLE_NAME_ENG_FBP_SEQELE02,
                    TABLE_NAME_ENG_FBP_FPBLK,
                    TABLE_NAME_ENG_FBP_LOGIC_OPE,
                    TABLE_NAME_ENG_FBP_UNIT_OPE,
                    TABLE_NAME_ENG_FBP_UNIT_INST,
                    TABLE_NAME_ENG_FBP_OFFSITE,
                    TABLE_NAME_ENG_FBP_USRCSTM,
                    
                    TABLE_NAME_ENG_SW_GS,
                    TABLE_NAME_ENG_SW_CS,
                    TABLE_NAME_ENG_MSG_ANNUNCIATOR,
                    TABLE_NAME_ENG_MSG_SIGNAL,
                    TABLE_NAME_ENG_MSG_OPGUIDE,
                    TABLE_NAME_ENG_MSG_PRINT
                };

        // 03_0151 TOKUCHU DRAW対応
        public static readonly IList<string> TAG_PARAMETER_TOKUCHU_TABLE_LIST
        = new List<string>()
                {
                    TABLE_NAME_ENG_FBP_CMN01,
                    TABLE_NAME_ENG_FBP_CMN02,
                    TABLE_NAME_ENG_FBP_REGBLK01,
                    TABLE_NAME_ENG_FBP_REGBLK02,
                    TABLE_NAME_ENG_FBP_REGBLK03,
                    TABLE_NAME_ENG_FBP_REGBLK04,
                    TABLE_NAME_ENG_FBP_SEQ,
                    TABLE_NAME_ENG_FBP_GENERICTAG,
                    TABLE_NAME_ENG_FBP_GP_CALC,
                    TABLE_NAME_ENG_FBP_SWITCH,
                    TABLE_NAME_ENG_FBP_SEQELE01,
                    TABLE_NAME_ENG_FBP_SEQELE02,
                    TABLE_NAME_ENG_FBP_FPBLK,
                    TABLE_NAME_ENG_FBP_LOGIC_OPE,
                    TABLE_NAME_ENG_FBP_UNIT_OPE,
                    TABLE_NAME_ENG_FBP_UNIT_INST,
                    TABLE_NAME_ENG_FBP_OFFSITE,
                    TABLE_NAME_ENG_FBP_USRCSTM,
                    TABLE_NAME_ENG_FBP_TOKUCHU,
                    TABLE_NAME_REF_FBP_MODULE_MASTERED,
                    
                    TABLE_NAME_ENG_SW_GS,
                    TABLE_NAME_ENG_SW_CS,
                    TABLE_NAME_ENG_MSG_ANNUNCIATOR,
                    TABLE_NAME_ENG_MSG_SIGNAL,
                    TABLE_NAME_ENG_MSG_OPGUIDE,
                    TABLE_NAME_ENG_MSG_PRINT
                };

        /// <summary>
        /// This is a HashSet despite the LIST in its name, so it has no order or index; it serves
        /// Contains checks, which hash the string instead of scanning. Its six members are the last
        /// six entries of both ordered table lists above: indices 17 to 22 in
        /// TAG_PARAMETER_TABLE_LIST and 20 to 25 in TAG_PARAMETER_TOKUCHU_TABLE_LIST. They are also
        /// the six values of TAG_PARAMETER_TAGTYPE2_TABLE_MAP, so adding a table to one of these
        /// without the others breaks that match.
        /// </summary>
        public static readonly HashSet<string> TAG_PARAMETER_REF_TAG_TABLE_LIST
            = new HashSet<string>
                {
                    TABLE_NAME_ENG_SW_GS,
                    TABLE_NAME_ENG_SW_CS,
                    TABLE_NAME_ENG_MSG_ANNUNCIATOR,
                    TABLE_NAME_ENG_MSG_SIGNAL,
                    TABLE_NAME_ENG_MSG_OPGUIDE,
                    TABLE_NAME_ENG_MSG_PRINT
                };

        /// <summary>
        /// Collection-initializer syntax calls Add for each pair, so a repeated key here would
        /// throw ArgumentException during type initialization and make the whole class unusable.
        /// Keys use the default ordinal, case-sensitive comparer, so "GS" finds ENG_SW_GS but "gs"
        /// does not. The indexer throws KeyNotFoundException for a key such as "XX", while
        /// TryGetValue returns false instead. Every value is a member of
        /// TAG_PARAMETER_REF_TAG_TABLE_LIST.
        /// </summary>
        public static readonly IDictionary<string, string> TAG_PARAMETER_TAGTYPE2_TABLE_MAP
            = new Dictionary<string, string>
                {
                    { "GS", TABLE_NAME_ENG_SW_GS },
                    { "SW", TABLE_NAME_ENG_SW_CS },
                    { "AN", TABLE_NAME_ENG_MSG_ANNUNCIATOR },
                    { "EV", TABLE_NAME_ENG_MSG_SIGNAL },
                    { "OG", TABLE_NAME_ENG_MSG_OPGUIDE },
                    { "PR", TABLE_NAME_ENG_MSG_PRINT }
                };

        /// <summary>
        /// Three table names: ENG_FBP_FILEINDEX, ENG_FBP_CMN01 and ENG_FBP_GENERICTAG.
        /// ENG_FBP_FILEINDEX appears in no other collection here, and ENG_FBP_GENERICTAG is absent
        /// from TAG_PARAMETER_TABLE_LIST, so this set is not a subset of that list. Exposed as
        /// ICollection&lt;string&gt;, it offers Contains, Add and Remove but not set operations
        /// such as IsSubsetOf without a cast. Adding a name that is already present leaves the set
        /// unchanged, because HashSet.Add returns false for duplicates.
        /// </summary>
        public static readonly ICollection<string> TAG_PARAMETER_GENERIC_NAME_READ_TABLE_LIST
            = new HashSet<string>
                {
                    TABLE_NAME_FILEINDEX,
                    TABLE_NAME_ENG_FBP_CMN01,
                    TABLE_NAME_ENG_FBP_GENERICTAG
                };

        /// <summary>
        /// Builds one name per entry of TAG_PARAMETER_TABLE_LIST by appending "_FLAGS", so
        /// "ENG_FBP_CMN01" becomes "ENG_FBP_CMN01_FLAGS". Select keeps order, so entry i here pairs
        /// with entry i there across all 23 positions. If this field moved above its source, Select
        /// would receive null and throw ArgumentNullException inside the type initializer. ToList
        /// runs the query at once and returns a new List, a snapshot: a later Add on the source
        /// list would not appear here and would break the index pairing.
        /// </summary>
        public static readonly IList<string> TAG_PARAMETER_FLAGS_TABLE_LIST
            = TAG_PARAMETER_TABLE_LIST
                .Select( x => string.Concat( x, "_FLAGS" ) )
                .ToList();

        // Parameter Type Set
        public static readonly ICollection<string> EXCLUSION_PARAMETER_SET
            = new HashSet<string>
                {
                    TAGP_PARAM_BKTX,
                    TAGP_PARAM_ALAS,
                    TAGP_PARAM_MTRX
                };

        /// <summary>
        /// GNNL and OGNL go here, while BKTX, ALAS and MTRX make up EXCLUSION_PARAMETER_SET just
        /// above. Each of the five TAGP_PARAM_ codes therefore belongs to exactly one of the two
        /// sets. Membership is exact and case-sensitive under the default string comparer, so
        /// "gnnl" is not found. Both initializers read the TAGP_PARAM_ fields, so those fields must
        /// stay declared above them.
        /// </summary>
        public static readonly ICollection<string> GENERIC_NAME_PARAMETER_SET
            = new HashSet<string>
                {
                    TAGP_PARAM_GNNL,
                    TAGP_PARAM_OGNL
                };

        /// <summary>
        /// Nine entries, built from three base strings, "_UTSW", "_UTPB" and "_UTAS", each present
        /// on its own, with "-SN" appended and with "-N" appended. Membership is a whole-string,
        /// case-sensitive match: "_UTSW-SN" is found, but "_UTSW-S", "_utsw" and "_UTSW-SN " with a
        /// trailing space are not. Unlike the other collections, this one holds only literals and
        /// reads no field, so its place in the declaration order does not matter.
        /// </summary>
        public static readonly ICollection<string> UnitFBTypes
            = new HashSet<string>
            {
                "_UTSW",
                "_UTPB",
                "_UTAS",
                "_UTSW-SN",
                "_UTPB-SN",
                "_UTAS-SN",
                "_UTSW-N",
                "_UTPB-N",
                "_UTAS-N"
            };
    }
}
