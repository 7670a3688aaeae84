/*
 * Declares the ErrorCode values reported by the engineered service. Each is a static readonly
 * field, built once from the ServerServiceEngineeredService sub-category and a hexadecimal detail
 * number. The numbers run without a gap from 0x010B0001 to 0x010B002A, one per field in
 * declaration order, so the last low part, 0x2A, equals the field count, 42. Fields are listed in
 * ordinal order of their names and numbered in that order. Nothing here is computed at run time
 * beyond constructing each ErrorCode when the class is first used.
 */
namespace Welbetor.IA.daltaRix.ChronusENG
{
    /// <summary>
    /// The error codes of the engineered service as a whole, client side included, in the sub-category <see cref="ErrorCodeSubCategory.ServerServiceEngineeredService"/>.
    /// Its detail codes start at 0x010B0000, apart from every other class of codes and above the
    /// svn error codes (see SvnExceptionExtension.CreateErrorCode).
    /// </summary>
    public static class ErrorCodeDetailServerServiceEngineeredService
    {
        /// <summary>
        /// Alarm attribute codes come first, at 0x01 to 0x07. They split failures by kind
        /// (duplicated key, key not found, invalid data) and by the structure involved: collection,
        /// container, FileReade or row creator.
        /// </summary>
        public static readonly ErrorCode EngineeredAlarmAttributeCollectionDuplicatedKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0001);
        public static readonly ErrorCode EngineeredAlarmAttributeCollectionKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0002);
        public static readonly ErrorCode EngineeredAlarmAttributeContainerDuplicatedKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0003);
        public static readonly ErrorCode EngineeredAlarmAttributeContainerInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0004);
        public static readonly ErrorCode EngineeredAlarmAttributeContainerKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0005);
        public static readonly ErrorCode EngineeredAlarmAttributeFileReadeInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0006);
        public static readonly ErrorCode EngineeredAlarmAttributeRowCreatorInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0007);
        /// <summary>
        /// CommIO codes, 0x08 to 0x0B, name a FileHandler where the alarm attribute codes name a
        /// FileReade. The CommIO container has duplicated-key and key-not-found codes, but this
        /// class has no CommIO collection codes.
        /// </summary>
        public static readonly ErrorCode EngineeredCommIOContainerDuplicatedKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0008);
        public static readonly ErrorCode EngineeredCommIOContainerKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0009);
        public static readonly ErrorCode EngineeredCommIOFileHandlerInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B000A);
        public static readonly ErrorCode EngineeredCommIORowCreatorInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B000B);
        /// <summary>
        /// EngineeredContainerInvalidData sorts before the CoreContainer entries because 'n'
        /// precedes 'r'. CoreContainer has a key-not-found code but no duplicated-key code, and
        /// adds VersionMismatch at 0x0E, the only version code in this class.
        /// </summary>
        public static readonly ErrorCode EngineeredContainerInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B000C);
        public static readonly ErrorCode EngineeredCoreContainerKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B000D);
        public static readonly ErrorCode EngineeredCoreContainerVersionMismatch = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B000E);
        public static readonly ErrorCode EngineeredIOCollectionDuplicatedKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B000F);
        public static readonly ErrorCode EngineeredIOCollectionKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0010);
        public static readonly ErrorCode EngineeredIOContainerDuplicatedKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0011);
        public static readonly ErrorCode EngineeredIOContainerKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0012);
        /// <summary>
        /// The IO file handler is the only structure with a FileCanNotAccess code. It also has a
        /// SQLiteError code, so SQLite failures get two distinct values: 0x15 from the IO file
        /// handler and 0x21 from the SQLite reader-writer.
        /// </summary>
        public static readonly ErrorCode EngineeredIOFileHandlerFileCanNotAccess = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0013);
        public static readonly ErrorCode EngineeredIOFileHandlerInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0014);
        public static readonly ErrorCode EngineeredIOFileHandlerSQLiteError = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0015);
        /// <summary>
        /// The IOM entries, 0x16 to 0x1D, sit between the IO file handler and IO row creator codes
        /// because ordinal comparison puts 'M' before 'R'. As a result
        /// EngineeredIORowCreatorInvalidData gets 0x1E, apart from the other IO codes.
        /// </summary>
        public static readonly ErrorCode EngineeredIOMCollectionDuplicatedKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0016);
        public static readonly ErrorCode EngineeredIOMCollectionKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0017);
        public static readonly ErrorCode EngineeredIOMContainerDuplicatedKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0018);
        public static readonly ErrorCode EngineeredIOMContainerKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0019);
        public static readonly ErrorCode EngineeredIOMFileHandlerInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B001A);
        public static readonly ErrorCode EngineeredIOMFormatterNotSupported = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B001B);
        public static readonly ErrorCode EngineeredIOMPropertyFormatterBrokerInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B001C);
        public static readonly ErrorCode EngineeredIOMRowCreatorInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B001D);
        public static readonly ErrorCode EngineeredIORowCreatorInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B001E);
        /// <summary>
        /// The two InvalidArgument codes follow all IO and IOM entries because lowercase 'n' ranks
        /// after uppercase 'O'. At 0x1F and 0x20, they separate an unsupported service type from an
        /// unsupported pair of types.
        /// </summary>
        public static readonly ErrorCode EngineeredInvalidArgument_NotSupportedServiceType = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B001F);
        public static readonly ErrorCode EngineeredInvalidArgument_NotSupportedServiceTypePair = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0020);
        public static readonly ErrorCode EngineeredSQLiteReaderWriterSQLiteError = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0021);
        /// <summary>
        /// Tag parameter codes, 0x22 to 0x27, follow the alarm attribute layout without a container
        /// invalid-data code. Collection and container each have duplicated-key and key-not-found
        /// codes, followed by file reader and row creator invalid-data codes.
        /// </summary>
        public static readonly ErrorCode EngineeredTagParameterCollectionDuplicatedKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0022);
        public static readonly ErrorCode EngineeredTagParameterCollectionKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0023);
        public static readonly ErrorCode EngineeredTagParameterContainerDuplicatedKey = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0024);
        public static readonly ErrorCode EngineeredTagParameterContainerKeyNotFound = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0025);
        public static readonly ErrorCode EngineeredTagParameterFileReaderInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0026);
        public static readonly ErrorCode EngineeredTagParameterRowCreatorInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0027);
        /// <summary>
        /// Tuning parameter codes, 0x28 to 0x2A, have only invalid-data variants and no key codes.
        /// </summary>
        public static readonly ErrorCode EngineeredTuningParameterContainerInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0028);
        public static readonly ErrorCode EngineeredTuningParameterFileReadeInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B0029);
        /// <summary>
        /// This is the highest value here, and a field appended after it would take 0x010B002B.
        /// Inserting one at its sorted place instead would shift the number of every field after
        /// it.
        /// </summary>
        public static readonly ErrorCode EngineeredTuningParameterRowCreatorInvalidData = new ErrorCode(ErrorCodeSubCategory.ServerServiceEngineeredService, 0x010B002A);
    }
}
