/*
 * Converts between a server definition file's text and a parameter dictionary, with the caller's
 * formatter doing the body and this class handling the fixed header. ConvertToText checks the
 * three header values IO_MODULE_ID, VP_PROJECT and IOM_TYPE, asks the formatter for its two text
 * parts, then prepends the header lines built from those values. ConvertToDictionary runs the
 * reverse path: the formatter fills a new dictionary, FCS and NODE entries are then taken from
 * folder names in the relative path, and the header values are read from the text last. Formatter
 * failures are rethrown as InvalidDataException carrying the relative path, and CheckTextFormat
 * only tests that the text is non-empty and contains the header marker.
 */
using System;
using System.Globalization;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition;
using Welbetor.IA.daltaRix.ChronusENG.Converter.IOMDefinition.Formatter;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.IOM
{
    /// <summary>
    /// IOMPropertyFormatterBrokerクラス
    /// </summary>
    public class IOMPropertyFormatterBroker: IIOMPropertyFormatterBroker
    {
        /// <summary>
        /// SERVERPROPERTY_TOP.
        /// </summary>
        private const string SERVER_PROPERTY_TOP = "### Chronus Server Parameter:####";

        /// <summary>
        /// ILogger instance
        /// </summary>
        private readonly ILogger logger;

        /// <summary>
        /// サーバ定義ファイルフォーマット
        /// </summary>
        private readonly string SERVERPROPERTY_FORMAT = "### Chronus Server Parameter:####" + "\r\n" +
                                              "## IO_MODULE_ID:{0}" + "\r\n" +
                                              "## VP_PROJECT:{1}" + "\r\n" +
                                              "## IOM_TYPE:{2}" + "\r\n";

        /// <summary>
        /// ノードフォルダ名
        /// </summary>
        private readonly string NODE_FOLDER_NAME = "Node";

        /// <summary>
        /// IOMPropertyFormatterBrokerクラスのコンストラクタです。
        /// </summary>
        public IOMPropertyFormatterBroker()
        {
            // One logger per instance, used only for the IN and OUT debug traces of the public
            // methods.
            logger = LoggerManager.Instance.GetLoggerByObject(this);
        }

        /// <summary>
        /// サーバ定義ファイルパラメータディクショナリを、サーバ定義ファイル文字列に変換するメソッドです。
        /// </summary>
        /// <param name="relativePath">VPプロジェクトのルートフォルダからの相対パス</param>
        /// <param name="iomParameterDictionary">サーバ定義ファイルパラメータディクショナリ</param>
        /// <param name="iomPropertyFomatter">サーバ定義ファイルフォーマッタ</param>
        /// <returns>パラメータを反映させたサーバ定義ファイル文字列</returns>
        public string ConvertToText(string relativePath, IIOMPropertyParameterDictionary iomParameterDictionary, IIOMPropertyFormatter iomPropertyFomatter)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            // relativePath appears only in the error message, so only the dictionary and the
            // formatter are required here.
            if (iomParameterDictionary == null) { throw new ArgumentNullException("iomParameterDictionary"); }
            if (iomPropertyFomatter == null) { throw new ArgumentNullException("iomPropertyFomatter"); }

            // Runs before the formatter is called, so a dictionary lacking any header value is
            // rejected without producing partial text.
            CheckServerParameter(iomParameterDictionary);

            // Starts as null; C# string concatenation treats null as empty, so the first += yields
            // just the formatter's text.
            string serverPropertyStr = null;
            try
            {
                // The local/type part comes before the detail part, and the header is added in
                // front of both, giving header lines, then local/type text, then detail text.
                serverPropertyStr += iomPropertyFomatter.CreateLoacalAndTypePartText(iomParameterDictionary);
                serverPropertyStr += iomPropertyFomatter.CreateDetailPartText(iomParameterDictionary);
                // For IO_MODULE_ID "M1", VP_PROJECT "P1" and IOM_TYPE "T1" the header is "###
                // Chronus Server Parameter:####", "## IO_MODULE_ID:M1", "## VP_PROJECT:P1", "##
                // IOM_TYPE:T1", each ended by CRLF; invariant culture keeps the formatting of
                // these values independent of the machine's locale.
                serverPropertyStr = string.Format(CultureInfo.InvariantCulture, SERVERPROPERTY_FORMAT, iomParameterDictionary["IO_MODULE_ID"],
                                                  iomParameterDictionary["VP_PROJECT"],
                                                  iomParameterDictionary["IOM_TYPE"]) + serverPropertyStr;
            }
            catch(Exception e)
            {
                // Any failure in the formatter or in string.Format is wrapped with the file path
                // in the message and the original exception kept as inner.
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData, $"Formatter Error. {e.Message} FilePath = {relativePath}", e);
            }

            logger.Debug("{0} OUT", methodName);
            return serverPropertyStr;
        }

        /// <summary>
        /// サーバ定義ファイル文字列をサーバ定義ファイルパラメータディクショナリに保存するメソッドです。
        /// </summary>
        /// <param name="relativePath">VPプロジェクトのルートフォルダからの相対パス</param>
        /// <param name="iomPropertyStr">サーバ定義ファイル文字列</param>
        /// <param name="iomPropertyFomatter">サーバ定義ファイルフォーマッタ</param>
        /// <returns>変換したサーバ定義ファイルパラメータディクショナリです</returns>
        public IIOMPropertyParameterDictionary ConvertToDictionary(string relativePath, string iomPropertyStr, IIOMPropertyFormatter iomPropertyFomatter)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            // relativePath is required here because SetIOMParameterFromFilePath splits it into
            // folder names.
            if (relativePath == null) { throw new ArgumentNullException("filePath"); }
            if (iomPropertyStr == null) { throw new ArgumentNullException("iomPropertyStr"); }
            if (iomPropertyFomatter == null) { throw new ArgumentNullException("iomPropertyFomatter"); }

            // Order matters: the formatter's entries go in first, the path-derived FCS and NODE
            // entries next, and the three header values last, so the header values overwrite any
            // entries the formatter stored under the same keys.
            IIOMPropertyParameterDictionary iomParameterDictionary = String2PropertyDic(relativePath, iomPropertyStr, iomPropertyFomatter);
            SetIOMParameterFromFilePath(relativePath, iomParameterDictionary);

            // Each getter rescans the whole text and throws when its key line is missing or its
            // value is empty.
            iomParameterDictionary["IO_MODULE_ID"] = GetIOMIDFromLoadedString(iomPropertyStr);
            iomParameterDictionary["VP_PROJECT"] = GetVPProjectFromLoadedString(iomPropertyStr);
            iomParameterDictionary["IOM_TYPE"] = GetIOModuleFromLoadedString(iomPropertyStr);

            logger.Debug("{0} OUT", methodName);
            return iomParameterDictionary;
        }

        /// <summary>
        /// サーバ定義ファイル文字列のフォーマットをチェックします。
        /// </summary>
        /// <param name="textData">サーバ定義ファイルパラメータ</param>
        /// <param name="relativePath">VPプロジェクトのルートフォルダからの相対パス</param>
        public void CheckTextFormat(string textData, string relativePath)
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            logger.Debug("{0} IN", methodName);

            // Null and "" are both rejected as an empty file.
            if (string.IsNullOrEmpty(textData))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData, $"Format Error. Empty file. FilePath = {relativePath}");
            }

            // An ordinal substring test: the marker may appear anywhere in the text, not only on
            // the first line.
            if (!textData.Contains(SERVER_PROPERTY_TOP))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData, $"Format Error. Not exist header. FilePath = {relativePath}");
            }

            logger.Debug("{0} OUT", methodName);
        }

        #region PRIVATE
        /// <summary>
        /// Convert iom property file string to parameter dictionary. (description line is skip)
        /// </summary>
        /// <param name="relativePath">VPプロジェクトのルートフォルダからの相対パス</param>
        /// <param name="iomPropertyStr">iom property file line data.</param>
        /// <param name="iomPropertyFomatter">iom property formatter.</param>
        /// <returns>iom property parameter dictionary.</returns>
        private IIOMPropertyParameterDictionary String2PropertyDic(string relativePath, string iomPropertyStr, IIOMPropertyFormatter iomPropertyFomatter)
        {
            // A fresh dictionary per call, so successive conversions never share entries.
            IIOMPropertyParameterDictionary iomParameterDictionary = new IOMPropertyParameterDictionary();

            try
            {
                // Both formatter calls parse the whole string into the same dictionary, the
                // local/type part first and the detail part second.
                iomPropertyFomatter.CreateLoacalAndTypePartDictionary(iomPropertyStr, iomParameterDictionary);

                iomPropertyFomatter.CreateDetailPartDictionary(iomPropertyStr, iomParameterDictionary);
            }
            catch (Exception e)
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData, $"Formatter Error. {e.Message} FilePath = {relativePath}", e);
            }

            return iomParameterDictionary;
        }

        /// <summary>
        /// Get iom module id string from iom property file string.
        /// </summary>
        /// <param name="loadedStr">iom property file string.</param>
        /// <returns>iom module id string.</returns>
        private string GetIOMIDFromLoadedString(string loadedStr)
        {
            // Reads line by line and splits each line on ':'; the first token must equal "##
            // IO_MODULE_ID" exactly, and only the second token is kept. For "## IO_MODULE_ID:A:1"
            // the result is "A"; spaces are not trimmed, so ": A" gives " A". The first matching
            // line wins, and a value of "" throws.
            using (var stringReader = new StringReader(loadedStr))
            {
                string iomID = null;

                string line = null;
                while ((line = stringReader.ReadLine()) != null)
                {
                    var splitToken = line.Split(':');
                    if (splitToken != null && (splitToken[0].Equals("## IO_MODULE_ID")))
                    {
                        iomID = splitToken[1];
                        break;
                    }
                }

                if (string.IsNullOrEmpty(iomID))
                {
                    throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData, "IO_ModuleId is empty.");
                }

                return iomID;
            }
        }

        /// <summary>
        /// Get vp project file string from iom property file string.
        /// </summary>
        /// <param name="loadedStr">iom property file string.</param>
        /// <returns>vp project string.</returns>
        private string GetVPProjectFromLoadedString(string loadedStr)
        {
            // Same scan as GetIOMIDFromLoadedString, matching the "## VP_PROJECT" key instead.
            using (var stringReader = new StringReader(loadedStr))
            {
                string iomVPProject = null;

                string line = null;
                while ((line = stringReader.ReadLine()) != null)
                {
                    var splitToken = line.Split(':');

                    if (splitToken != null && (splitToken[0].Equals("## VP_PROJECT")))
                    {
                        iomVPProject = splitToken[1];
                        break;
                    }
                }

                if (string.IsNullOrEmpty(iomVPProject))
                {
                    throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData, "VPProject name is empty.");
                }

                return iomVPProject;
            }
        }

        /// <summary>
        /// Get iom type string from iom property file string.
        /// </summary>
        /// <param name="loadedStr">iom property file string.</param>
        /// <returns>iom type string.</returns>
        private string GetIOModuleFromLoadedString(string loadedStr)
        {
            // Same scan as GetIOMIDFromLoadedString, matching the "## IOM_TYPE" key instead.
            using (var stringReader = new StringReader(loadedStr))
            {
                string ioModule = null;

                string line = null;
                while ((line = stringReader.ReadLine()) != null)
                {
                    var splitToken = line.Split(':');
                    if (splitToken != null && (splitToken[0].Equals("## IOM_TYPE")))
                    {
                        ioModule = splitToken[1];
                        break;
                    }
                }

                if (string.IsNullOrEmpty(ioModule))
                {
                    throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData, "IOM type is empty.");
                }

                return ioModule;
            }
        }

        /// <summary>
        /// Setting FCS or Node number parameters.
        /// </summary>
        /// <param name="filePath">file path.</param>
        /// <param name="dstPropertyDictinary">destination parameter dictionary.</param>
        private void SetIOMParameterFromFilePath(string filePath, IIOMPropertyParameterDictionary dstPropertyDictinary)
        {
            // When the path contains both separators, the backslash split is the one kept, because
            // it runs second and overwrites the slash split.
            string[] splitedFolder = null;
            if (filePath.Contains("/"))
            {
                splitedFolder = filePath.Split('/');
            }
            if (filePath.Contains(@"\"))
            {
                splitedFolder = filePath.Split('\\');
            }

            foreach (var item in splitedFolder)
            {
                // The whole segment is stored, and a later matching segment overwrites an earlier
                // one. For "FCS0101\Node3\NodeProperty.txt" FCS becomes "FCS0101".
                if (item.Contains("FCS"))
                {
                    dstPropertyDictinary["FCS"] = item;
                }

                // The file name "NodeProperty.txt" also contains "Node" and is skipped here.
                // Replace with null removes every "Node", so the segment "Node3" stores "3" as
                // NODE.
                if (item.Contains(NODE_FOLDER_NAME) && IsNotNodePropertyTxt(item))
                {
                    dstPropertyDictinary["NODE"] = item.Replace(NODE_FOLDER_NAME, null);
                }
            }
        }

        /// <summary>
        /// An exact, case-sensitive comparison against the whole segment.
        /// </summary>
        private bool IsNodePropertyTxt(string str)
        {
            if (str.Equals("NodeProperty.txt"))
            {
                return true;
            }
            return false;
        }

        private bool IsNotNodePropertyTxt(string str)
        {
            return !(IsNodePropertyTxt(str));
        }

        /// <summary>
        /// Checks the three header keys in order and throws for the first one whose value,
        /// converted to a string, is empty.
        /// </summary>
        private void CheckServerParameter(IIOMPropertyParameterDictionary iomParameterDictionary)
        {
            if (string.IsNullOrEmpty(iomParameterDictionary["IO_MODULE_ID"].ToString()))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData,
                    "IO_MODULEID is null or empty");
            }
            if (string.IsNullOrEmpty(iomParameterDictionary["VP_PROJECT"].ToString()))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData,
                    "VP Project is null or empty");
            }
            if (string.IsNullOrEmpty(iomParameterDictionary["IOM_TYPE"].ToString()))
            {
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredIOMPropertyFormatterBrokerInvalidData,
                    "IOM type is null or empty");
            }
        }

        #endregion
    }
}
