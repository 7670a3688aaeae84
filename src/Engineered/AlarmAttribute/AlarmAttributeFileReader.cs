/*
 * Reads an alarm attribute definition stream into a DataSet with a single "AlarmAttribute" table,
 * before any engineering unit conversion. The constructor caches the column names from the
 * configuration holder's mappingXmlFileColumnInfo, and Read builds the table's columns from that
 * same list. Alarms are parsed through AlarmsReader. Each Alarm becomes one row holding four fixed
 * columns plus those attribute values whose names match a configured column. Any exception raised
 * while the table is built or filled is rethrown as an EngineeredServiceException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmAttribute;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.Export;
using Welbetor.IA.daltaRix.ChronusENG.Log;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.AlarmAttribute
{
    /// <summary>
    /// アラーム属性ファイルリーダー。
    /// </summary>
    internal class AlarmAttributeFileReader : IEngineeredFileHandler
    {
        private readonly DataSetConfigurationHolderForAlarmAttribute configrationHolder;
        /// <summary>
        /// Column names used to decide which attributes get a cell; each lookup is a linear
        /// List.Contains per attribute.
        /// </summary>
        private readonly IList<string> alarmAttributeColumnNameList;
        private readonly ILogger logger;
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="dataSetConfHolder">データセット設定ホルダー。</param>
        internal AlarmAttributeFileReader(DataSetConfigurationHolderForAlarmAttribute dataSetConfHolder)
        {
            ArgumentChecker.CheckNull(dataSetConfHolder, "dataSetConfHolder");

            this.logger = LoggerManager.Instance.GetLoggerByObject(this);
            this.configrationHolder = dataSetConfHolder;
            // Built once from the same column info that Read turns into table columns, so a name
            // passing the filter always has a matching column.
            this.alarmAttributeColumnNameList = this.configrationHolder.mappingXmlFileColumnInfo.Select(columnInfo => columnInfo.Name).ToList();
            logger.Debug(dataSetConfHolder.GetName() + "=" + dataSetConfHolder.Version.ToString());
        }

        /// <summary>
        /// アラーム属性定義xmlファイルを読み込み、工学単位変換前のDataSetにして返します。
        /// </summary>
        /// <param name="stream">アラーム属性定義Streamオブジェクト。</param>
        /// <returns>工学単位変換前のDataSet。</returns>
        public DataSet Read(Stream stream)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);
            // This check sits before the try block, so a null stream surfaces as
            // ArgumentNullException and is not wrapped.
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            // The invariant locale keeps DataSet comparison and conversion independent of the
            // machine's culture.
            DataSet result = new DataSet();
            result.Locale = CultureInfo.InvariantCulture;
            try
            {
                DataTable alarmTable = new DataTable("AlarmAttribute");
                alarmTable.Locale = CultureInfo.InvariantCulture;
                result.Tables.Add(alarmTable);

                // FUNCTION_BLOCK_ID, TAG_NAME, MODEL and ALARM_STATUS must be among these
                // configured columns; otherwise the assignments below throw, and the error is
                // wrapped below.
                foreach (ColumnInfo columnInfo in this.configrationHolder.mappingXmlFileColumnInfo)
                {
                    alarmTable.Columns.Add(columnInfo.Name, columnInfo.DataType);
                }

                IAlarmsReader reader = new AlarmsReader(null);
                IEnumerable<Alarm> alarmList = reader.ReadAlarmAttributes(stream);

                foreach (Alarm alarm in alarmList)
                {
                    DataRow result_alarm_row = alarmTable.NewRow();
                    // The four fixed columns are set for every alarm, whatever attributes it
                    // carries.
                    result_alarm_row["FUNCTION_BLOCK_ID"] = alarm.TagID;
                    result_alarm_row["TAG_NAME"] = alarm.TagName;
                    result_alarm_row["MODEL"] = alarm.Model;
                    result_alarm_row["ALARM_STATUS"] = alarm.AlarmStatus;

                    foreach (Welbetor.IA.daltaRix.ChronusENG.DataModel.AlarmProfile.AlarmAttribute alarmAttribute in alarm.AlarmAttributes)
                    {
                        // Example: an attribute named outside the configuration is only logged,
                        // and its cell stays DBNull unless the column has a default.
                        if (alarmAttributeColumnNameList.Contains(alarmAttribute.Name))
                        {
                            // If one alarm repeats an attribute name, the later value overwrites
                            // the earlier one in the same cell.
                            result_alarm_row[alarmAttribute.Name] = alarmAttribute.Value;
                        }
                        else
                        {
                            // alarmAttribute.xmlがアプリケーションが扱うモジュールの型情報以外のアラームデータを持つことがある。
                            // 例) AIO87, AIO91, RIO001 etc..
                            // そのような場合はログ出力だけ出して、処理を続ける
                            logger.Debug(string.Format(CultureInfo.InvariantCulture, "NotSupported TagName in AlarmAttribute.xml:TagName={0}", alarmAttribute.Name));
                        }
                    }
                    alarmTable.Rows.Add(result_alarm_row);
                }
            }
            catch (Exception e)
            {
                // Keeps the original message and inner exception, including type conversion
                // failures from cell assignment.
                throw new EngineeredServiceException(ErrorCodeDetailServerServiceEngineeredService.EngineeredAlarmAttributeFileReadeInvalidData, e.Message, e);
            }
            logger.Debug("{0} OUT", methodName);
            return result;
        }
    }
}
