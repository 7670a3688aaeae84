namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// ファイル種別
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// 未指定
        /// </summary>
        Unspecified = -1,

        /// <summary>
        /// 未初期化
        /// </summary>
        Uninitialized = 0,

        /// <summary>
        /// クラスモジュールメタ
        /// </summary>
        ClassModuleMeta,

        /// <summary>
        /// コントロールロジック
        /// </summary>
        ControlLogic,

        /// <summary>
        /// モジュールルール
        /// </summary>
        ModuleRule,

        /// <summary>
        /// アラームアトリビュート
        /// </summary>
        AlarmAttribute,

        /// <summary>
        /// チューニングパラメータ
        /// </summary>
        TuningParameter,

        /// <summary>
        /// ロジック
        /// </summary>
        Logic,

        /// <summary>
        /// アラーム履歴
        /// </summary>
        AlarmHistory,

        /// <summary>
        /// Communication I/O List file.
        /// </summary>
        CommIOList,

        /// <summary>
        /// Communication I/O Meta file.
        /// </summary>
        CommIOMeta,

        /// <summary>
        /// Communication Data List Profile file.
        /// </summary>
        CommDefinition,

        /// <summary>
        /// Process I/O List file.
        /// </summary>
        IOList,

        /// <summary>
        /// Safety I/O List file.
        /// </summary>
        SafetyIOList,

        /// <summary>
        /// Process I/O Profile file.
        /// </summary>
        IODefinition,

        /// <summary>
        /// Process I/O Module File
        /// </summary>
        IOMDefinition,

        /// <summary>
        /// Safety I/O Profile file.
        /// </summary>
        SafetyIODefinition,

        /// <summary>
        /// Safety I/O Module File
        /// </summary>
        SafetyIOMDefinition,

        VPNodeProperty,

        RSNodeProperty,

        /// <summary>
        /// Process Alarm Profile file.
        /// </summary>
        AlarmProfile,

        /// <summary>
        /// From here on, members take implicit values that follow their position. Inserting or
        /// reordering a member shifts every value after it, and that breaks any stored or exchanged
        /// value.
        /// </summary>
        AppFolderMeta,

        AppModuleMeta,

        /// <summary>
        /// 標準/カスタマイズモジュールパッケージ化ユーティリティにより作成されたフォルダメタファイルclass_folder.meta
        /// </summary>
        ModpackModuleMeta,

        StnConfEdf,

        /// <summary>
        /// FCSMessage and FCSSwitch are file kinds. They are separate from the FCSMessageName and
        /// FCSSwitchName node names in NodeConstants.
        /// </summary>
        FCSMessage,
        FCSSwitch,
        FCSDrawing,

        /// <summary>
        /// One GridRuleOf kind exists for each grid editor. Add a new one at the end of the enum,
        /// not here.
        /// </summary>
        GridRuleOfControlLogic,
        GridRuleOfAlarm,
        GridRuleOfCommonSwitch,
        GridRuleOfGlobalSwitch,
        GridRuleOfAnnunciator,
        GridRuleOfSignalEvent,
        GridRuleOfOperatorGuide,
        GridRuleOfPrintoutMessage,
        GridRuleOfProcessIOList,
        GridRuleOfCommDataList,
        GridRuleOfSafetyIOList,

        SafetyIOListMeta,

        SCSMeta,
        SCSProjectAtr,
        SCSStnConfEdf,

        RSProjectDefinition,
        GridRuleOfInstantiation,
        SCSProjectProp,
        IDefineOutputConfiguration,
        IDefineFBInstances,

        SystemCIList,
        FieldCIList,

        SafetyCommDataMeta,
        SafetyCommDataList,
        SafetyCommIODefinition,
        SafetyCommIOMeta,
        GridRuleOfSafetyCommDataList,

        /// <summary>
        /// N-IO Profile
        /// </summary>
        Profinet,
        SCSSafetyData,

        VPProjectPropL,
        VPProjectAtr,
        VPProjectDefinition,

        /// <summary>
        /// FCS Sequence Library file.
        /// </summary>
        FCSSequenceLibraryMeta,

        /// <summary>
        /// メタファイル
        /// </summary>
        SequenceLibraryMeta,

        /// <summary>
        /// ISA88-1095	Phase Library Definition Document
        /// </summary>
        FCSSequenceLibrary,

        /// <summary>
        /// FCS／SCS／RS3 Safety I/O Parameter Profile
        /// </summary>
        SafetyIOParameterProfile,

        ClassFolderMeta,

        GroupClassModuleMeta,

        GroupAppModuleMeta,

        /// <summary>
        /// This is the last member. Append new kinds after it so that the existing values stay the
        /// same.
        /// </summary>
        GroupAppModuleAllocation,

        GmlLogic,
        SFCClass
    }

}
