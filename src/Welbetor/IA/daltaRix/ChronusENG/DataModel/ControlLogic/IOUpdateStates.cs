namespace Welbetor.IA.daltaRix.ChronusENG.DataModel.ControlLogic
{
    /// <summary>
    /// IO update states of a module's rules, kept in the module's control logic database.
    /// </summary>
    public class IOUpdateStates
    {
    }
}
