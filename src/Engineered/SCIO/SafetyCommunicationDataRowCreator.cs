/*
 * Turns the tables of a safety communication DataSet into per-file row lists, either as live
 * CommunicationDataRow objects or as serializable surrogate rows, and converts between those two
 * forms. Each DataSet builder first validates the DataSet and maps each FILE_ID in the file index
 * table to a path. It then pre-creates one empty list per path and drops rows whose file id is not
 * in that map. The shared configuration holder supplies, per communication data type, the column
 * sets, primary keys, root tables and table relations that decide what is copied. Building live
 * rows needs the reader/writer and URP helper, which only the internal constructor sets.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.SCIO
{
    public class SafetyCommunicationDataRowCreator : IRowCreator, IRowCreatorSurrogated
    {
        // Loggers
        private readonly ILogger logger;

        // Reader/Writer
        private ICommunicationDataContainerReaderWriter_ containerReaderWriter = null;

        // Helpers
        private IUrpHelper urpHelper = null;

        /// <summary>
        /// Assigned only in the constructor, which rejects null, so it stays non-null for the
        /// object's lifetime.
        /// </summary>
        private IDataSetConfigurationHolderForCIO dataSetConf = null;
        /// <summary>
        /// Exposes the same holder through the narrower IDataSetConfigurationHolder; CreateRows
        /// reads its table-to-column mapping through this property.
        /// </summary>
        public IDataSetConfigurationHolder DataSetConfig
        {
            get
            {
                return dataSetConf;
            }
        }

        /// <summary>
        /// Column sets for the three communication data types, fetched once in the constructor;
        /// only the surrogate-building path reads this cache, while the other SetCells overloads
        /// query the configuration on each call.
        /// </summary>
        private Dictionary<CommunicationDataType, Dictionary<string, ColumnInfo>> columnInfoDictionaries = null;

        public SafetyCommunicationDataRowCreator( IDataSetConfigurationHolderForCIO dataSetConf )
        {
            // Check arguments
            ArgumentChecker.CheckNull( dataSetConf, "dataSetConf" );

            logger = LoggerManager.Instance.GetLoggerByObject( this );
            this.dataSetConf = dataSetConf;
            columnInfoDictionaries = new Dictionary<CommunicationDataType, Dictionary<string, ColumnInfo>>
            {
                { CommunicationDataType.ProgramDefinitions, this.dataSetConf.GetColumnName2ColumnDicForCollection( CommunicationDataType.ProgramDefinitions ) },
                { CommunicationDataType.CommunicationDefinitions, this.dataSetConf.GetColumnName2ColumnDicForCollection( CommunicationDataType.CommunicationDefinitions ) },
                { CommunicationDataType.SignalDefinitions, this.dataSetConf.GetColumnName2ColumnDicForCollection( CommunicationDataType.SignalDefinitions ) }
            };
        }

        /// <summary>
        /// Chains to the public constructor first, so the null check and the column cache are done
        /// before the two helpers are stored; neither helper is checked for null here.
        /// </summary>
        internal SafetyCommunicationDataRowCreator( ICommunicationDataContainerReaderWriter_ containerReaderWriter,
                                                    IUrpHelper urpHelper,
                                                    IDataSetConfigurationHolderForCIO dataSetConf ) : this( dataSetConf )
        {
            this.containerReaderWriter = containerReaderWriter;
            this.urpHelper = urpHelper;
        }

        // ===========================================================================================
        // Create IORow
        // ===========================================================================================
        public Dictionary<Rpr, IList<IRow>> CreateRows( DataSet dataSet )
        {
            // Throws before any work if the DataSet is null or lacks one of the four required
            // tables.
            CheckDataSetStructure( dataSet );

            // Maps FILE_ID strings from the file index table to file paths; this map decides which
            // rows are kept and where they go.
            Dictionary<string, Rpr> fileId2PathDic = EngineeredUtilities.CreateId2PathDictionary( dataSet.Tables[ "ENG_SCIO_FILEINDEX" ] );
            Dictionary<Rpr, IList<IRow>> rows = new Dictionary<Rpr, IList<IRow>>();

            // Seeding one list per indexed path means a file with no rows still appears in the
            // result with an empty list.
            foreach ( Rpr path in fileId2PathDic.Values )
            {
                rows.Add( path, new List<IRow>() );
            }

            // Walks every configured table, so each file's list mixes rows of all communication
            // data types, in the mapping's key order.
            foreach ( string tableName in DataSetConfig.mappingTableName2ColumnInfo.Keys )
            {
                // Skip File Index Table.
                if ( ( tableName == "ENG_SCIO_FILEINDEX" ) ) { continue; }

                // The table name decides the data type, which in turn selects the primary key and
                // column set used for this table's rows.
                CommunicationDataType type = dataSetConf.GetCommunicationDataType( tableName );

                foreach ( DataRow row in dataSet.Tables[ tableName ].Rows )
                {
                    // If the corresponding file doesn't exist, skip the row.
                    if ( !IsExistingAssignedFile( row, fileId2PathDic ) ) { logger.Debug( "Corresponding file not found: " + row.Field<string>( EngineeredRDBInfo.Column.FileId.Name ) ); continue; }

                    // The row's URP is built from the indexed path, so the key rebuilt from it
                    // below is expected to equal a path seeded above; a mismatch makes the indexer
                    // throw KeyNotFoundException.
                    CommunicationDataRow newRow = CreateNewCommDataRow( row, fileId2PathDic, type );
                    SetCells( row, newRow, type );
                    rows[ new Rpr( newRow.Urp ) ].Add( newRow );
                }
            }
            return rows;
        }

        // ===========================================================================================
        // Convert IORow
        // ===========================================================================================
        public Dictionary<Rpr, IList<IRow>> Convert( IDictionary<Rpr, IList<IRowSurrogated>> sourceRowDic )
        {
            // Reflection supplies the name used in the entry and exit debug messages.
            string methodName = MethodBase.GetCurrentMethod().Name;

            logger.Debug( "{0} IN", methodName );

            if ( sourceRowDic == null ) { throw new ArgumentNullException( "sourceRowDic" ); }

            Dictionary<Rpr, IList<IRow>> rowDic = new Dictionary<Rpr, IList<IRow>>();

            // Each input key gets an output list even if none of its rows convert, so the key set
            // is preserved.
            foreach ( Rpr path in sourceRowDic.Keys )
            {
                rowDic.Add( path, new List<IRow>() );

                // OfType skips any surrogate that is not a CommunicationDataRowSurrogated without
                // error; converted rows stay under the input key rather than being regrouped by
                // their own path.
                foreach ( CommunicationDataRowSurrogated rowSurrogated in sourceRowDic[path].OfType<CommunicationDataRowSurrogated>() )
                {
                    // The live row gets a URP built from the surrogate's relative path and shares
                    // this creator's reader/writer.
                    CommunicationDataRow row = new CommunicationDataRow( rowSurrogated.CommDataType, rowSurrogated.Id, urpHelper.CreateUrp( rowSurrogated.Path.RelativePath ), containerReaderWriter );
                    SetCells( rowSurrogated, row );
                    rowDic[path].Add( row );
                }
            }

            logger.Debug( "{0} OUT", methodName );

            return rowDic;
        }

        public Dictionary<Rpr, IList<IRowSurrogated>> Convert( IDictionary<Rpr, IList<IRow>> sourceRowDic )
        {
            string methodName = MethodBase.GetCurrentMethod().Name;

            logger.Debug( "{0} IN", methodName );

            if ( sourceRowDic == null ) { throw new ArgumentNullException( "sourceRowDic" ); }

            Dictionary<Rpr, IList<IRowSurrogated>> rowDic = new Dictionary<Rpr, IList<IRowSurrogated>>();

            foreach ( Rpr path in sourceRowDic.Keys )
            {
                rowDic.Add( path, new List<IRowSurrogated>() );

                foreach ( CommunicationDataRow row in sourceRowDic[path].OfType<CommunicationDataRow>() )
                {
                    // Mirror of the conversion above: the Id is rewrapped as a CommunicationDataId
                    // and the URP is turned back into an Rpr.
                    CommunicationDataRowSurrogated rowSurrogated = new CommunicationDataRowSurrogated( row.CommunicationDataType, new CommunicationDataId( row.Id ), new Rpr( row.Urp ) );
                    SetCells( row, rowSurrogated );
                    rowDic[path].Add( rowSurrogated );
                }
            }

            logger.Debug( "{0} OUT", methodName );

            return rowDic;
        }

        /// <summary>
        /// When DoRefreshID is true each surrogate gets a newly generated id instead of its primary
        /// key value, while child table lookups still use the original key.
        /// </summary>
        public Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogated( DataSet dataSet, bool DoRefreshID = false )
        {
            CheckDataSetStructure( dataSet );

            Dictionary<string, Rpr> fileId2PathDic = EngineeredUtilities.CreateId2PathDictionary( dataSet.Tables[ "ENG_SCIO_FILEINDEX" ] );
            Dictionary<Rpr, IList<IRowSurrogated>> rows = new Dictionary<Rpr, IList<IRowSurrogated>>();

            foreach ( Rpr path in fileId2PathDic.Values )
            {
                rows.Add( path, new List<IRowSurrogated>() );
            }

            // The three types are filled in this fixed order, so within each file's list program
            // rows precede communication rows, which precede signal rows.
            SetRowSurrogatedDictionary( CommunicationDataType.ProgramDefinitions, dataSet, fileId2PathDic, rows, DoRefreshID );
            SetRowSurrogatedDictionary( CommunicationDataType.CommunicationDefinitions, dataSet, fileId2PathDic, rows, DoRefreshID );
            SetRowSurrogatedDictionary( CommunicationDataType.SignalDefinitions, dataSet, fileId2PathDic, rows, DoRefreshID );

            return rows;
        }

        /// <summary>
        /// Tables are checked in a fixed order, so only the first missing one is reported; no table
        /// beyond these four is checked here.
        /// </summary>
        private void CheckDataSetStructure( DataSet dataSet )
        {
            if ( dataSet == null )
            {
                throw new ArgumentNullException( "dataSet" );
            }

            if ( !dataSet.Tables.Contains( "ENG_SCIO_FILEINDEX" ) )
            {
                string message = "Table not found in dataSet: ENG_SCIO_FILEINDEX";
                logger.Debug( message );

                // Every missing table raises the same error code, told apart only by the message.
                throw new InvalidDataException( ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIORowCreatorInvalidData, message );
            }

            if ( !dataSet.Tables.Contains( "ENG_SCIO_COMMUNICATION" ) )
            {
                string message = "Table not found in dataSet: ENG_SCIO_COMMUNICATION";
                logger.Debug( message );

                throw new InvalidDataException( ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIORowCreatorInvalidData, message );
            }

            if ( !dataSet.Tables.Contains( "ENG_SCIO_PROGRAM" ) )
            {
                string message = "Table not found in dataSet: ENG_SCIO_PROGRAM";
                logger.Debug( message );

                throw new InvalidDataException( ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIORowCreatorInvalidData, message );
            }

            if ( !dataSet.Tables.Contains( "ENG_SCIO_CMN" ) )
            {
                string message = "Table not found in dataSet: ENG_SCIO_CMN";
                logger.Debug( message );

                throw new InvalidDataException( ErrorCodeDetailServerServiceEngineeredService.EngineeredCommIORowCreatorInvalidData, message );
            }
        }

        // ===========================================================================================
        // Common Methods
        // ===========================================================================================
        private CommunicationDataRow CreateNewCommDataRow( DataRow sourceRow, Dictionary<string, Rpr> fileId2PathDic, CommunicationDataType type )
        {
            // Callers check IsExistingAssignedFile first, so the dictionary lookup below finds
            // this file id.
            string fileId = sourceRow.Field<string>( EngineeredRDBInfo.Column.FileId.Name );
            ColumnInfo primaryKeyInfo = dataSetConf.GetPrimaryKeyColumnInfo( type );

            // The primary key cell is read through ToString and parsed, so it must hold text in a
            // Guid format or the Guid constructor throws FormatException.
            CommunicationDataId id = new CommunicationDataId( new Guid( sourceRow[ primaryKeyInfo.Name ].ToString() ) );

            return new CommunicationDataRow( type, id, urpHelper.CreateUrp( fileId2PathDic[ fileId ].RelativePath ), containerReaderWriter );
        }

        private CommunicationDataRowSurrogated CreateNewCommDataRowSurrogatedAdhoc( DataRow sourceRow, Dictionary<string, Rpr> fileId2PathDic, CommunicationDataType type, bool doRefreshId )
        {
            string fileId = sourceRow.Field<string>( EngineeredRDBInfo.Column.FileId.Name );
            ColumnInfo primaryKeyInfo = dataSetConf.GetPrimaryKeyColumnInfo( type );

            Guid sourceRowId = new Guid( sourceRow[ primaryKeyInfo.Name ].ToString() );

            // With refresh on, the new id is only guaranteed to differ from this row's own key; no
            // check is made against other rows.
            CommunicationDataId idTmp = new CommunicationDataId( doRefreshId ? GetUniqueGuid( sourceRowId.ToString() ) : sourceRowId );

            // Unlike the live row, the surrogate keeps the indexed path itself rather than a URP
            // built from it.
            return new CommunicationDataRowSurrogated( type, idTmp, fileId2PathDic[ fileId ] );
        }

        /// <summary>
        /// Draws random GUIDs until one differs from src, comparing upper-cased text so letter case
        /// does not affect the match; in practice the first draw differs and there is no recursion.
        /// </summary>
        private Guid GetUniqueGuid( string src )
        {
            Guid destGuid = Guid.NewGuid();

            if ( destGuid.ToString().ToUpper() == src.ToUpper() )
            {
                destGuid = GetUniqueGuid( src );
            }
            // Guid parsing ignores case, so the returned value equals destGuid.
            return new Guid( destGuid.ToString().ToUpper() );
        }

        private void SetCells(
            DataRow source,
            CommunicationDataRow target,
            CommunicationDataType type )
        {
            foreach ( DataColumn column in source.Table.Columns )
            {
                // Columns outside the type's configured set are ignored, which drops columns that
                // exist only in the table.
                if ( !dataSetConf.GetColumnName2ColumnDicForCollection( type ).ContainsKey( column.ColumnName ) ) { continue; }

                //  Cell value is DBNull or empty string
                if ( source[ column ] == System.DBNull.Value || String.IsNullOrEmpty( source[ column ].ToString() ) ) { continue; }

                // FileID
                if ( column.ColumnName == "FILE_ID" ) { continue; }

                // Each cell gets the column's ColumnInfo and the shared reader/writer, and keeps
                // the raw DataRow value rather than its string form.
                target.CellDic[ column.ColumnName ] = new CommunicationDataCell( containerReaderWriter, type, target, dataSetConf.GetColumnName2ColumnDicForCollection( type )[ column.ColumnName ], source[ column ] );
            }
        }

        private void SetCells(
            DataRow source,
            CommunicationDataRowSurrogated target,
            IDictionary<string, ColumnInfo> columnInfoDic )
        {
            // Unlike the live-row overload, empty strings and the FILE_ID column are copied here
            // when the column is configured.
            foreach ( DataColumn column in source.Table.Columns )
            {
                // DBNull cells and names already present are skipped, so a child table that repeats
                // a root column name keeps the root value.
                if ( source[ column ] != System.DBNull.Value && columnInfoDic.ContainsKey( column.ColumnName ) && !target.CellDic.ContainsKey( column.ColumnName ) )
                {
                    target.CellDic.Add( column.ColumnName, new CellSurrogated( column.ColumnName, source[ column ] ) );
                }
            }
        }

        private void SetCells( CommunicationDataRowSurrogated source, CommunicationDataRow target )
        {
            foreach ( string columnName in source.CellDic.Keys )
            {
                // Only names configured for the surrogate's type are copied; any other names in
                // the surrogate are dropped without error.
                if ( !dataSetConf.GetColumnName2ColumnDicForCollection( source.CommDataType ).ContainsKey( columnName ) ) { continue; }

                ICellSurrogated cellSurrogated = source.CellDic[ columnName ];

                target.CellDic[ columnName ] = new CommunicationDataCell( containerReaderWriter, source.CommDataType, target,
                                                                          dataSetConf.GetColumnName2ColumnDicForCollection( source.CommDataType )[ columnName ],
                                                                          cellSurrogated.Value );
            }
        }

        private void SetCells( CommunicationDataRow source, CommunicationDataRowSurrogated target )
        {
            // Iterating the configured names rather than the source cells means cells under
            // unconfigured names are left out of the surrogate.
            foreach ( string columnName in dataSetConf.GetColumnName2ColumnDicForCollection( source.CommunicationDataType ).Keys )
            {
                if ( source.IsExisting( columnName ) )
                {
                    ICell cell = source.CellDic[ columnName ];
                    // Add cannot collide because Convert passes a freshly created target and each
                    // configured name appears once.
                    target.CellDic.Add( columnName, new CellSurrogated( columnName, cell.Value ) );
                }
            }
        }

        private bool IsExistingAssignedFile( DataRow sourceRow, Dictionary<string, Rpr> fileId2PathDic )
        {
            // A DBNull FILE_ID gives null here, and Dictionary.ContainsKey throws
            // ArgumentNullException for a null key.
            string fileId = sourceRow.Field<string>( EngineeredRDBInfo.Column.FileId.Name );
            return fileId2PathDic.ContainsKey( fileId );
        }

        private void SetRowSurrogatedDictionary( CommunicationDataType type, DataSet dataSet, Dictionary<string, Rpr> fileId2PathDic, Dictionary<Rpr, IList<IRowSurrogated>> rowDic, bool doRefreshId )
        {
            ColumnInfo primaryKey = dataSetConf.GetPrimaryKeyColumnInfo( type );

            // Relations whose child column is the primary key column select side tables keyed by
            // the same value; Where is deferred, so this filter is re-run for each root row.
            IEnumerable<TableRelationConfiguration> relations = dataSetConf.mappingRelation.Where( ( TableRelationConfiguration relation ) =>
             {
                 return relation.ChildColumnName == primaryKey.Name;
             } );

            // Rows are enumerated only from the root table, so a child table row contributes cells
            // only when a matching root row exists.
            string rootTableName = dataSetConf.GetRootTable( primaryKey.Name );

            foreach ( DataRow row in dataSet.Tables[ rootTableName ].Rows )
            {
                // If the corresponding file doesn't exist, skip the row.
                if ( !IsExistingAssignedFile( row, fileId2PathDic ) ) { logger.Debug( "Corresponding file not found: " + row.Field<string>( EngineeredRDBInfo.Column.FileId.Name ) ); continue; }

                CommunicationDataRowSurrogated newRow = CreateNewCommDataRowSurrogatedAdhoc( row, fileId2PathDic, type, doRefreshId );
                // Root cells are copied first, and the overload keeps existing names, so root
                // values win over same-named child columns.
                SetCells( row, newRow, columnInfoDictionaries[ type ] );

                // The original key value is used for child lookups even when doRefreshId gave the
                // surrogate a new id.
                Object primaryKeyValue = row[ primaryKey.Name ];

                foreach ( TableRelationConfiguration relation in relations )
                {
                    // Rows.Find searches the child table's primary key, which must be defined or
                    // Find throws MissingPrimaryKeyException; no match returns null and the
                    // relation is skipped.
                    DataRow secondTableRow = dataSet.Tables[ relation.ChildTableName ].Rows.Find( primaryKeyValue );
                    if ( secondTableRow != null )
                    {
                        SetCells( secondTableRow, newRow, columnInfoDictionaries[ type ] );
                    }
                }

                // newRow.Path is the indexed path itself, so the list seeded for it in
                // CreateRowsSurrogated always exists.
                rowDic[ newRow.Path ].Add( newRow );
            }
        }
    }
}
