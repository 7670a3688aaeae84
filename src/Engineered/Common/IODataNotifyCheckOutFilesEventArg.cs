/*
 * Passes a list of files to check out to a handler, which can set IsCancel to true; IsCancel
 * starts false.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
    public class IODataNotifyCheckOutFilesEventArg
    {
        public IList<Urp> CheckoutFileList { get; private set; }

        public bool IsCancel { get; set; }

        public IODataNotifyCheckOutFilesEventArg(IList<Urp> checkoutFileList)
        {
            this.CheckoutFileList = checkoutFileList;
            this.IsCancel = false;
        }
    }
}
