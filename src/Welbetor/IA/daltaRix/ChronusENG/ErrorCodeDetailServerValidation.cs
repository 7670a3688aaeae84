/*
 * Declares the seventy-five error codes of the server's validation as shared static instances,
 * each pairing the sub-category Validation, 0x0011 in ErrorCodeSubCategory, with its own detail
 * code. The detail codes run without a gap from 0x01030001 to 0x0103004B, in ordinal
 * (character-code, case-sensitive) order of the names. Because of that order, codes with a shared
 * prefix form runs of consecutive numbers: alarm-profile references, CanNotAdd, CanNotDelete,
 * Conflict, Duplicate, Invalid and Maximum. Each field is static readonly, so it is built once,
 * when the class is first used, and cannot be reassigned.
 */
namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the server's validation of engineering data, in the sub-category <see cref="ErrorCodeSubCategory.Validation"/>.
    /// Its detail codes start at 0x01030000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerValidation
    {
        /// <summary>
        /// The first four codes, 0x01030001 to 0x01030004, share the AlarmProfileIdReferredBy
        /// prefix and differ only in what holds the reference: an alarm attribute of an application
        /// or of a class, an annunciator, or an operator guide.
        /// </summary>
        public static readonly ErrorCode AlarmProfileIdReferredByAlarmAttributeOfApplicationDoesNotExist = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030001);
        public static readonly ErrorCode AlarmProfileIdReferredByAlarmAttributeOfClassDoesNotExist = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030002);
        public static readonly ErrorCode AlarmProfileIdReferredByAnnunciatorDoesNotExist = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030003);
        public static readonly ErrorCode AlarmProfileIdReferredByOperatorGuideDoesNotExist = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030004);
        /// <summary>
        /// ApplicationNotSupportedVersions falls between the alarm-profile codes and the CanNotAdd
        /// codes only because "Ap" sorts after "Al" and before "Ca".
        /// </summary>
        public static readonly ErrorCode ApplicationNotSupportedVersions = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030005);
        /// <summary>
        /// The four CanNotAdd codes take 0x01030006 to 0x01030009, each naming a module or folder
        /// that cannot be added while the class-side item it needs does not exist.
        /// </summary>
        public static readonly ErrorCode CanNotAddApplicationFolderNotExistClassFolder = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030006);
        public static readonly ErrorCode CanNotAddApplicationModuleNotExistClassModule = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030007);
        public static readonly ErrorCode CanNotAddApplicationModuleNotExistShortcutClassModule = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030008);
        public static readonly ErrorCode CanNotAddGroupApplicationModuleNotExistGroupClassModule = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030009);
        /// <summary>
        /// The numbers are hexadecimal, so the tenth code is 0x0103000A and not 0x01030010. The
        /// four CanNotDelete codes, 0x0103000A to 0x0103000D, each name an item that cannot be
        /// deleted while something that depends on it still exists.
        /// </summary>
        public static readonly ErrorCode CanNotDeleteClassModuleExistApplicationModule = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103000A);
        public static readonly ErrorCode CanNotDeleteClassModuleExistClassModuleShortcut = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103000B);
        public static readonly ErrorCode CanNotDeleteGroupClassModuleExistGroupApplicationModule = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103000C);
        public static readonly ErrorCode CanNotDeleteSequenceLibraryExistAssignedSequenceLibrary = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103000D);
        /// <summary>
        /// The five Conflict codes take 0x0103000E to 0x01030012.
        /// </summary>
        public static readonly ErrorCode ConflictCategoryForIOM = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103000E);
        public static readonly ErrorCode ConflictDuplexSlotForIOM = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103000F);
        /// <summary>
        /// ConflictDuplexSlotForIOMEx (0x01030010) follows ConflictDuplexSlotForIOM because a name
        /// that is a prefix of another sorts first.
        /// </summary>
        public static readonly ErrorCode ConflictDuplexSlotForIOMEx = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030010);
        public static readonly ErrorCode ConflictDuplexSlotForSIOM = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030011);
        public static readonly ErrorCode ConflictSlotForIOM = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030012);
        /// <summary>
        /// DuplexValueMismatch (0x01030013) sorts before the Duplicate codes because "Duple"
        /// precedes "Dupli".
        /// </summary>
        public static readonly ErrorCode DuplexValueMismatch = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030013);
        /// <summary>
        /// The eighteen Duplicate codes run from 0x01030014 to 0x01030025. Several differ only in
        /// the scope they check (for example the IO tag in FCS, in an IO group or in SCS), so each
        /// scope raises its own code.
        /// </summary>
        public static readonly ErrorCode DuplicateClassFolderFullName = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030014);
        public static readonly ErrorCode DuplicateClassFolderFullNameUnderGroupModule = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030015);
        public static readonly ErrorCode DuplicateClassModuleFullNameUnderGroupModule = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030016);
        public static readonly ErrorCode DuplicateDeviceIndexRSIOM = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030017);
        public static readonly ErrorCode DuplicateFDSName = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030018);
        public static readonly ErrorCode DuplicateFolderNameWithinOneFolder = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030019);
        public static readonly ErrorCode DuplicateGroupClassModuleFullName = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103001A);
        public static readonly ErrorCode DuplicateIOSourceName = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103001B);
        public static readonly ErrorCode DuplicateIOTagInFCS = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103001C);
        public static readonly ErrorCode DuplicateIOTagInIOGroup = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103001D);
        public static readonly ErrorCode DuplicateIOTagInSCS = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103001E);
        public static readonly ErrorCode DuplicateModuleName = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103001F);
        public static readonly ErrorCode DuplicateModuleNameWithinOneFolder = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030020);
        public static readonly ErrorCode DuplicatePandIDTagInSource = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030021);
        public static readonly ErrorCode DuplicateProgramGroupInADProject = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030022);
        public static readonly ErrorCode DuplicateRSProjectName = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030023);
        public static readonly ErrorCode DuplicateTemplateName = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030024);
        public static readonly ErrorCode DuplicateVPProjectName = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030025);
        /// <summary>
        /// The three Invalid codes take 0x01030026 to 0x01030028.
        /// </summary>
        public static readonly ErrorCode InvalidCIListId = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030026);
        public static readonly ErrorCode InvalidClassModuleTree = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030027);
        public static readonly ErrorCode InvalidSlotOccupationForIOM = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030028);
        /// <summary>
        /// The thirty-one limit codes run from 0x01030029 to 0x01030047. The three MaximumNumberFor
        /// names come before the MaximumNumberOf names because 'F' precedes 'O'.
        /// </summary>
        public static readonly ErrorCode MaximumNumberForRSProject = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030029);
        public static readonly ErrorCode MaximumNumberForSCSStation = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103002A);
        public static readonly ErrorCode MaximumNumberForVPProject = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103002B);
        public static readonly ErrorCode MaximumNumberOfApplicationFolders = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103002C);
        public static readonly ErrorCode MaximumNumberOfApplicationModules = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103002D);
        public static readonly ErrorCode MaximumNumberOfClassFolders = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103002E);
        /// <summary>
        /// MaximumNumberOfClassModuleAndFolder (0x0103002F) comes before
        /// MaximumNumberOfClassModules (0x01030030) because upper-case 'A' has a lower character
        /// code than lower-case 's'.
        /// </summary>
        public static readonly ErrorCode MaximumNumberOfClassModuleAndFolder = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103002F);
        public static readonly ErrorCode MaximumNumberOfClassModules = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030030);
        /// <summary>
        /// The three communication-IOM limits differ only in the station type their names end with;
        /// "S2SC70" sorts first because '2' precedes 'S'.
        /// </summary>
        public static readonly ErrorCode MaximumNumberOfCommunicationIOMInS2SC70 = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030031);
        public static readonly ErrorCode MaximumNumberOfCommunicationIOMInSSC50_60 = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030032);
        public static readonly ErrorCode MaximumNumberOfCommunicationIOMInSSC57 = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030033);
        public static readonly ErrorCode MaximumNumberOfFunctionBlocks = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030034);
        public static readonly ErrorCode MaximumNumberOfGroupApplicationModules = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030035);
        public static readonly ErrorCode MaximumNumberOfGroupClassModules = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030036);
        public static readonly ErrorCode MaximumNumberOfIOMInFFCSC = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030037);
        public static readonly ErrorCode MaximumNumberOfIOMInFFCSR = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030038);
        public static readonly ErrorCode MaximumNumberOfIOSource = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030039);
        public static readonly ErrorCode MaximumNumberOfModuleALFInFFCSC = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103003A);
        public static readonly ErrorCode MaximumNumberOfModuleALFInFFCSR = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103003B);
        public static readonly ErrorCode MaximumNumberOfModuleALFInFFCSV = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103003C);
        /// <summary>
        /// The ALR_ALE_ALP limits (0x0103003D to 0x0103003F) come before the ALR_ALE_ALP_ALF limits
        /// (0x01030040 to 0x01030042) because 'I' has a lower character code than '_'. Each of the
        /// two groups holds one code for each of the FFCSC, FFCSR and FFCSV endings.
        /// </summary>
        public static readonly ErrorCode MaximumNumberOfModuleALR_ALE_ALPInFFCSC = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103003D);
        public static readonly ErrorCode MaximumNumberOfModuleALR_ALE_ALPInFFCSR = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103003E);
        public static readonly ErrorCode MaximumNumberOfModuleALR_ALE_ALPInFFCSV = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103003F);
        public static readonly ErrorCode MaximumNumberOfModuleALR_ALE_ALP_ALFInFFCSC = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030040);
        public static readonly ErrorCode MaximumNumberOfModuleALR_ALE_ALP_ALFInFFCSR = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030041);
        public static readonly ErrorCode MaximumNumberOfModuleALR_ALE_ALP_ALFInFFCSV = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030042);
        public static readonly ErrorCode MaximumNumberOfModulesAndFoldersDirectlyBelowEachApplicationFolder = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030043);
        public static readonly ErrorCode MaximumNumberOfProfinetIOM = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030044);
        public static readonly ErrorCode MaximumNumberOfSequenceLibrary = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030045);
        public static readonly ErrorCode MaximumNumberOfUnitInFFCSC = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030046);
        public static readonly ErrorCode MaximumNumberOfUnitInFFCSR = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030047);
        /// <summary>
        /// NIOTypeConflictionForIOM (0x01030048) sorts before NotFoundNodeForIOM because ordinal
        /// order compares upper-case 'I' with lower-case 'o', and upper case comes first.
        /// </summary>
        public static readonly ErrorCode NIOTypeConflictionForIOM = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030048);
        public static readonly ErrorCode NotFoundNodeForIOM = new ErrorCode(ErrorCodeSubCategory.Validation, 0x01030049);
        public static readonly ErrorCode RejectIOParameterProfileAndSIOListWithInconsistentTypes = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103004A);
        /// <summary>
        /// This is the seventy-fifth and last code, 0x0103004B. Appending a new one with 0x0103004C
        /// keeps every existing value; inserting it in alphabetical position would mean renumbering
        /// the fields after it.
        /// </summary>
        public static readonly ErrorCode SafetyIOParameterProfileIdReferredBySafetyIONotExist = new ErrorCode(ErrorCodeSubCategory.Validation, 0x0103004B);
    }
}
