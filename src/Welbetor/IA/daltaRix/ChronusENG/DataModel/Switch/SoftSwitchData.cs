namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.Switch
{
    /// <summary>
    /// Contents of an FCS soft switch definition file.
    /// </summary>
    public class SoftSwitchData
    {
    }
}
