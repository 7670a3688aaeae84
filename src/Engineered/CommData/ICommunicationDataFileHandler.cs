/*
 * Reads a communication data stocker from a Urp file in four ways: plain, with an id-refresh flag,
 * at a change set, or at a label. It also writes a container back to a file, creates a file and
 * updates a file's format.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.CommData
{
	public interface ICommunicationDataFileHandler
	{
    ICommunicationDataStocker Read( Urp file );

    ICommunicationDataStocker Read( Urp file , bool doRefreshId );

    /// <summary>
    /// この ChangeSetId は。Id がフルパスファイルでなくContainerMaster の Id を参照する。
    /// </summary>
    ICommunicationDataStocker Read(Urp file, ChangeSetId csId);

    ICommunicationDataStocker Read(Urp file, LabelId labelId);

    void Write( Urp file , ICommunicationDataContainer container );

    void Create( Urp filePath );

    void UpdateFileFormat( Urp filePath );
	}
}
