/*
 * Reads an alarm profile definition stream into a DataSet with a single "AlarmProfile" table,
 * before any engineering unit conversion. The constructor caches the configured column names. Read
 * parses all profiles through AlarmProfileAccessor before building the table, then writes one row
 * per profile. Each row holds ALARM_PROFILE_ID, ALARM_PROFILE_REVISION and those attribute values
 * whose keys match a configured column. Exceptions propagate as thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmProfile
{
    /// <summary>
    /// アラームプロファイルファイルリーダー。
    /// </summary>
    internal class AlarmProfileFileReader : IEngineeredFileHandler
    {
        private readonly DataSetConfigurationHolderForAlarmProfile configrationHolder;
        private readonly IList<string> alarmProfileColumnNameList;
        private readonly ILogger logger;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="dataSetConfHolder">データセット設定ホルダー。</param>
        internal AlarmProfileFileReader(DataSetConfigurationHolderForAlarmProfile dataSetConfHolder)
        {
            ArgumentChecker.CheckNull(dataSetConfHolder, "dataSetConfHolder");

            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.configrationHolder = dataSetConfHolder;

            // Same column info Read turns into columns, so any key passing the filter has a column
            // to land in.
            this.alarmProfileColumnNameList = this.configrationHolder.mappingXmlFileColumnInfo.Select(columnInfo => columnInfo.Name).ToList();
            logger.Debug(dataSetConfHolder.GetName() + "=" + dataSetConfHolder.Version.ToString());
        }

        /// <summary>
        /// アラームプロファイル定義xmlファイルを読み込み、工学単位変換前のDataSetにして返します。
        /// </summary>
        /// <param name="stream">アラームプロファイル定義Streamオブジェクト。</param>
        /// <returns>工学単位変換前のDataSet。</returns>
        public DataSet Read(Stream stream)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            // Parsing happens before the DataSet exists, so a parse failure leaves no partly built
            // result.
            IAlarmProfileReader alarmProfileReader = new AlarmProfileAccessor();
            IEnumerable<Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile.AlarmProfile> alarmProfileList = alarmProfileReader.GetAlarmProfiles(stream);

            DataSet result = new DataSet();
            result.Locale = CultureInfo.InvariantCulture;


            DataTable alarmProfileTable = new DataTable("AlarmProfile");
            alarmProfileTable.Locale = CultureInfo.InvariantCulture;
            result.Tables.Add(alarmProfileTable);

            // ALARM_PROFILE_ID and ALARM_PROFILE_REVISION must be among these configured columns,
            // or the assignments below throw.
            foreach (ColumnInfo columnInfo in this.configrationHolder.mappingXmlFileColumnInfo)
            {
                alarmProfileTable.Columns.Add(columnInfo.Name, columnInfo.DataType);
            }

            foreach (Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile.AlarmProfile alarmProfile in alarmProfileList)
            {
                DataRow alarmProfileRow = alarmProfileTable.NewRow();
                alarmProfileRow["ALARM_PROFILE_ID"] = alarmProfile.AlarmProfileID;
                alarmProfileRow["ALARM_PROFILE_REVISION"] = alarmProfile.AlarmProfileRevision;

                foreach (KeyValuePair<string, Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile.AlarmAttribute> attritbute in alarmProfile.Attributes)
                {
                    // The pair's key names the target column, and the attribute object's Value
                    // property is what gets stored.
                    if (this.alarmProfileColumnNameList.Contains(attritbute.Key))
                    {
                        // Example: a key outside the configuration goes to the else branch, and
                        // its cell stays DBNull unless the column has a default.
                        alarmProfileRow[attritbute.Key] = attritbute.Value.Value;
                    }
                    else
                    {
                        // alarmProfile.xmlがアプリケーションが扱うモジュールの型情報以外のアラームデータを持つことがある。
                        // 例) AIO87, AIO91, RIO001 etc..
                        // そのような場合はログ出力だけ出して、処理を続ける
                        logger.Debug(string.Format(CultureInfo.InvariantCulture, "NotSupported TagName in AlarmProfile.xml:TagName={0}", attritbute.Key));
                    }
                }
                // Rows are added one by one, so an exception partway leaves earlier rows in a
                // table that is never returned.
                alarmProfileTable.Rows.Add(alarmProfileRow);
            }

            logger.Debug("{0} OUT", methodName);
            return result;
        }
    }
}
