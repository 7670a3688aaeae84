/*
 * Generic name row identified by TagId and application module, with a settable application tag
 * name and comment. Its cells are keyed by GenericNameColumn: callers can check, add, delete or
 * try to get one, count cells per definition type, and test whether the row has a column of a
 * given type.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
	public interface IGenericNameRow : IRow , IEnumerable<IGenericNameCell>
	{
    TagId Id { get; }
    ApplicationModuleId ApplicationModuleId { get; }

    string ApplicationTagName   { get; set; }
    string ApplicationTagComment { get; set; }

    IGenericNameCell this[GenericNameColumn column] { get; }

    bool IsExisting(GenericNameColumn column);
    IGenericNameCell AddCell(GenericNameColumn column);
    void DeleteCell(GenericNameColumn column);

    bool TryGetCell(
      GenericNameColumn column ,
      out IGenericNameCell cell );

    int GetCellCount(GenericNameDefinitionType type);

    bool HasGenericNameDeinitionTypeColumn(GenericNameDefinitionType type);
	}
}
