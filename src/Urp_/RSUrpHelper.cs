/*
 * Exposes the Urp creation of a BaseSystemUrpHelper through IRSUrpHelper and passes each call
 * straight to it.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class RSUrpHelper : IRSUrpHelper
    {
        private BaseSystemUrpHelper baseSystemUrpHelper;
        public Urp Root { get; private set; }

        public Urp CreateUrp(string relativePath)
        {
            return baseSystemUrpHelper.CreateUrp(relativePath);
        }

        public Urp CreateUrpFromAbsolutePath(string absolutePath)
        {
            return baseSystemUrpHelper.CreateUrpFromAbsolutePath(absolutePath);
        }

        /// <summary>
        /// Internal, so only code in this assembly can create one.
        /// </summary>
        internal RSUrpHelper(IPathHolder pathHolder)
        {
            baseSystemUrpHelper = new BaseSystemUrpHelper(pathHolder);
            // Root is the same object the inner helper built, the Urp of FromRootToCheckout.
            Root = baseSystemUrpHelper.Root;
        }
    }
}
