/*
 * Turns paths into Urp objects bound to one IPathHolder, either from a path relative to the root
 * or from an absolute path inside the working copy. The root Urp is built once, at construction.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;

using Welbetor.IA.daltaRix.ChronusENG.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Urp_
{
    internal class BaseSystemUrpHelper : IUrpCreator
    {
        internal Urp Root { get; private set; }

        public Urp CreateUrp(string relativePath)
        {
            return new Urp(relativePath, pathHolder);
        }

        public Urp CreateUrpFromAbsolutePath(string absolutePath)
        {
            // Strips the working copy prefix, ignoring case. For example, working copy C:\wc and
            // C:\WC\a\b.xml leave \a\b.xml, then a\b.xml, which is placed under
            // FromRootToCheckout.
            string converted = Regex.Replace(absolutePath, "^" + Regex.Escape(pathHolder.WorkingCopyPath), "", RegexOptions.IgnoreCase);
            converted = Regex.Replace(converted.Replace(Path.DirectorySeparatorChar, '\\'), "^" + Regex.Escape("\\"), "");
            string relativePath = PathExtension.Combine(pathHolder.FromRootToCheckout, converted);
            return CreateUrp(relativePath);
        }

        private IPathHolder pathHolder;
        internal BaseSystemUrpHelper(IPathHolder pathHolder)
        {
            this.pathHolder = pathHolder;
            // Needs pathHolder assigned first, since CreateUrp reads it.
            Root = CreateUrp(this.pathHolder.FromRootToCheckout);
        }
    }
}
