namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Contents of an FCS annunciator definition file.
    /// </summary>
    public class AnnunciatorData
    {
    }
}
