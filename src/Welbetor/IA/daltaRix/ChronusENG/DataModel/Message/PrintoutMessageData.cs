namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Message
{
    /// <summary>
    /// Contents of an FCS printout message definition file.
    /// </summary>
    public class PrintoutMessageData
    {
    }
}
