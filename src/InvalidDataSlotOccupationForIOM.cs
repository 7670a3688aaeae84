/*
 * Subtype of InvalidDataInfoBaseForIOM that adds no members. Both constructors forward their
 * arguments unchanged to the base.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    public class InvalidDataSlotOccupationForIOM : InvalidDataInfoBaseForIOM
    {
        public InvalidDataSlotOccupationForIOM() : base()
        {
        }

        public InvalidDataSlotOccupationForIOM(SystemProjectName vpProject, Rpr invalidPosition, IList<Rpr> paths) : base(vpProject, invalidPosition, paths)
        {
        }
    }
}
