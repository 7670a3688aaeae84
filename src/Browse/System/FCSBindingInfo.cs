/*
 * Holds one FCS binding's name, binding type and related URP. All three are set once in the
 * constructor and cannot be changed afterwards.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Enums;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    internal class FCSBindingInfo : IFCSBindingInfo
    {
        public string Name { get; private set; }


        public BindingType Type { get; private set; }


        public Urp RelatedUrp { get; private set; }

        public FCSBindingInfo(
            string name,
            BindingType type,
            Urp urp)
        {
            Name = name;
            Type = type;
            RelatedUrp = urp;
        }
    }
}
