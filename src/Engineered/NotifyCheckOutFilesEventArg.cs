/*
 * Event data naming one checked-out Urp; IsCancel starts false and is the only member a handler
 * can change.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered {
    public class NotifyCheckOutFilesEventArg : EventArgs {

        public Urp CheckOutFile { get; private set; }

        public bool IsCancel { get; set; }

        public NotifyCheckOutFilesEventArg(Urp checkOutFile) {
            CheckOutFile = checkOutFile;
            IsCancel = false;
        }
    }
}
