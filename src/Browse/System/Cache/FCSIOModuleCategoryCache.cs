/*
 * Groups I/O module node caches under a category name, keyed by each node's Name in a dictionary
 * that the DataContract serializer writes out as the member ioModuleNodes. Register adds nodes and
 * GetIOModuleNodes reads them back. The KnownType attribute lets the serializer handle
 * FCSIOModuleNodeCache behind the interface-typed dictionary values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
	[DataContract]
	[KnownType(typeof(FCSIOModuleNodeCache))]
	public class FCSIOModuleCategoryCache : IFCSIOModuleCategoryCache
	{
		// <property type="string" name="Name" accessor="get,set" />
		[DataMember]
		public string Name
		{
			get;
			private set;
		}

		// <field type="IDictionary<string, IFCSIOModuleNodeCache>" name="ioModuleNodes" />
		[DataMember(Name = "ioModuleNodes")]
		private IDictionary<string, IFCSIOModuleNodeCache> ioModuleNodes;

		public FCSIOModuleCategoryCache(string name)
		{
			this.Name = name;
			this.ioModuleNodes = new Dictionary<string, IFCSIOModuleNodeCache>();
		}

		public IEnumerable<IFCSIOModuleNodeCache> GetIOModuleNodes()
		{
			// Returns the dictionary's live Values view, so a later Register shows up in a view
			// already handed out, and registering while that view is being enumerated makes the
			// enumeration throw.
			return ioModuleNodes.Values;
		}

		public void Register(IFCSIOModuleNodeCache fcsIOModuleNodeCache)
		{
			if (fcsIOModuleNodeCache == null)
			{
				throw new global::System.ArgumentNullException("fcsIOModuleNodeCache");
			}

			// Dictionary.Add throws ArgumentException when a node with the same Name is already
			// registered, and ArgumentNullException when Name is null.
			ioModuleNodes.Add(fcsIOModuleNodeCache.Name, fcsIOModuleNodeCache);
		}
	}
}
