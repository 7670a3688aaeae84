namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Contents of an FCS signal event definition file.
    /// </summary>
    public class SignalEventData
    {
    }
}
