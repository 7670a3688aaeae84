/*
 * Disposable handle on a temporary file that exposes the file's path.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	public interface ITempFile : IDisposable
	{
		string Path{ get; }
	}
}
