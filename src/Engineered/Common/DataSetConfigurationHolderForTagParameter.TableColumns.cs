/*
 * Builds the column layout for each table of the tag-parameter data set and stores it in the
 * holder's mappingTableName2ColumnInfo map, keyed by table-name constant. FillTable2Column makes
 * one ordered list of ColumnInfo entries per table, each entry pairing a column-name constant with
 * a CLR type, and every type used here is either string or int. One key receives a ready-made list
 * from EngineeredRDBInfo, while the other 26 lists are built inline. Each inline list starts with
 * the file id (string) and function block id (int) columns. The map field must already exist when
 * the method runs, because every step writes into it.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    /// <summary>
    /// データセット構成定義データのホルダクラス
    /// </summary>
    /// <remarks>WSマスタ フィールド情報転送タビュレータのフォーマットに合わせてデフォルトのデータセットとする</remarks>
    public partial class DataSetConfigurationHolderForTagParameter : IDataSetConfigurationHolder
    {
        #region メソッド
        /// <summary>
        /// テーブル名とカラム情報の紐付けを行う。
        /// </summary>
        private void FillTable2Column()
        {
            // This is the only key whose list comes from outside the method: it takes the list
            // exposed by EngineeredRDBInfo.FbpFileIndexColumnList instead of building a new one,
            // so this method never edits its columns. It is also the first write to
            // this.mappingTableName2ColumnInfo, so if that field were still null the method would
            // stop here with a NullReferenceException and no table would be registered. The field
            // therefore has to be created before this method is called. Assignment goes through
            // the indexer, not an Add call, so a key that already holds a list has it replaced, as
            // a standard dictionary indexer does.
            this.mappingTableName2ColumnInfo[TABLE_NAME_FILEINDEX] = EngineeredRDBInfo.FbpFileIndexColumnList;
            #region [TABLE_NAME_ENG_FBP_CMN01]
            // Each table gets its own fresh List, so no two keys ever share a list instance, even
            // where their columns match. Entries stay in the order they are added, and that order
            // is the column order stored for the table. This list ends up with 109 entries: the
            // two leading key columns, then 107 parameter columns.
            IList<ColumnInfo> columns00 = new List<ColumnInfo>();
            // Every list built in this method begins with this file-id column typed as string.
            // Keeping it first in any new table keeps the layout consistent with the other 26
            // lists.
            columns00.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            // The second entry of every inline list is this function-block id, always typed as
            // int. Together with the file id it forms the same two-column prefix in each table.
            // For example, it is index 1 here and also index 1 in the small logic and unit tables,
            // which have only three columns each.
            columns00.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            // The system tag id is text, while the tag type on the next line is an int. Types are
            // chosen one column at a time, so a column's kind cannot be inferred from its
            // neighbours.
            columns00.Add(new ColumnInfo(TAGP_CLM_SYSTEM_TAG_ID, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CHX_TAG_TYPE, typeof(int)));
            // The typeof argument is the only type information the map holds for a column.
            // Changing it here changes what is recorded for that column name in this table only.
            // Any other table that lists the same constant keeps its own entry and its own type.
            columns00.Add(new ColumnInfo(TAGP_CLM_CHKN_4, typeof(int)));
            columns00.Add(new ColumnInfo(TAGP_CLM_RCHK_4, typeof(int)));
            // ETAG_4 and RTAG_4 appear again, in the same order and with the same string type, in
            // the MODULE_MASTERED list further down. That list gets its own ColumnInfo objects, so
            // renaming or retyping a column here does not carry over to that table.
            columns00.Add(new ColumnInfo(TAGP_CLM_ETAG_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_RTAG_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_EINS_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_ETCM_4, typeof(string)));
            // ELIM_4 is one of the few int columns in this table. Types do not follow the _4
            // suffix, because most other _4 columns here are strings.
            columns00.Add(new ColumnInfo(TAGP_CLM_ELIM_4, typeof(int)));
            columns00.Add(new ColumnInfo(TAGP_CLM_ESCA_4, typeof(string)));
            // Constants that share a stem but end in a different digit are separate columns, each
            // added and typed on its own. SCCP_4 and SCCP_5 are both int. In the next table IVHS_4
            // and IVHS_5 are int while IVHS_6 is string, so check the type of each entry rather
            // than of the stem.
            columns00.Add(new ColumnInfo(TAGP_CLM_SCCP_4, typeof(int)));
            columns00.Add(new ColumnInfo(TAGP_CLM_SCCP_5, typeof(int)));
            columns00.Add(new ColumnInfo(TAGP_CLM_OCMK_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_LBL4_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_LBNO_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_TMNC_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_EINP_4, typeof(string)));
            // The constant names SQC__4, PIR__4 and SSI__4 contain a double underscore. They must
            // be referenced exactly as written, since a single-underscore spelling would be a
            // different identifier.
            columns00.Add(new ColumnInfo(TAGP_CLM_SQC__4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_PIR__4, typeof(string)));
            // PIR__4/PIR__5 and then SSI__4 through SSI__7 are consecutive runs of the same stem,
            // all string. Each member is written out by hand, so extending a run means adding a
            // line at the wanted place in the order.
            columns00.Add(new ColumnInfo(TAGP_CLM_PIR__5, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_SSI__4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_SSI__5, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_SSI__6, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_SSI__7, typeof(string)));
            // The ESUM, MTMC and similar pairs or triples keep their members adjacent. The stored
            // order is exactly this line order, and nothing here sorts the list afterwards.
            columns00.Add(new ColumnInfo(TAGP_CLM_ESUM_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_ESUM_5, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_SMET_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_MTMC_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_MTMC_5, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_MTMC_6, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_STAC_4, typeof(string)));
            // This starts a run of CNCT_0_* connection columns, all string, that ends at the Q32
            // entry: 15 named terminals, then J01 to J16, then Q01 to Q32, for 63 entries. Other
            // CNCT_0_* names are placed in other tables (REGBLK01, SEQ, FPBLK, OFFSITE and the
            // RBS/RBV pair in CMN02), so this table does not hold the whole CNCT_0 family.
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IN, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OUT, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_SUB, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_SET, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_RL1, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_RL2, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_BIN, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_TIN, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_TSI, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_INT, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_SWI, typeof(string)));
            // OUT1/OUT2 and IN1/IN2 are the only numbered OUT and IN terminals in this table. OUT3
            // to OUT8 and IN3 to IN8 are registered under REGBLK01.
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OUT1, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OUT2, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IN1, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IN2, typeof(string)));
            // J01 to J16 live in this table. The series continues with J17 to J32 in the SEQ
            // table, so a lookup for a given J number has to use the right table key.
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J01, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J02, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J03, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J04, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J05, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J06, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J07, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J08, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J09, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J10, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J11, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J12, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J13, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J14, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J15, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J16, typeof(string)));
            // Q01 to Q32 form one run of 32 string columns. Counting from zero in this list, Q01
            // sits at index 64, so Qk is at index 63 + k. For example, Q10 is at 73 and Q32 at 95,
            // the last position of the connection run.
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q01, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q02, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q03, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q04, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q05, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q06, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q07, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q08, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q09, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q10, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q11, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q12, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q13, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q14, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q15, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q16, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q17, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q18, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q19, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q20, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q21, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q22, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q23, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q24, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q25, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q26, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q27, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q28, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q29, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q30, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q31, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CNCT_0_Q32, typeof(string)));
            // After the connection run the list returns to string parameter columns such as ETIM_4
            // and DBLA_4. Inserting a column anywhere above this point shifts the index of every
            // later entry, including the Q run.
            columns00.Add(new ColumnInfo(TAGP_CLM_ETIM_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_DBLA_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_MSBP_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_UPPG_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_HLPM_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_MV01_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CASM_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_TCAS_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_CMPM_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_SREV_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_MVSR_4, typeof(string)));
            columns00.Add(new ColumnInfo(TAGP_CLM_PINS_4, typeof(string)));
            // MODULE_ID is the last of the 109 entries, at index 108. The same constant is the
            // third column of the MODULE_MASTERED table, where it comes right after the two key
            // columns.
            columns00.Add(new ColumnInfo(TAGP_CLM_MODULE_ID, typeof(string)));
            // The finished list is stored under the CMN01 key. The local variable is not used
            // again, so from here on the map holds the list.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_CMN01] = columns00;
            #endregion [TABLE_NAME_ENG_FBP_CMN01]
            #region [TABLE_NAME_ENG_FBP_CMN02]
            // This list is built for the CMN02 key and has 117 entries. It starts with the same
            // two key columns as every other inline list.
            IList<ColumnInfo> columns01 = new List<ColumnInfo>();
            columns01.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            // In this table the parameter columns are almost all strings. The exceptions, typed
            // int, are EALA_4, IVHS_4/_5, DVFH_5, CABN_4, the QSPM to RSPN run and Z985_4.
            columns01.Add(new ColumnInfo(TAGP_CLM_DVNO_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BCLR_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BCLR_5, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_UPPL_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_SWCV_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_PHLK_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_CAFL_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_CACV_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_CAVP_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ESCL_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ESCL_5, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_EUNT_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ABID_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_FLTR_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OVPV_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_PVRL_4, typeof(string)));
            // EALA_4 is an int sitting among string neighbours. This is one of the places where
            // the type has to be read from its own line.
            columns01.Add(new ColumnInfo(TAGP_CLM_EALA_4, typeof(int)));
            columns01.Add(new ColumnInfo(TAGP_CLM_INOP_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_HHLL_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_INLL_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_HHLH_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_INVC_4, typeof(string)));
            // IVHS_4 and IVHS_5 are int, but IVHS_6 two lines down is string. Columns of one stem
            // can therefore differ in type.
            columns01.Add(new ColumnInfo(TAGP_CLM_IVHS_4, typeof(int)));
            columns01.Add(new ColumnInfo(TAGP_CLM_IVHS_5, typeof(int)));
            columns01.Add(new ColumnInfo(TAGP_CLM_IVHS_6, typeof(string)));
            // DVFH_4 is string, DVFH_5 is int and DVFH_6 is string again. That alternating pattern
            // has to be kept exactly if these entries are reordered.
            columns01.Add(new ColumnInfo(TAGP_CLM_DVTN_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_DVFH_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_DVFH_5, typeof(int)));
            columns01.Add(new ColumnInfo(TAGP_CLM_DVFH_6, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ALOP_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_HLLT_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_HLHT_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ILCN_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ABMK_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_CABN_4, typeof(int)));
            columns01.Add(new ColumnInfo(TAGP_CLM_LEAK_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_PIDA_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_CNTP_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_PIDD_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_IOCP_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_NLGN_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_NGGN_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_NOCL_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_NCHT_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_AUTF_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ABTK_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BKUP_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OTRK_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OADR_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OUTL_4, typeof(string)));
            // AOL__, SSL__, OTL__ and TRS__ use the same double-underscore spelling seen in CMN01.
            // OTL__4 through OTL__7 form a run of four string columns.
            columns01.Add(new ColumnInfo(TAGP_CLM_AOL__4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_AOL__5, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_AOTF_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_SSL__4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_SSL__5, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OTL__4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OTL__5, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OTL__6, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OTL__7, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OVLM_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OVLM_5, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_SUOU_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_SUOC_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_SOAC_4, typeof(string)));
            // MV99_4 in this table and MV01_4 in CMN01 are separate constants in separate tables.
            // Registering one does not register the other.
            columns01.Add(new ColumnInfo(TAGP_CLM_MV99_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_CLPO_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_AORA_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_AORA_5, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_AORA_6, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_CCOU_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_TPFX_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_OPNN_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_FALM_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_SBEX_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_TRS__4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_SMMA_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_PSST_4, typeof(string)));
            // QSPM_4, ISPM_4, QSAM_4, ISAM_4 and RSPN_4 form a run of five consecutive int
            // columns, the longest all-int run in this table.
            columns01.Add(new ColumnInfo(TAGP_CLM_QSPM_4, typeof(int)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ISPM_4, typeof(int)));
            columns01.Add(new ColumnInfo(TAGP_CLM_QSAM_4, typeof(int)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ISAM_4, typeof(int)));
            columns01.Add(new ColumnInfo(TAGP_CLM_RSPN_4, typeof(int)));
            // The BTN5 columns are ordered by the last digit first: _4_1, _5_1, _6_1, then _4_2
            // and so on up to _6_5, which gives 3 × 5 = 15 entries. BTN5_4_1 sits at index 84, so
            // BTN5_a_b is at 84 + (b − 1) × 3 + (a − 4). For example, BTN5_5_3 is at 84 + 6 + 1 =
            // 91.
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_4_1, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_5_1, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_6_1, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_4_2, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_5_2, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_6_2, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_4_3, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_5_3, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_6_3, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_4_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_5_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_6_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_4_5, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_5_5, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_BTN5_6_5, typeof(string)));
            // Z985_4 is the last int column of this table. Everything after it up to the end of
            // the list is string.
            columns01.Add(new ColumnInfo(TAGP_CLM_Z985_4, typeof(int)));
            // These two CNCT_0 columns, RBS and RBV, belong to this table and not to CMN01, where
            // the other named CNCT_0 terminals are registered.
            columns01.Add(new ColumnInfo(TAGP_CLM_CNCT_0_RBS, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_CNCT_0_RBV, typeof(string)));
            // The twelve ACNC_0_* entries carry the same terminal suffixes as CNCT_0: IN, OUT,
            // SUB, SET, RL1, RL2, BIN, TIN, TSI and INT, then RBS and RBV, in that order. Only the
            // last two have CNCT_0 partners in this same list.
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_IN, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_OUT, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_SUB, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_SET, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_RL1, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_RL2, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_BIN, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_TIN, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_TSI, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_INT, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_RBS, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ACNC_0_RBV, typeof(string)));
            // RCNC_0 has no terminal suffix and is a single string column following the ACNC_0
            // run.
            columns01.Add(new ColumnInfo(TAGP_CLM_RCNC_0, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ALDI_4, typeof(string)));
            columns01.Add(new ColumnInfo(TAGP_CLM_ALSV_4, typeof(string)));
            // The list stored under the CMN02 key has 117 entries, the last one being ALSV_4 at
            // index 116.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_CMN02] = columns01;
            #endregion [TABLE_NAME_ENG_FBP_CMN02]

            #region [TABLE_NAME_ENG_FBP_REGBLK01]
            // This list, for REGBLK01, is held in a local named columns010, which is a different
            // variable from columns01 used for CMN02. Each local is assigned to exactly one key,
            // so the suffix only keeps the variables apart. The finished list has 118 entries.
            IList<ColumnInfo> columns010 = new List<ColumnInfo>();
            columns010.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            // FB, TT and IL are connection columns that appear only in this table. OUT3 to OUT8
            // and IN3 to IN8 continue the OUT1/OUT2 and IN1/IN2 entries of CMN01.
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_FB, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_TT, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IL, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OUT3, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OUT4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OUT5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OUT6, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OUT7, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OUT8, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IN3, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IN4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IN5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IN6, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IN7, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_IN8, typeof(string)));
            // The S-numbered connections run from S10 to S23 and then S30 to S33, 14 plus 4 = 18
            // string columns. Only the numbers written here exist in the list.
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S10, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S11, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S12, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S13, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S14, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S15, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S16, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S17, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S18, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S19, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S20, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S21, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S22, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S23, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S30, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S31, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S32, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_S33, typeof(string)));
            // RFW1, RFW2, RSTI, OPTR, OTR, RSTC, SEL, DIS1 to DIS4 and OSEL all reappear in
            // REGBLK04 with the FZAS_5_Z prefix, in the same order. A change to one set is not
            // mirrored in the other.
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_RFW1, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_RFW2, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_RSTI, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OPTR, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OTR, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_RSTC, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_SEL, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_DIS1, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_DIS2, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_DIS3, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_DIS4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CNCT_0_OSEL, typeof(string)));
            // FPRM_5_STRATEGY is typed int, while most other FPRM_5_* columns in this method are
            // string. Exceptions like this one are set per column.
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_STRATEGY, typeof(int)));
            // DVRG, SVRG and SVNR each come as a _4/_5 pair, both string. FDUP_4/_5 two lines down
            // are the same kind of pair but typed int.
            columns010.Add(new ColumnInfo(TAGP_CLM_DVRG_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_DVRG_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_SVRG_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_SVRG_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_SVNR_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_SVNR_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FDUP_4, typeof(int)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FDUP_5, typeof(int)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FDLM_4, typeof(string)));
            // RUNT_4, ICPC_4, SAMP_4 and AVCT_4 are the scattered int columns of this table's
            // middle section. Their neighbours are string.
            columns010.Add(new ColumnInfo(TAGP_CLM_RUNT_4, typeof(int)));
            columns010.Add(new ColumnInfo(TAGP_CLM_TMUT_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_QNUC_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_QNDI_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_ICPC_4, typeof(int)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CBCD_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_RDBD_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_SAMP_4, typeof(int)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CLTP_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_OILK_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FLTU_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_AVCT_4, typeof(int)));
            columns010.Add(new ColumnInfo(TAGP_CLM_MJTO_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_RTMC_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_RTMC_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_RTMC_6, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_ONFP_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_CASY_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_SVDP_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FVBR_4, typeof(string)));
            // The FPRM_5_* parameters here, including values named for scales and ranges, are all
            // declared as string rather than numeric types. Whatever parses them has to treat them
            // as text.
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_CHANNEL, typeof(string)));
            // Each scale or range appears as a triple in a fixed order: EU_100, EU_0, then
            // UNITS_INDEX. XD_SCALE, X_RANGE and Y_RANGE repeat that order, which the same triples
            // in REGBLK03 also follow.
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_XD_SCALE_EU_100, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_XD_SCALE_EU_0, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_XD_SCALE_UNITS_INDEX, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_L_TYPE, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_X_RANGE_EU_100, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_X_RANGE_EU_0, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_X_RANGE_UNITS_INDEX, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_Y_RANGE_EU_100, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_Y_RANGE_EU_0, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_Y_RANGE_UNITS_INDEX, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_PV_FTIME, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_RA_FTIME, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_SHED_OPT, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_ABCD_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_PCNV_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_OVFV_4, typeof(string)));
            // IO_OPTS columns are written one FPRM index at a time, so the list holds exactly the
            // indices present in these lines. Adding an index means inserting its line at the
            // matching position.
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_5_IO_OPTS, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_6_IO_OPTS, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_8_IO_OPTS, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_9_IO_OPTS, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_10_IO_OPTS, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_11_IO_OPTS, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_12_IO_OPTS, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_13_IO_OPTS, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_14_IO_OPTS, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_FPRM_15_IO_OPTS, typeof(string)));
            // BADS, HHDS, HIDS, LODS, LLDS, DPDS and DMDS each add a _4/_5 pair of string columns,
            // 7 × 2 = 14 entries. They close the list at indices 104 to 117.
            columns010.Add(new ColumnInfo(TAGP_CLM_BADS_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_BADS_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_HHDS_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_HHDS_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_HIDS_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_HIDS_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_LODS_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_LODS_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_LLDS_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_LLDS_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_DPDS_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_DPDS_5, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_DMDS_4, typeof(string)));
            columns010.Add(new ColumnInfo(TAGP_CLM_DMDS_5, typeof(string)));
            // The 118-entry list is stored under REGBLK01. The numbering of the locals and the
            // order of the regions do not affect how tables are looked up, which is by key only.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_REGBLK01] = columns010;
            #endregion [TABLE_NAME_ENG_FBP_REGBLK01]

            #region [TABLE_NAME_ENG_FBP_REGBLK02]
            // This list for REGBLK02 has 100 entries, with the usual two key columns at indices 0
            // and 1.
            IList<ColumnInfo> columns02 = new List<ColumnInfo>();
            columns02.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FBLC_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_LOW_CUT, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_ABCM_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_IJBP_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_IJSE_4, typeof(int)));
            // NCCS_4_1 to NCCS_4_3 are three separate string columns, added in ascending order.
            columns02.Add(new ColumnInfo(TAGP_CLM_NCCS_4_1, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_NCCS_4_2, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_NCCS_4_3, typeof(string)));
            // TIME_UNIT and PULSE_VAL interleave by number: unit 1, value 1, unit 2, value 2.
            // Anything that reads these by position relies on that interleaving.
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_TIME_UNIT1, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_PULSE_VAL1, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_TIME_UNIT2, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_PULSE_VAL2, typeof(string)));
            // STATUS_OPTS runs over FPRM indices 5 to 14, giving 10 columns. The MO_OPTS run that
            // follows covers 5 to 20, giving 16 columns. Both are all string.
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_6_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_7_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_8_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_9_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_10_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_11_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_12_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_13_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_14_STATUS_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_6_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_7_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_8_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_9_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_10_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_11_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_12_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_13_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_14_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_15_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_16_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_17_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_18_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_19_MO_OPTS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_20_MO_OPTS, typeof(string)));
            // SIOP_4, IOPS_4/_5 and INHL_4 follow the option runs. IOPS is a _4/_5 pair like those
            // elsewhere in the method.
            columns02.Add(new ColumnInfo(TAGP_CLM_SIOP_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_IOPS_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_IOPS_5, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_INHL_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_ALARM_HYS, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_DVT2_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_SDA1_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_SDA2_4, typeof(string)));
            // CABA_4 is int. Together with FLIN_4 and FLTM_4 a few lines down, these are the plain
            // int columns near the start of this section.
            columns02.Add(new ColumnInfo(TAGP_CLM_CABA_4, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_BDVA_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_NPLS_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FLIN_4, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FLTM_4, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_BPRE_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_BEND_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_ACK_OPTION, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FDSC_4, typeof(string)));
            // FPRM_5_ALERT_KEY and FPRM_5_MIN_GOOD are int, unlike most FPRM_5_* entries, which
            // are string.
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_ALERT_KEY, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_DVHS_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_CAAL_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_CAHT_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_PITP_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_CNPB_4, typeof(string)));
            // CNPR_4 is int while CNPB_4 just above is string. The two look-alike constants must
            // not be swapped.
            columns02.Add(new ColumnInfo(TAGP_CLM_CNPR_4, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_SWAP_2, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_SEL_TYPE, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_UNIT_CONV, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_INTEG_TYPE, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_SPTA_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_IICP_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FPRM_5_MIN_GOOD, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_ONFH_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_PSTY_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_SBPM_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_BSTK_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_BPSS_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_PGSA_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_RTGN_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_ILID_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_ILST_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_ILSO_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_ILSH_4, typeof(string)));
            // FSTW_4, SSGR_4, FLCH_4 and FLCS_4 are the remaining int columns of this list, and
            // FLCH/FLCS are adjacent.
            columns02.Add(new ColumnInfo(TAGP_CLM_FSTW_4, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_BUAC_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_OPPB_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_SSGR_4, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_ILSP_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_ABFB_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FLCH_4, typeof(int)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FLCS_4, typeof(int)));
            // WIOP, WELL, WEHI, WELO and WEPL are five consecutive string columns starting at
            // index 89.
            columns02.Add(new ColumnInfo(TAGP_CLM_WIOP_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_WELL_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_WEHI_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_WELO_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_WEPL_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_VXLC_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_PRUN_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_TPUN_4, typeof(string)));
            // FCMP_4/_5 are the last pair, at indices 98 and 99, closing the 100-entry list.
            columns02.Add(new ColumnInfo(TAGP_CLM_FCMP_4, typeof(string)));
            columns02.Add(new ColumnInfo(TAGP_CLM_FCMP_5, typeof(string)));
            // The list is stored under REGBLK02 and the local is not touched again.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_REGBLK02] = columns02;
            #endregion [TABLE_NAME_ENG_FBP_REGBLK02]

            #region [TABLE_NAME_ENG_FBP_REGBLK03]
            // This list for REGBLK03 has 106 entries. Apart from the int function-block id, every
            // entry is string.
            IList<ColumnInfo> columns03 = new List<ColumnInfo>();
            columns03.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            // CONTROL_OPTS is written out per FPRM index, so only the indices on these lines are
            // registered, and the run ends with index 18.
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_6_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_7_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_8_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_9_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_10_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_12_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_13_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_14_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_15_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_16_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_17_CONTROL_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_18_CONTROL_OPTS, typeof(string)));
            // FF_SCALE uses the same EU_100, EU_0, UNITS_INDEX order as the scale and range
            // triples in REGBLK01.
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_FF_SCALE_EU_100, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_FF_SCALE_EU_0, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_FF_SCALE_UNITS_INDEX, typeof(string)));
            // IN_ARRAY_1 to _4 are followed by OUT_ARRAY_1 to _4, eight string columns in all,
            // inputs before outputs.
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_IN_ARRAY_1, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_IN_ARRAY_2, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_IN_ARRAY_3, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_IN_ARRAY_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_ARRAY_1, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_ARRAY_2, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_ARRAY_3, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_ARRAY_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_LOCKVAL, typeof(string)));
            // INTEG_OPTS covers FPRM indices 5 to 14, giving 10 columns. The FPRM_5_INTEG_TYPE
            // column in REGBLK02 is a separate constant.
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_6_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_7_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_8_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_9_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_10_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_11_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_12_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_13_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_14_INTEG_OPTS, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_CLOCK_PER, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_PRE_TRIP, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_GOOD_LIM, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUTAGE_LIM, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_RSML_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_OVLO_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_OUTP_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_OUTB_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_OUTU_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_OUTW_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_OUTH_4, typeof(string)));
            // AOF__, AOB__, AOU__, PWF__, SSO__, SSB__ and SSU__ use the double-underscore
            // spelling. PWF__ has three members (_4 to _6), and the other stems have two each.
            columns03.Add(new ColumnInfo(TAGP_CLM_AOF__4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_AOF__5, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_AOB__4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_AOB__5, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_AOU__4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_AOU__5, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_PWF__4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_PWF__5, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_PWF__6, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_SSO__4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_SSO__5, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_SSB__4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_SSB__5, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_SSU__4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_SSU__5, typeof(string)));
            // SUOP_4, SUOM_4 and SUOS_4 are here in REGBLK03, while SUOU_4 and SUOC_4 are in
            // CMN02. These similar names belong to different tables.
            columns03.Add(new ColumnInfo(TAGP_CLM_SUOP_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_SUOM_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_SUOS_4, typeof(string)));
            // The MVRG columns alternate _4 and _5 for each trailing number 1 to 8, giving 16
            // entries. MVRG_4_1 is at index 66, so MVRG_a_b is at 66 + (b − 1) × 2 + (a − 4). For
            // example, MVRG_5_3 is at 66 + 4 + 1 = 71.
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_4_1, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_5_1, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_4_2, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_5_2, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_4_3, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_5_3, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_4_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_5_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_4_5, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_5_5, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_4_6, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_5_6, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_4_7, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_5_7, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_4_8, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRG_5_8, typeof(string)));
            // MVDR has only _4_1 and _4_2. MVRS follows the MVRG alternation, giving _4_1, _5_1,
            // _4_2, _5_2.
            columns03.Add(new ColumnInfo(TAGP_CLM_MVDR_4_1, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVDR_4_2, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRS_4_1, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRS_5_1, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRS_4_2, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_MVRS_5_2, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_BKCAL_HYS, typeof(string)));
            // Two output ranges are added as consecutive triples, OUT_1 and then OUT_2, each in
            // EU_100, EU_0, UNITS_INDEX order, at indices 87 to 92.
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_1_RANGE_EU_100, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_1_RANGE_EU_0, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_1_RANGE_UNITS_INDEX, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_2_RANGE_EU_100, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_2_RANGE_EU_0, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_OUT_2_RANGE_UNITS_INDEX, typeof(string)));
            // SP_RATE_DN comes before SP_RATE_UP. Positional readers see the down rate first.
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_SP_RATE_DN, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_SP_RATE_UP, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_FSTATE_TIME, typeof(string)));
            // TRK_SCALE is another EU_100, EU_0, UNITS_INDEX triple, at indices 96 to 98.
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_TRK_SCALE_EU_100, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_TRK_SCALE_EU_0, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_TRK_SCALE_UNITS_INDEX, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_ENDB_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_PREB_4, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_SELECT_TYPE, typeof(string)));
            columns03.Add(new ColumnInfo(TAGP_CLM_FPRM_5_UNCERT_LIM, typeof(string)));
            // HLLH_4 closes this list at index 105. Look-alike constants are spread across tables:
            // HHLH_4, HLLT_4 and HLHT_4 are in CMN02, and HLLI_4 is in REGBLK04.
            columns03.Add(new ColumnInfo(TAGP_CLM_HLLH_4, typeof(string)));
            // The 106-entry list is stored under REGBLK03.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_REGBLK03] = columns03;
            #endregion [TABLE_NAME_ENG_FBP_REGBLK03]

            #region [TABLE_NAME_ENG_FBP_REGBLK04]
            // This list for REGBLK04 has 83 entries, made up of the two key columns, a few single
            // parameters, the MNTR, FZAS and CNEX runs, and nothing after them.
            IList<ColumnInfo> columns04 = new List<ColumnInfo>();
            columns04.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            // RLMT_4 is int and FSSN_4 further down is int. Every other parameter column here is
            // string.
            columns04.Add(new ColumnInfo(TAGP_CLM_RLMT_4, typeof(int)));
            columns04.Add(new ColumnInfo(TAGP_CLM_HLLI_4, typeof(string)));
            // MNTR_5_SET comes first, then MNTR_5_IN1 to IN8, for nine string entries in a row.
            columns04.Add(new ColumnInfo(TAGP_CLM_MNTR_5_SET, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_MNTR_5_IN1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_MNTR_5_IN2, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_MNTR_5_IN3, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_MNTR_5_IN4, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_MNTR_5_IN5, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_MNTR_5_IN6, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_MNTR_5_IN7, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_MNTR_5_IN8, typeof(string)));
            // FTAG_4/_5 form a pair. FEXP_4_1 to FEXP_4_4 are four numbered entries added in
            // ascending order.
            columns04.Add(new ColumnInfo(TAGP_CLM_FTAG_4, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FTAG_5, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FSSN_4, typeof(int)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FEXP_4_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FEXP_4_2, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FEXP_4_3, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FEXP_4_4, typeof(string)));
            // The FZAS_5_Z run has 40 string entries. It starts with ZIN, ZIN1 to ZIN8, ZOUT and
            // ZOUT1 to ZOUT8, then repeats terminal names from CMN01 and REGBLK01 with a Z prefix.
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZIN, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZIN1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZIN2, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZIN3, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZIN4, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZIN5, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZIN6, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZIN7, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZIN8, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOUT, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOUT1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOUT2, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOUT3, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOUT4, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOUT5, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOUT6, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOUT7, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOUT8, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZSET, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZBIN, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZTIN, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZTSI, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZRFW1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZRFW2, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZRSTI, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOPTR, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOTR, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZRSTC, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZSEL, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZDIS1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZDIS2, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZDIS3, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZDIS4, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZOSEL, typeof(string)));
            // ZRSV and ZRMV have no unprefixed CNCT_0 counterparts in this method, and neither do
            // ZP01 to ZP04 that follow.
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZRSV, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZRMV, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZP01, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZP02, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZP03, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_FZAS_5_ZP04, typeof(string)));
            // CNEX_n_1 entries are written out one by one with the first number rising. The list
            // contains exactly the n values on these lines, and every entry ends in _1.
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_0_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_1_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_2_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_3_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_4_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_5_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_6_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_7_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_8_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_9_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_11_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_12_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_13_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_14_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_15_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_16_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_17_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_18_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_19_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_20_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_21_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_22_1, typeof(string)));
            columns04.Add(new ColumnInfo(TAGP_CLM_CNEX_23_1, typeof(string)));
            // The list is stored under REGBLK04. Its last entry, CNEX_23_1, is at index 82.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_REGBLK04] = columns04;
            #endregion [TABLE_NAME_ENG_FBP_REGBLK04]

            #region [TABLE_NAME_ENG_FBP_SEQ]
            // The SEQ table list has 29 entries.
            IList<ColumnInfo> columns05 = new List<ColumnInfo>();
            columns05.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            // J17 to J32 continue the J01 to J16 run registered under CMN01, 16 string columns
            // here at indices 2 to 17.
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J17, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J18, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J19, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J20, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J21, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J22, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J23, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J24, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J25, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J26, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J27, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J28, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J29, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J30, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J31, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_CNCT_0_J32, typeof(string)));
            // TMNG_4 and TMNG_5 are string while TMNG_6 and TMNG_7 are int. TMNL_4 is string and
            // TMNL_5/_6 are int, so the split within each stem falls at a different point.
            columns05.Add(new ColumnInfo(TAGP_CLM_TMNG_4, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_TMNG_5, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_TMNG_6, typeof(int)));
            columns05.Add(new ColumnInfo(TAGP_CLM_TMNG_7, typeof(int)));
            columns05.Add(new ColumnInfo(TAGP_CLM_TMNL_4, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_TMNL_5, typeof(int)));
            columns05.Add(new ColumnInfo(TAGP_CLM_TMNL_6, typeof(int)));
            columns05.Add(new ColumnInfo(TAGP_CLM_XPNM_4, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_TENK_4, typeof(string)));
            // COND_5 and ACTN_5 exist only with the _5 suffix, as the last two columns of this
            // list.
            columns05.Add(new ColumnInfo(TAGP_CLM_COND_5, typeof(string)));
            columns05.Add(new ColumnInfo(TAGP_CLM_ACTN_5, typeof(string)));
            // The list is stored under the SEQ key.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_SEQ] = columns05;
            #endregion [TABLE_NAME_ENG_FBP_SEQ]

            #region [TABLE_NAME_ENG_FBP_GENERICTAG]
            // GENERICTAG uses a different shape from the parameter tables. After the two key
            // columns it holds a name, a data index, a sub id, two value columns and several int
            // fields, 13 entries in all.
            IList<ColumnInfo> columns06 = new List<ColumnInfo>();
            columns06.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns06.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns06.Add(new ColumnInfo(TAGP_CLM_NAME, typeof(string)));
            // DATA_INDEX is int, as are IS_EDITABLE, TYPE, IS_RULE_ENABLE, CONNECTED_TAG_ID,
            // DISPLAY_NO and ARRAY_ELEMENT_NUMBER below. Counting the function-block id, eight of
            // the 13 columns are int.
            columns06.Add(new ColumnInfo(TAGP_CLM_DATA_INDEX, typeof(int)));
            columns06.Add(new ColumnInfo(TAGP_CLM_SUB_ID, typeof(string)));
            // BASE_CLASS_VALUE and PARAMETER_VALUE are both string. Whatever they hold is recorded
            // as text in the column layout.
            columns06.Add(new ColumnInfo(TAGP_CLM_BASE_CLASS_VALUE, typeof(string)));
            columns06.Add(new ColumnInfo(TAGP_CLM_PARAMETER_VALUE, typeof(string)));
            columns06.Add(new ColumnInfo(TAGP_CLM_IS_EDITABLE, typeof(int)));
            columns06.Add(new ColumnInfo(TAGP_CLM_TYPE, typeof(int)));
            columns06.Add(new ColumnInfo(TAGP_CLM_IS_RULE_ENABLE, typeof(int)));
            columns06.Add(new ColumnInfo(TAGP_CLM_CONNECTED_TAG_ID, typeof(int)));
            columns06.Add(new ColumnInfo(TAGP_CLM_DISPLAY_NO, typeof(int)));
            columns06.Add(new ColumnInfo(TAGP_CLM_ARRAY_ELEMENT_NUMBER, typeof(int)));
            // The list is stored under GENERICTAG.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_GENERICTAG] = columns06;
            #endregion [TABLE_NAME_ENG_FBP_GENERICTAG]

            #region [TABLE_NAME_ENG_FBP_GP_CALC]
            // GP_CALC has only six columns, the two key columns plus four string parameters.
            IList<ColumnInfo> columns07 = new List<ColumnInfo>();
            columns07.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns07.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns07.Add(new ColumnInfo(TAGP_CLM_SMDT_4, typeof(string)));
            columns07.Add(new ColumnInfo(TAGP_CLM_NMLZ_4, typeof(string)));
            columns07.Add(new ColumnInfo(TAGP_CLM_CABC_4, typeof(string)));
            columns07.Add(new ColumnInfo(TAGP_CLM_CPVR_4, typeof(string)));            
            // The list is stored under GP_CALC.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_GP_CALC] = columns07;
            #endregion [TABLE_NAME_ENG_FBP_GP_CALC]

            #region [TABLE_NAME_ENG_FBP_SWITCH]
            // The SWITCH table has four columns, the smallest layout apart from the three-column
            // LOGIC_OPE and UNIT_OPE tables.
            IList<ColumnInfo> columns08 = new List<ColumnInfo>();
            columns08.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns08.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns08.Add(new ColumnInfo(TAGP_CLM_ABCH_4, typeof(string)));
            columns08.Add(new ColumnInfo(TAGP_CLM_ANSS_4, typeof(string)));            
            // The list is stored under SWITCH.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_SWITCH] = columns08;
            #endregion [TABLE_NAME_ENG_FBP_SWITCH]
            
            #region [TABLE_NAME_ENG_FBP_SEQELE01]
            // SEQELE01 has eight columns. ISPC_4 and OSPC_4 are int, and the other parameters are
            // string.
            IList<ColumnInfo> columns09 = new List<ColumnInfo>();
            columns09.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns09.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns09.Add(new ColumnInfo(TAGP_CLM_TKSW_4, typeof(string)));
            columns09.Add(new ColumnInfo(TAGP_CLM_ISPC_4, typeof(int)));
            columns09.Add(new ColumnInfo(TAGP_CLM_CODE_4, typeof(string)));
            columns09.Add(new ColumnInfo(TAGP_CLM_BITS_4, typeof(string)));
            columns09.Add(new ColumnInfo(TAGP_CLM_OSPC_4, typeof(int)));
            columns09.Add(new ColumnInfo(TAGP_CLM_PACT_4, typeof(string)));
            // The list is stored under SEQELE01.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_SEQELE01] = columns09;
            #endregion [TABLE_NAME_ENG_FBP_SEQELE01]

            #region [TABLE_NAME_ENG_FBP_SEQELE02]
            // SEQELE02 is by far the largest layout at 469 entries: 5 leading columns, 288 ALMP,
            // 112 VLMR and 64 RELN.
            IList<ColumnInfo> columns10 = new List<ColumnInfo>();
            columns10.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            // UBDD_4_1, RMOE_4 and RMSG_4 fill indices 2 to 4, before the grid runs begin.
            columns10.Add(new ColumnInfo(TAGP_CLM_UBDD_4_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RMOE_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RMSG_4, typeof(string)));
            // ALMP_r_c is written with r from 4 to 21 and c from 1 to 16, with c changing fastest,
            // so there are 18 × 16 = 288 string columns. ALMP_4_1 is at index 5, giving ALMP_r_c
            // at 5 + (r − 4) × 16 + (c − 1). For example, ALMP_5_3 is at 5 + 16 + 2 = 23.
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_4_16, typeof(string)));
            // This is where the first number steps from 4 to 5. ALMP_5_1 is at index 21, exactly
            // 16 entries after ALMP_4_1, as the row-by-row order requires.
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_5_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_6_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_7_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_8_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_9_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_10_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_11_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_12_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_13_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_14_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_15_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_16_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_17_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_18_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_19_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_20_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_ALMP_21_16, typeof(string)));
            // VLMR follows the same row-by-row layout for r = 4 to 10, giving 7 × 16 = 112
            // entries. It starts at index 293 (5 + 288), so VLMR_r_c is at 293 + (r − 4) × 16 + (c
            // − 1). For example, VLMR_6_2 is at 293 + 32 + 1 = 326.
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_4_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_5_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_6_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_7_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_8_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_9_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_VLMR_10_16, typeof(string)));
            // RELN covers r = 4 to 7, giving 4 × 16 = 64 entries, starting at index 405 (293 +
            // 112). RELN_7_16 lands at 405 + 48 + 15 = 468, the last index of the 469-entry list.
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_4_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_5_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_6_16, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_1, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_2, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_3, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_4, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_5, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_6, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_7, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_8, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_9, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_10, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_11, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_12, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_13, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_14, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_15, typeof(string)));
            columns10.Add(new ColumnInfo(TAGP_CLM_RELN_7_16, typeof(string)));
            // The list is stored under SEQELE02. Adding or removing a grid row would shift every
            // later start index given above.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_SEQELE02] = columns10;
            #endregion [TABLE_NAME_ENG_FBP_SEQELE02]

            #region [TABLE_NAME_ENG_FBP_FPBLK]
            // The FPBLK list has 87 entries.
            IList<ColumnInfo> columns11 = new List<ColumnInfo>();
            columns11.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            // PHAS_4_1 to PHAS_4_16 are 16 string columns at indices 2 to 17.
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_1, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_2, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_3, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_4, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_5, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_6, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_7, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_8, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_9, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_10, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_11, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_12, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_13, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_14, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_15, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_PHAS_4_16, typeof(string)));
            // JMOD, JBST, JALM, JPV, JSV and JMV are named CNCT_0 terminals registered only in
            // this table. They are followed by B01 to B10.
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_JMOD, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_JBST, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_JALM, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_JPV, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_JSV, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_JMV, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B01, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B02, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B03, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B04, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B05, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B06, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B07, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B08, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B09, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_CNCT_0_B10, typeof(string)));
            // BTAC_4 and BTA2_4 are string and MBOT_4 is int. MBOT_4 is the only int parameter
            // column in this list.
            columns11.Add(new ColumnInfo(TAGP_CLM_BTAC_4, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_BTA2_4, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_MBOT_4, typeof(int)));
            // The FPSW columns vary the first number fastest, 4 to 8, within each trailing number
            // 1 to 10, giving 5 × 10 = 50 entries. FPSW_4_1 is at index 37, so FPSW_a_b is at 37 +
            // (b − 1) × 5 + (a − 4). For example, FPSW_6_3 is at 37 + 10 + 2 = 49. This order is
            // the reverse of the ALMP grid order.
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_1, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_1, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_1, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_1, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_1, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_2, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_2, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_2, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_2, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_2, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_3, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_3, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_3, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_3, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_3, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_4, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_4, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_4, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_4, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_4, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_5, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_5, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_5, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_5, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_5, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_6, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_6, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_6, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_6, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_6, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_7, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_7, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_7, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_7, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_7, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_8, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_8, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_8, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_8, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_8, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_9, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_9, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_9, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_9, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_9, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_4_10, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_5_10, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_6_10, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_7_10, typeof(string)));
            columns11.Add(new ColumnInfo(TAGP_CLM_FPSW_8_10, typeof(string)));
            // The list is stored under FPBLK, ending with FPSW_8_10 at index 86.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_FPBLK] = columns11;
            #endregion [TABLE_NAME_ENG_FBP_FPBLK]

            #region [TABLE_NAME_ENG_FBP_LOGIC_OPE]
            // LOGIC_OPE holds the two key columns and one parameter.
            IList<ColumnInfo> columns12 = new List<ColumnInfo>();
            columns12.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns12.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns12.Add(new ColumnInfo(TAGP_CLM_TMUO_4, typeof(string)));
            // The list is stored under LOGIC_OPE.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_LOGIC_OPE] = columns12;
            #endregion [TABLE_NAME_ENG_FBP_LOGIC_OPE]

            #region [TABLE_NAME_ENG_FBP_UNIT_OPE]
            // UNIT_OPE has the same three-column shape as LOGIC_OPE but a different parameter
            // constant.
            IList<ColumnInfo> columns13 = new List<ColumnInfo>();
            columns13.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns13.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns13.Add(new ColumnInfo(TAGP_CLM_SPST_4, typeof(string)));
            // The list is stored under UNIT_OPE.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_UNIT_OPE] = columns13;
            #endregion [TABLE_NAME_ENG_FBP_UNIT_OPE]

            #region [TABLE_NAME_ENG_FBP_UNIT_INST]
            // UNIT_INST has 12 columns, all string apart from the function-block id.
            IList<ColumnInfo> columns14 = new List<ColumnInfo>();
            columns14.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns14.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns14.Add(new ColumnInfo(TAGP_CLM_IOPN_4, typeof(string)));
            // MOPN_4_1 and _4_2 are a numbered pair. FMTX has only _4_1, and FBTN_4_1 to _4_5
            // follow a few lines down.
            columns14.Add(new ColumnInfo(TAGP_CLM_MOPN_4_1, typeof(string)));
            columns14.Add(new ColumnInfo(TAGP_CLM_MOPN_4_2, typeof(string)));
            columns14.Add(new ColumnInfo(TAGP_CLM_PRCN_4, typeof(string)));
            columns14.Add(new ColumnInfo(TAGP_CLM_FMTX_4_1, typeof(string)));
            columns14.Add(new ColumnInfo(TAGP_CLM_FBTN_4_1, typeof(string)));
            columns14.Add(new ColumnInfo(TAGP_CLM_FBTN_4_2, typeof(string)));
            columns14.Add(new ColumnInfo(TAGP_CLM_FBTN_4_3, typeof(string)));
            columns14.Add(new ColumnInfo(TAGP_CLM_FBTN_4_4, typeof(string)));
            columns14.Add(new ColumnInfo(TAGP_CLM_FBTN_4_5, typeof(string)));
            // The list is stored under UNIT_INST.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_UNIT_INST] = columns14;
            #endregion [TABLE_NAME_ENG_FBP_UNIT_INST]

            #region [TABLE_NAME_ENG_FBP_OFFSITE]
            // OFFSITE has 54 columns and mixes string and int types more often than the other
            // tables.
            IList<ColumnInfo> columns15 = new List<ColumnInfo>();
            columns15.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            // SMDN_4 is int. CNCT_0_TMI is a connection column that appears only in this table.
            columns15.Add(new ColumnInfo(TAGP_CLM_SMDN_4, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_CNCT_0_TMI, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_SCND_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_ICFX_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_PWRP_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_PWRP_5, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_TMPC_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_BCCT_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_ACCT_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_NCIS_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_SIMN_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_PAAD_4, typeof(string)));
            // PADT_4 and PADT_5 are both int, while the neighbouring DALH_4/_5 pair is string.
            columns15.Add(new ColumnInfo(TAGP_CLM_PADT_4, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_PADT_5, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_DA1D_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_DA2D_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_DALH_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_DALH_5, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_LKAV_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_OSAD_4, typeof(string)));
            // STUT_4, ISST_4, NSST_4, ADBT_4, BEWT_4 and DFWT_4 form a run of six int columns in a
            // row.
            columns15.Add(new ColumnInfo(TAGP_CLM_STUT_4, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_ISST_4, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_NSST_4, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_ADBT_4, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_BEWT_4, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_DFWT_4, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_SVKW_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_GUPV_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_PBTP_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_PCFX_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_CNFX_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_OPAS_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_IPAS_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_INAS_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_NPAS_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_D1AS_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_D2AS_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_OTAS_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_MNOD_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_UBFX_4, typeof(string)));
            // CSDT_4 is the last int column of this table.
            columns15.Add(new ColumnInfo(TAGP_CLM_CSDT_4, typeof(int)));
            columns15.Add(new ColumnInfo(TAGP_CLM_USSV_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_ATSV_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_MGTC_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_SALE_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_BECR_4, typeof(string)));
            // USBC and ATBC are _4/_5 pairs, and COBC_4 stands alone after them.
            columns15.Add(new ColumnInfo(TAGP_CLM_USBC_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_USBC_5, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_ATBC_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_ATBC_5, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_COBC_4, typeof(string)));
            columns15.Add(new ColumnInfo(TAGP_CLM_LKAD_4, typeof(string)));
            // The list is stored under OFFSITE, ending with LKAD_4 at index 53.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_OFFSITE] = columns15;
            #endregion [TABLE_NAME_ENG_FBP_OFFSITE]

            #region [TABLE_NAME_ENG_FBP_USRCSTM]
            // USRCSTM has 15 columns. AESC_4, AGIT_4_1 to _4_8 and ASPH_4 are int, and the others
            // are string.
            IList<ColumnInfo> columns16 = new List<ColumnInfo>();
            columns16.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns16.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_AESC_4, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_APGN_4, typeof(string)));
            // AGIT_4_1 to AGIT_4_8 are eight consecutive int columns at indices 4 to 11.
            columns16.Add(new ColumnInfo(TAGP_CLM_AGIT_4_1, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_AGIT_4_2, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_AGIT_4_3, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_AGIT_4_4, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_AGIT_4_5, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_AGIT_4_6, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_AGIT_4_7, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_AGIT_4_8, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_AETM_4, typeof(string)));
            columns16.Add(new ColumnInfo(TAGP_CLM_ASPH_4, typeof(int)));
            columns16.Add(new ColumnInfo(TAGP_CLM_CABP_4, typeof(string)));
            // The list is stored under USRCSTM.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_USRCSTM] = columns16;
            #endregion [TABLE_NAME_ENG_FBP_USRCSTM]

            #region [TABLE_NAME_ENG_FBP_TOKUCHU]
            // The TOKUCHU layout holds a column-name field and a value as strings plus two int
            // fields, six entries in all. Values are therefore stored under a name field rather
            // than in one column per parameter.
            IList<ColumnInfo> columns17 = new List<ColumnInfo>();
            columns17.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns17.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns17.Add(new ColumnInfo(TAGP_CLM_TOKUCHU_COLUMN_NAME, typeof(string)));
            columns17.Add(new ColumnInfo(TAGP_CLM_TOKUCHU_VALUE, typeof(string)));
            columns17.Add(new ColumnInfo(TAGP_CLM_TOKUCHU_VALUE_TYPE, typeof(int)));
            columns17.Add(new ColumnInfo(TAGP_CLM_TOKUCHU_FLAGS, typeof(int)));
            // The list is stored under TOKUCHU.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_FBP_TOKUCHU] = columns17;
            #endregion

            #region [TABLE_NAME_REF_FBP_MODULE_MASTERED]
            // MODULE_MASTERED reuses constants from CMN01 (MODULE_ID, ETAG_4 and RTAG_4), but puts
            // MODULE_ID first after the key columns, whereas in CMN01 it is last.
            IList<ColumnInfo> columns18 = new List<ColumnInfo>();
            columns18.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns18.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns18.Add(new ColumnInfo(TAGP_CLM_MODULE_ID, typeof(string)));
            columns18.Add(new ColumnInfo(TAGP_CLM_ETAG_4, typeof(string)));
            columns18.Add(new ColumnInfo(TAGP_CLM_RTAG_4, typeof(string)));
            // The list is stored under MODULE_MASTERED.
            this.mappingTableName2ColumnInfo[TABLE_NAME_REF_FBP_MODULE_MASTERED] = columns18;
            #endregion
            
            #region [TABLE_NAME_ENG_SW_GS]
            // SW_GS has 12 columns: the key pair, then tag name, comment, position, label, two
            // colours, security, mark, upper window and help, all string.
            IList<ColumnInfo> columns19 = new List<ColumnInfo>();
            columns19.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns19.Add(new ColumnInfo(TAGP_CLM_TAG_NAME, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_TAGCOMMENT, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_SWPOSITION, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_LABEL, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_COLOR1, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_COLOR2, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_SECURITY, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_TAGMARK, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_UPPERWINDOW, typeof(string)));
            columns19.Add(new ColumnInfo(TAGP_CLM_HELP, typeof(string)));
            // The list is stored under SW_GS.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_SW_GS] = columns19;
            #endregion

            #region [TABLE_NAME_ENG_SW_CS]
            // SW_CS lists the same 12 constants in the same order as SW_GS but in its own list
            // instance. Changing one layout leaves the other unchanged.
            IList<ColumnInfo> columns20 = new List<ColumnInfo>();
            columns20.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns20.Add(new ColumnInfo(TAGP_CLM_TAG_NAME, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_TAGCOMMENT, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_SWPOSITION, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_LABEL, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_COLOR1, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_COLOR2, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_SECURITY, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_TAGMARK, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_UPPERWINDOW, typeof(string)));
            columns20.Add(new ColumnInfo(TAGP_CLM_HELP, typeof(string)));
            // The list is stored under SW_CS.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_SW_CS] = columns20;
            #endregion

            #region [TABLE_NAME_ENG_MSG_ANNUNCIATOR]
            // The annunciator layout shares many constants with the SW tables but uses MESSAGE
            // where they use TAGCOMMENT. It has no COLOR1/COLOR2 and adds ALARM_LEVEL and
            // UPPEREQUIPMENT, for 12 columns.
            IList<ColumnInfo> columns21 = new List<ColumnInfo>();
            columns21.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns21.Add(new ColumnInfo(TAGP_CLM_TAG_NAME, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_MESSAGE, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_SWPOSITION, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_LABEL, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_SECURITY, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_TAGMARK, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_ALARM_LEVEL, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_UPPERWINDOW, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_HELP, typeof(string)));
            columns21.Add(new ColumnInfo(TAGP_CLM_UPPEREQUIPMENT, typeof(string)));
            // The list is stored under MSG_ANNUNCIATOR.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_MSG_ANNUNCIATOR] = columns21;
            #endregion

            #region [TABLE_NAME_ENG_MSG_SIGNAL]
            // The signal layout has seven string columns apart from the int block id. PARAMETER2
            // and COMMENT are constants used only here.
            IList<ColumnInfo> columns22 = new List<ColumnInfo>();
            columns22.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns22.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns22.Add(new ColumnInfo(TAGP_CLM_TAG_NAME, typeof(string)));
            columns22.Add(new ColumnInfo(TAGP_CLM_SIGNALNAME, typeof(string)));
            columns22.Add(new ColumnInfo(TAGP_CLM_DESTINATIONTAGNAME, typeof(string)));
            columns22.Add(new ColumnInfo(TAGP_CLM_PARAMETER2, typeof(string)));
            columns22.Add(new ColumnInfo(TAGP_CLM_COMMENT, typeof(string)));
            // The list is stored under MSG_SIGNAL.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_MSG_SIGNAL] = columns22;
            #endregion

            #region [TABLE_NAME_ENG_MSG_OPGUIDE]
            // OPGUIDE uses the single COLOR constant, not the COLOR1/COLOR2 pair of the SW tables,
            // and has six columns.
            IList<ColumnInfo> columns23 = new List<ColumnInfo>();
            columns23.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns23.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns23.Add(new ColumnInfo(TAGP_CLM_TAG_NAME, typeof(string)));
            columns23.Add(new ColumnInfo(TAGP_CLM_MESSAGE, typeof(string)));
            columns23.Add(new ColumnInfo(TAGP_CLM_COLOR, typeof(string)));
            columns23.Add(new ColumnInfo(TAGP_CLM_RELATEDWINDOWNAME, typeof(string)));
            // The list is stored under MSG_OPGUIDE.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_MSG_OPGUIDE] = columns23;
            #endregion

            #region [TABLE_NAME_ENG_MSG_PRINT]
            // The print layout interleaves DATA and FORMAT by number (DATA1, FORMAT1, DATA2 and so
            // on) after the message column, giving 10 entries.
            IList<ColumnInfo> columns24 = new List<ColumnInfo>();
            columns24.Add(new ColumnInfo(TAGP_CLM_FILE_ID, typeof(string)));
            columns24.Add(new ColumnInfo(TAGP_CLM_FUNCTION_BLOCK_ID, typeof(int)));
            columns24.Add(new ColumnInfo(TAGP_CLM_TAG_NAME, typeof(string)));
            columns24.Add(new ColumnInfo(TAGP_CLM_MESSAGE, typeof(string)));
            columns24.Add(new ColumnInfo(TAGP_CLM_DATA1, typeof(string)));
            columns24.Add(new ColumnInfo(TAGP_CLM_FORMAT1, typeof(string)));
            columns24.Add(new ColumnInfo(TAGP_CLM_DATA2, typeof(string)));
            columns24.Add(new ColumnInfo(TAGP_CLM_FORMAT2, typeof(string)));
            columns24.Add(new ColumnInfo(TAGP_CLM_DATA3, typeof(string)));
            columns24.Add(new ColumnInfo(TAGP_CLM_FORMAT3, typeof(string)));
            // This is the last of 27 indexer assignments in the method: the external file-index
            // list plus 26 inline lists. How many distinct keys result depends on the values of
            // the table-name constants.
            this.mappingTableName2ColumnInfo[TABLE_NAME_ENG_MSG_PRINT] = columns24;
            #endregion
        }
        #endregion メソッド
    }
}
