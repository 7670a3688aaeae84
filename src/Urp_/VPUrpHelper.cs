/*
 * Forwards Urp creation to a BaseSystemUrpHelper built from the given path holder, so paths
 * resolve the same way through the IVPUrpHelper and IUrpCreator interfaces.
 */
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    public class VPUrpHelper  : IVPUrpHelper, IUrpCreator
    {
        private BaseSystemUrpHelper baseSystemUrpHelper;

        public Urp Root { get; private set; }

        public Urp CreateUrp(string relativePath)
        {
            return this.baseSystemUrpHelper.CreateUrp(relativePath);
        }

        public Urp CreateUrpFromAbsolutePath(string absolutePath)
        {
            return this.baseSystemUrpHelper.CreateUrpFromAbsolutePath(absolutePath);
        }

        internal VPUrpHelper(IPathHolder pathHolder)
        {
            this.baseSystemUrpHelper = new BaseSystemUrpHelper(pathHolder);

            // Root is copied once here and reflects the base helper's root at construction time.
            this.Root = this.baseSystemUrpHelper.Root;
        }
    }
}
