/*
 * Extends the surrogated row creator for tag parameters so that created rows keep their RefTag
 * relations. The result groups the created rows by Rpr, so each relative path maps to its own row
 * list. DoRefreshID defaults to false, which leaves row ids unchanged.
 */
using System.Collections.Generic;
using System.Data;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter
{
    public interface IRowCreatorSurrogated4TagParameter : IRowCreatorSurrogated
    {
        /// <summary>
        /// 指定したDataSetからRefTag関係を含んだIEnumerable<see cref="IRowSurrogated"/>を作成します。
        /// </summary>
        /// <param name="dataSet">作成する元となるDataSet。このメソッドで使用するのはテーブル名が<see cref="RelationTable.Row"/>とRelationTable.RefTag"/>のテーブル</param>
        /// <param name="DoRefreshID">行のIDをリフレッシュ（更新）するかどうか。trueなら更新する。デフォルト値は<see cref="false"/></param>
        /// <returns>作成されたIEnumerable<see cref="IRowSurrogated"/></returns>
        Dictionary<Rpr, IList<IRowSurrogated>> CreateRowsSurrogatedWithRefTag(DataSet dataSet, bool DoRefreshID = false);
    }
}
