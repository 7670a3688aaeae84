/*
 * Defines a disposable set of generic name rows indexed by TagId, reusing the tag parameter row
 * events. Id lists, template columns and row counts take a GenericNameDefinitionType, and id lists
 * can also take Urp files. Existence checks and deletion need only the id, while adding a row also
 * needs its tag name and comment.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
	public interface IGenericNameCollection : IDisposable
	{
    IGenericNameRow this[TagId id] { get; }

    event TagParameterRowAddedEventHandler OnRowAdded;
    event TagParameterRowDeletedEventHandler OnRowDeleted;
    event TagParameterRowModifiedEventHandler OnRowModified;

    /// <summary>
    /// 指定されたURPリストに関連付けられているデータIdリストを返す。
    /// </summary>
    IList<TagId> GetTagIdList(GenericNameDefinitionType type, IList<Urp> filePathList);

    /// <summary>
    /// コレクションが持つすべてのデータIdリストを返す。
    /// </summary>
    IList<TagId> GetTagIdList(GenericNameDefinitionType type);

    /// <summary>
    /// テンプレートとして利用できる模範的カラム名リストを取得する。
    /// </summary>
    IList<GenericNameColumn> GetColumnList(GenericNameDefinitionType type);

    int GetRowCount(GenericNameDefinitionType type);

    bool IsExisting(TagId id);

    void AddRow(TagId id, string tagName, string tagComment);
    void DeleteRow(TagId id);
	}
}
