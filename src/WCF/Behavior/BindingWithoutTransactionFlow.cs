using System.ServiceModel.Channels;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.WCF.Behavior
{
    /// <summary>
    /// A binding as given, less its transaction flow element. Mono's NetTcpBinding always stacks
    /// one (TransactionFlow false or not), and its channel factory and listener leave a transaction
    /// of their own ambient on the thread that opens them, in which every later SQLite connection
    /// of that thread would enlist.
    /// </summary>
    public static class BindingWithoutTransactionFlow
    {
        public static Binding Create(Binding binding)
        {
            var custom = new CustomBinding(binding);
            custom.Elements.Remove<TransactionFlowBindingElement>();
            return custom;
        }
    }
}
