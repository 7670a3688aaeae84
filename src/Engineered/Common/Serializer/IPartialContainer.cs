/*
 * Describes a serializable slice of an engineered container: its service type, version, rows and
 * file info keyed by Rpr, and its column metadata. An operator cuts such a slice for a Urp list
 * and applies one back. It also creates the serializer that writes a slice to a stream and reads
 * it back.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common.Serializer
{
	public interface IPartialContainer
	{
		EngineeredServiceType ContainerType{ get; }
		ContainerVersion Version { get; }
		IDictionary<Rpr, IList<IRow>> RowDic { get; }
		IDictionary<Rpr, EngineeredFileInfo> FileInfoDic { get; }
		IDictionary<string, ColumnInfo> ColumnInfoDic { get; }
	}

	public interface IPartialContainerOperator
	{
		IPartialContainer GetPartialContainer( IList<Urp> urpList );
		void SetPartialContainer(IPartialContainer pContainer);

		IPartialContainerSerializer CreateSerializer();
	}

	public interface IPartialContainerSerializer
	{
		void Serialize( IPartialContainer partialContainer, Stream serializedStream );
		IPartialContainer Deserialize( Stream serializedStream );	
	}
}
