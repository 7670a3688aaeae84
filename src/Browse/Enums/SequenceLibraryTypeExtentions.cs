/*
 * Extension methods for translating between sequence library folder names, the data-model sequence
 * library set types, and the browse-side SequenceLibraryType enum declared in this namespace,
 * which wins over the imported data-model enum of the same name. Each translation is a lookup in a
 * fixed three-entry dictionary covering SebolUserFunction, SfcSequence and UnitProcedure. The two
 * Convert methods throw ArgumentException for any value outside their table. The three getters map
 * None to an empty or None result, but any other unmapped value makes the dictionary indexer throw
 * KeyNotFoundException. The folder-name tables are inverses of each other, so
 * Convert(GetFolderName(t)) returns t for each of the three mapped values.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.DataModel.SequenceLibrary;

using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums
{
    /// <summary>
    /// SequenceLibraryTypeの構造体に対し、以下の拡張メソッドを提供します。
    /// </summary>
    public static class SequenceLibraryTypeExtentions
    {
        /// <summary>
        /// フォルダ名称をEnum値に変換します。
        /// </summary>
        private static readonly IDictionary<string, SequenceLibraryType> folderName2Type =
            new Dictionary<string, SequenceLibraryType>
            {
                { FolderStructureDefinition.SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME, SequenceLibraryType.SebolUserFunction },
                { FolderStructureDefinition.SEQUENCE_LIBRARY_SFC_FOLDER_NAME, SequenceLibraryType.SfcSequence },
                { FolderStructureDefinition.SEQUENCE_LIBRARY_UNIT_FOLDER_NAME, SequenceLibraryType.UnitProcedure },
            };

        /// <summary>
        /// Enum値をフォルダ名称に変換します。
        /// </summary>
        private static readonly IDictionary<SequenceLibraryType, string> type2FolderName =
            new Dictionary<SequenceLibraryType, string>
            {
                { SequenceLibraryType.SebolUserFunction, FolderStructureDefinition.SEQUENCE_LIBRARY_SEBOL_FOLDER_NAME },
                { SequenceLibraryType.SfcSequence, FolderStructureDefinition.SEQUENCE_LIBRARY_SFC_FOLDER_NAME },
                { SequenceLibraryType.UnitProcedure, FolderStructureDefinition.SEQUENCE_LIBRARY_UNIT_FOLDER_NAME },
            };

        /// <summary>
        /// Fixed node names used for the library navigator's access control, one per library type.
        /// </summary>
        private static readonly IDictionary<SequenceLibraryType, string> type2AccessControlNodeNameForLibraryNavigator =
            new Dictionary<SequenceLibraryType, string>
            {
                { SequenceLibraryType.SebolUserFunction, "SEBOL_USER_FUNCTION" },
                { SequenceLibraryType.SfcSequence, "SFC_SEQUENCE" },
                { SequenceLibraryType.UnitProcedure, "UNIT_PROCEDURE" },
            };

        /// <summary>
        /// Maps each data-model set type onto the browse-side enum; for example SFCSequenceSet
        /// becomes SfcSequence.
        /// </summary>
        private static readonly IDictionary<DataModel.SequenceLibrary.SequenceLibraryType, SequenceLibraryType> dataModelType2AccessLibType =
            new Dictionary<DataModel.SequenceLibrary.SequenceLibraryType, SequenceLibraryType>
            {
                { DataModel.SequenceLibrary.SequenceLibraryType.SEBOLUserFunctionSet, SequenceLibraryType.SebolUserFunction },
                { DataModel.SequenceLibrary.SequenceLibraryType.SFCSequenceSet, SequenceLibraryType.SfcSequence },
                { DataModel.SequenceLibrary.SequenceLibraryType.UnitProcedureSet, SequenceLibraryType.UnitProcedure }
            };
        /// <summary>
        /// All three library types are currently represented as Folder nodes in the library
        /// navigator.
        /// </summary>
        private static readonly IDictionary<SequenceLibraryType, AccessControlNodeType> type2AccessControlNodeTypeForLibraryNavigator =
            new Dictionary<SequenceLibraryType, AccessControlNodeType>
            {
                { SequenceLibraryType.SebolUserFunction, AccessControlNodeType.Folder },
                { SequenceLibraryType.SfcSequence, AccessControlNodeType.Folder },
                { SequenceLibraryType.UnitProcedure, AccessControlNodeType.Folder },
            };

        /// <summary>
        /// フォルダ名に対してEnum値を返します。
        /// </summary>
        /// <exception cref="ArgumentNullException">folderNameがnullの場合発生します。</exception>
        /// <exception cref="ArgumentException">folderNameが定義されていない文字列の場合発生します。</exception>
        /// <param name="folderName">検索対象のフォルダ名称</param>
        /// <returns>指定したフォルダ名称に一致するEnum値（SequenceLibraryType）</returns>
        public static SequenceLibraryType Convert(this string folderName)
        {
            // Matching is exact and case-sensitive, as the dictionary uses the default string
            // comparer; a null folderName makes ContainsKey throw ArgumentNullException.
            if (!folderName2Type.ContainsKey(folderName))
            {
                throw new ArgumentException(string.Format("Not supported folder name. {0}", folderName), "folderName");
            }

            return folderName2Type[folderName];
        }

        /// <summary>
        /// Overload for the data-model enum; any set type other than the three mapped ones throws
        /// ArgumentException naming seqLibType.
        /// </summary>
        public static SequenceLibraryType Convert(this DataModel.SequenceLibrary.SequenceLibraryType seqLibType)
        {
            if(!dataModelType2AccessLibType.ContainsKey(seqLibType))
            {
                throw new ArgumentException(string.Format("Not supported SequenceLibraryType. {0}", seqLibType), "seqLibType");
            }

            return dataModelType2AccessLibType[seqLibType];
        }

        /// <summary>
        /// フォルダ名を取得します。
        /// </summary>
        /// <param name="sequenceLibraryType">名称を取得するEnum値（SequenceLibraryType）</param>
        /// <returns>指定したEnum値（SequenceLibraryType）に対応するフォルダ名</returns>
        public static string GetFolderName(this SequenceLibraryType sequenceLibraryType)
        {

            // None has no folder and yields string.Empty; any other unmapped value makes the
            // indexer throw KeyNotFoundException.
            if (sequenceLibraryType == SequenceLibraryType.None)
            {
                return string.Empty;
            }

            return type2FolderName[sequenceLibraryType];
        }

        /// <summary>
        /// None yields string.Empty; for example SfcSequence returns "SFC_SEQUENCE".
        /// </summary>
        public static string GetAccessControlNodeNameForLibraryNavigator(this SequenceLibraryType sequenceLibraryType)
        {
            if (sequenceLibraryType == SequenceLibraryType.None)
            {
                return string.Empty;
            }

            return type2AccessControlNodeNameForLibraryNavigator[sequenceLibraryType];
        }

        /// <summary>
        /// None yields AccessControlNodeType.None, and each of the three mapped types returns
        /// Folder.
        /// </summary>
        public static AccessControlNodeType GetAccessControlNodeTypeForLibraryNavigator(this SequenceLibraryType sequenceLibraryType)
        {
            if (sequenceLibraryType == SequenceLibraryType.None)
            {
                return AccessControlNodeType.None;
            }

            return type2AccessControlNodeTypeForLibraryNavigator[sequenceLibraryType];
        }
    }
}
