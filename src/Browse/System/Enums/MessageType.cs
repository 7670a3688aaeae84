namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums
{
    //Order of Definition must be consistent with ENUM_ALL.mes_info in FCSDBMaker.
    public enum MessageType
    {
        /// <summary>
        /// Numbers are implicit, so inserting a member shifts the following values.
        /// </summary>
        PrintoutMessage = 0,
        Annunciator,
        OperatorGuide,
        SignalEvent        
    }
}
