/*
 * Flag values that name each engineered data service, so that several can be combined. Unspecified
 * is -1, which has every bit set, so a bitwise test of it against any flag below is nonzero.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
	[Flags]
	public enum EngineeredServiceType
	{
		Unspecified       = -1,
		IO                = 0x00000001,
		SafetyIO          = 0x00000002,
		IOM               = 0x00000004,
		SafetyIOM         = 0x00000008,
		TagParameter      = 0x00000010,
		AlarmAttribute    = 0x00000020,
		AlarmProfile      = 0x00000040,		
		CommunicationData  = 0x00000080,
		TuningParameter   = 0x00000100,
		Purveyor          = 0x00000200,
		SafetyCommunicationData   = 0x00000400,
	}
}
