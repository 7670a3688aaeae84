/*
 * Row backend for generic names: it reads rows by TagId, adds a row with its tag name and comment,
 * and deletes rows and applies changes through the tag parameter change argument. It also lists
 * columns for a set of ids and a definition type.
 */
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
	public interface IGenericNameContainerReaderWriter
	{
    IGenericNameRow GetRow(TagId id);
    void AddRow(object sender, TagParameterContainerChangeEventArg e, string tagName, string tagComment);
    void DeleteRow(object sender, TagParameterContainerChangeEventArg e);
    void Changing(object sender, TagParameterContainerChangeEventArg e);

    IList<GenericNameColumn> GetColumnList(ICollection<TagId> idSet, GenericNameDefinitionType type);
	}
}
