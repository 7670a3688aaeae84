/*
 * Turns a tuning parameter stream into a DataSet with one table, ENG_TP_CMN. Read builds the empty
 * schema through CreateDataSet and CreateTable, then lets TuningParameterReader parse the stream
 * and copies each parsed parameter into one new row. Any failure while parsing or filling rows is
 * rethrown as InvalidDataException, carrying an engineered-service error code and the original
 * exception.
 */
using System;
using System.Data;
using System.Globalization;
using System.Reflection;

using Welbetor.IA.daltaRix.ChronusENG.Log;

using Welbetor.IA.daltaRix.ChronusENG.DataModel.TP;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TuningParameter {
    class TuningParameterFileReader : IEngineeredFileHandler {

        private readonly Welbetor.IA.daltaRix.ChronusENG.Log.ILogger logger;

        internal TuningParameterFileReader() {
            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        /// <summary>TuningParameterのETファイルを読込む。</summary>
        public DataSet Read(System.IO.Stream stream) {
            // The Debug IN and OUT traces use the current method name; the OUT line is written
            // only when reading succeeds.
            var methodName = MethodBase.GetCurrentMethod().Name;
            this.logger.Debug("{0} IN", methodName);

            // Checked before any schema is built. This method does not close the stream, so the
            // caller keeps ownership of it.
            if(stream == null) throw new ArgumentNullException("stream");

            var dataSet = CreateDataSet();
            // Must match the name given in CreateTable, otherwise this lookup returns null.
            var table = dataSet.Tables["ENG_TP_CMN"];
            var reader = new TuningParameterReader();

            try {
                foreach(var param in reader.ReadTuningParameters(stream)) {
                    var row = table.NewRow();
                    row["FUNCTION_BLOCK_ID"] = param.TagID;
                    row["DATA_ITEM"] = param.DataItem;
                    row["USAGE"] = (int)param.Usage;
                    row["TAG_NAME"] = param.TagName;
                    row["MODEL"] = param.Model;
                    row["DATA_TYPE"] = (short)param.DataType;
                    row["DATA_SIZE"] = (short)param.DataSize;
                    row["RANGE_TYPE"] = param.RangeType;
                    // Editable flags are stored as short 1 or 0 to fit the short column type; for
                    // example, UsageEditable true becomes 1.
                    row["USAGE_EDITABLE"] = (short)(param.UsageEditable ? 1 : 0);
                    row["VALUE"] = param.Value;
                    row["VALUE_EDITABLE"] = (short)(param.ValueEditable ? 1 : 0);
                    table.Rows.Add(row);
                }

            } catch(Exception ex) {
                // The partly filled table is dropped with the exception, so callers get either
                // every row or none.
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTuningParameterFileReadeInvalidData, ex.Message, ex);
            }

            this.logger.Debug("{0} OUT", methodName);
            return dataSet;
        }

        private static DataSet CreateDataSet() {
            // Invariant culture on both the set and the table keeps value formatting and
            // comparisons independent of the machine's locale.
            var dataSet = new DataSet() { Locale = CultureInfo.InvariantCulture, Tables = { CreateTable() } };
            return dataSet;
        }

        private static DataTable CreateTable() {
            var table = new DataTable("ENG_TP_CMN")
            {
                Locale = CultureInfo.InvariantCulture,
                Columns = {
                    {"FUNCTION_BLOCK_ID", typeof(int)},
                    {"DATA_ITEM", typeof(string)},
                    {"USAGE", typeof(int)},
                    {"TAG_NAME", typeof(string)},
                    {"MODEL", typeof(string)},
                    {"DATA_TYPE", typeof(short)},
                    {"DATA_SIZE", typeof(short)},
                    {"RANGE_TYPE", typeof(string)},
                    {"USAGE_EDITABLE", typeof(short)},
                    {"VALUE", typeof(string)},
                    {"VALUE_EDITABLE", typeof(short)}
                }
            };
            return table;
        }
    }
}
