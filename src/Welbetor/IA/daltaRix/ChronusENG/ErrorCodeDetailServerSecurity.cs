/*
 * Declares the fixed set of ErrorCode values the server reports for access violations and login
 * problems. Each is a static readonly field, built once from the Security sub-category and a
 * hexadecimal detail number. The detail numbers run without a gap from 0x01020001 to 0x01020057,
 * one per field in declaration order, so the last low part, 0x57, equals the field count, 87.
 * Fields appear in ordinal order of their names, and the numbers follow that order. Callers read
 * the fields directly; the class holds no other state and needs no setup call.
 */
namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the server's access control, in the sub-category <see cref="ErrorCodeSubCategory.Security"/>.
    /// Its detail codes start at 0x01020000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerSecurity
    {
        /// <summary>
        /// The first entry takes low part 0x0001, not 0x0000, so no field here carries the bare
        /// base value 0x01020000. Every field passes the same sub-category, so within this class
        /// only the detail number tells two codes apart.
        /// </summary>
        public static readonly ErrorCode AccessViolationAlarmProfileWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020001);
        public static readonly ErrorCode AccessViolationApplicationModuleAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020002);
        public static readonly ErrorCode AccessViolationApplicationModuleDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020003);
        public static readonly ErrorCode AccessViolationApplicationModuleMove = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020004);
        public static readonly ErrorCode AccessViolationApplicationModuleWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020005);
        public static readonly ErrorCode AccessViolationApplicationNodeAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020006);
        public static readonly ErrorCode AccessViolationApplicationNodeDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020007);
        public static readonly ErrorCode AccessViolationApplicationNodeMove = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020008);
        public static readonly ErrorCode AccessViolationApplicationNodeWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020009);
        /// <summary>
        /// The numbers are written in hex, so the tenth field takes 0x0102000A after 0x01020009,
        /// not 0x01020010. The value 0x01020010 belongs to the sixteenth field,
        /// AccessViolationClassModuleMove.
        /// </summary>
        public static readonly ErrorCode AccessViolationClassFolderAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102000A);
        public static readonly ErrorCode AccessViolationClassFolderDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102000B);
        public static readonly ErrorCode AccessViolationClassFolderMove = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102000C);
        public static readonly ErrorCode AccessViolationClassFolderWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102000D);
        public static readonly ErrorCode AccessViolationClassModuleAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102000E);
        public static readonly ErrorCode AccessViolationClassModuleDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102000F);
        public static readonly ErrorCode AccessViolationClassModuleMove = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020010);
        public static readonly ErrorCode AccessViolationClassModuleWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020011);
        /// <summary>
        /// The GridRuleFor entries, 0x12 through 0x1D, each cover only Write, one per list or
        /// message kind. Unlike the Application and Class groups above, they have no Add, Delete or
        /// Move variants.
        /// </summary>
        public static readonly ErrorCode AccessViolationGridRuleForAlarmWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020012);
        public static readonly ErrorCode AccessViolationGridRuleForAnnunciatorMessageWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020013);
        public static readonly ErrorCode AccessViolationGridRuleForCommonSwitchWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020014);
        public static readonly ErrorCode AccessViolationGridRuleForCommunicationDataListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020015);
        public static readonly ErrorCode AccessViolationGridRuleForControlLogicWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020016);
        public static readonly ErrorCode AccessViolationGridRuleForGlobalSwitchWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020017);
        public static readonly ErrorCode AccessViolationGridRuleForOperatorGuideMessageWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020018);
        public static readonly ErrorCode AccessViolationGridRuleForPrintoutMessageWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020019);
        public static readonly ErrorCode AccessViolationGridRuleForProcessIOListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102001A);
        public static readonly ErrorCode AccessViolationGridRuleForSafetyCommDataListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102001B);
        public static readonly ErrorCode AccessViolationGridRuleForSafetyIOListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102001C);
        public static readonly ErrorCode AccessViolationGridRuleForSignalEventMessageWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102001D);
        /// <summary>
        /// The Group entries are not symmetric. Both subgroups have Add and Write, only the
        /// class-module subgroup has Delete, and neither has Move, so a group application-module
        /// delete has no field of its own here.
        /// </summary>
        public static readonly ErrorCode AccessViolationGroupApplicationModuleAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102001E);
        public static readonly ErrorCode AccessViolationGroupApplicationModuleWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102001F);
        public static readonly ErrorCode AccessViolationGroupClassModuleAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020020);
        public static readonly ErrorCode AccessViolationGroupClassModuleDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020021);
        public static readonly ErrorCode AccessViolationGroupClassModuleWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020022);
        /// <summary>
        /// SequenceLibrary uses Modify, at 0x25, where the neighbouring groups use Write. The
        /// suffix only changes the field name and has no effect on how the number is assigned.
        /// </summary>
        public static readonly ErrorCode AccessViolationSequenceLibraryAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020023);
        public static readonly ErrorCode AccessViolationSequenceLibraryDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020024);
        public static readonly ErrorCode AccessViolationSequenceLibraryModify = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020025);
        public static readonly ErrorCode AccessViolationSystemCommDataListAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020026);
        public static readonly ErrorCode AccessViolationSystemCommDataListDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020027);
        public static readonly ErrorCode AccessViolationSystemCommDataListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020028);
        /// <summary>
        /// The SystemFCS entries, 0x29 to 0x37, mix single operations such as CommIOWrite and
        /// Delete with Add, Delete and Write triples for drawing modules, IOM nodes and IO modules.
        /// IOMNode sorts before IOModule because ordinal comparison puts uppercase 'N' before
        /// lowercase 'o'.
        /// </summary>
        public static readonly ErrorCode AccessViolationSystemFCSCommIOWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020029);
        public static readonly ErrorCode AccessViolationSystemFCSDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102002A);
        public static readonly ErrorCode AccessViolationSystemFCSDrawingModuleAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102002B);
        public static readonly ErrorCode AccessViolationSystemFCSDrawingModuleDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102002C);
        public static readonly ErrorCode AccessViolationSystemFCSDrawingModuleWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102002D);
        public static readonly ErrorCode AccessViolationSystemFCSIOMNodeAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102002E);
        public static readonly ErrorCode AccessViolationSystemFCSIOMNodeDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102002F);
        public static readonly ErrorCode AccessViolationSystemFCSIOMNodeWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020030);
        public static readonly ErrorCode AccessViolationSystemFCSIOModuleAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020031);
        public static readonly ErrorCode AccessViolationSystemFCSIOModuleDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020032);
        public static readonly ErrorCode AccessViolationSystemFCSIOModuleWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020033);
        public static readonly ErrorCode AccessViolationSystemFCSMessageWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020034);
        public static readonly ErrorCode AccessViolationSystemFCSSequenceLibraryWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020035);
        public static readonly ErrorCode AccessViolationSystemFCSSwitchWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020036);
        public static readonly ErrorCode AccessViolationSystemFCSSystemBindingWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020037);
        /// <summary>
        /// FieldCIList follows the whole FCS run because, in ordinal comparison, the uppercase 'C'
        /// of FCS comes before the lowercase 'i' of Field.
        /// </summary>
        public static readonly ErrorCode AccessViolationSystemFieldCIListAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020038);
        public static readonly ErrorCode AccessViolationSystemFieldCIListDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020039);
        public static readonly ErrorCode AccessViolationSystemFieldCIListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102003A);
        public static readonly ErrorCode AccessViolationSystemIOListAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102003B);
        public static readonly ErrorCode AccessViolationSystemIOListDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102003C);
        public static readonly ErrorCode AccessViolationSystemIOListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102003D);
        /// <summary>
        /// RSProject has Add, Delete and Write at 0x3E to 0x40, while VPProject near the end has
        /// only Add and Delete, at 0x54 and 0x55.
        /// </summary>
        public static readonly ErrorCode AccessViolationSystemRSProjectAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102003E);
        public static readonly ErrorCode AccessViolationSystemRSProjectDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102003F);
        public static readonly ErrorCode AccessViolationSystemRSProjectWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020040);
        /// <summary>
        /// The SystemSCS entries, 0x41 to 0x49, repeat the FCS CommIOWrite, Delete, IOM node and IO
        /// module codes. They have no drawing-module, message, sequence-library, switch or binding
        /// entries, and add iDefineWrite instead.
        /// </summary>
        public static readonly ErrorCode AccessViolationSystemSCSCommIOWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020041);
        public static readonly ErrorCode AccessViolationSystemSCSDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020042);
        public static readonly ErrorCode AccessViolationSystemSCSIOMNodeAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020043);
        public static readonly ErrorCode AccessViolationSystemSCSIOMNodeDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020044);
        public static readonly ErrorCode AccessViolationSystemSCSIOMNodeWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020045);
        public static readonly ErrorCode AccessViolationSystemSCSIOModuleAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020046);
        public static readonly ErrorCode AccessViolationSystemSCSIOModuleDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020047);
        public static readonly ErrorCode AccessViolationSystemSCSIOModuleWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020048);
        /// <summary>
        /// SCSiDefineWrite sits after every SCSIO entry because ordinal order ranks uppercase
        /// before lowercase, so 'I' (0x49) precedes 'i' (0x69).
        /// </summary>
        public static readonly ErrorCode AccessViolationSystemSCSiDefineWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020049);
        /// <summary>
        /// Safety entries follow all SCS entries for the same reason: after 'S', ordinal comparison
        /// puts 'C' before 'a'.
        /// </summary>
        public static readonly ErrorCode AccessViolationSystemSafetyCommDataListAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102004A);
        public static readonly ErrorCode AccessViolationSystemSafetyCommDataListDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102004B);
        public static readonly ErrorCode AccessViolationSystemSafetyCommDataListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102004C);
        public static readonly ErrorCode AccessViolationSystemSafetyIOListAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102004D);
        public static readonly ErrorCode AccessViolationSystemSafetyIOListDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102004E);
        public static readonly ErrorCode AccessViolationSystemSafetyIOListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x0102004F);
        /// <summary>
        /// SafetyIOParameterProfileWrite has no Add or Delete partner, like AlarmProfileWrite at
        /// the top of the list; these two are lone Write codes at 0x50 and 0x01.
        /// </summary>
        public static readonly ErrorCode AccessViolationSystemSafetyIOParameterProfileWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020050);
        public static readonly ErrorCode AccessViolationSystemSystemCIListAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020051);
        public static readonly ErrorCode AccessViolationSystemSystemCIListDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020052);
        public static readonly ErrorCode AccessViolationSystemSystemCIListWrite = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020053);
        public static readonly ErrorCode AccessViolationSystemVPProjectAdd = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020054);
        public static readonly ErrorCode AccessViolationSystemVPProjectDelete = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020055);
        /// <summary>
        /// The last two fields are not AccessViolation codes, yet they share the sub-category and
        /// continue the same count at 0x56 and 0x57. The number alone therefore does not mark a
        /// login failure as different in kind from a permission failure.
        /// </summary>
        public static readonly ErrorCode LoginUserDeleted = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020056);
        /// <summary>
        /// This is the highest value in the class, and a field appended after it would take
        /// 0x01020058. The low 16 bits leave room up to 0x0102FFFF before a value would leave the
        /// 0x0102 block. Inserting a field at its sorted place instead of at the end would keep the
        /// name order only by shifting the number of every field below it, which changes the values
        /// those fields carry.
        /// </summary>
        public static readonly ErrorCode UserAuthenticaterFailure = new ErrorCode(ErrorCodeSubCategory.Security, 0x01020057);
    }
}
