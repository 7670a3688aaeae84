namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Contents of an FCS operator guide definition file.
    /// </summary>
    public class OperatorGuideData
    {
    }
}
