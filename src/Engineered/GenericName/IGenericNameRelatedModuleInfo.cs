using System.Collections.Generic;
using System.Linq;

using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
	/// <summary>
	/// Module information that generic name rows are resolved against.
	/// </summary>
	public interface IGenericNameRelatedModuleInfo
	{
		/// <summary>
		/// This property returns the base class module id of the class module derived from.
		/// </summary>
		ClassModuleId BaseClassModuleId { get; }

		/// <summary>
		/// Maps a class system tag ID to its tag name.
		/// </summary>
		IDictionary<string, string> ClassSystemTagId2TagName { get; }

		/// <summary>
		/// This property returns the base group class module id of the group class module derived from.
		/// </summary>
		GroupClassModuleId BaseGroupModuleId { get; }

		/// <summary>
		/// This property returns the main class module id of the class module derived from.
		/// </summary>
		ClassModuleId ClassShortcutId { get; }
	}
}
