/*
 * Cached FCS IO module node with two kinds of children: plain IO module caches, listed by
 * GetChildren, and field device IO module caches, kept under string keys in
 * IOModuleForFieldDeviceInfos.
 */
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System.Cache
{
    public interface IFCSIOModuleNodeCache
    {
        #region Property

        IDictionary<string, IFCSIOModuleForFieldDeviceInfoCache> IOModuleForFieldDeviceInfos { get; }

        string Name { get; }
        bool HasNodePropertyFile { get; }
        string GenerationStatus { get; set; }
        #endregion

        #region Method
        IEnumerable<IFCSIOModuleInfoCache> GetChildren();
        void Register(IFCSIOModuleInfoCache fcsIOModuleInfoCache);
        /// <summary>
        /// Overload for field device entries; the compiler picks between the two Register overloads
        /// from the argument's static type.
        /// </summary>
        void Register(IFCSIOModuleForFieldDeviceInfoCache value);
        #endregion
    }
}
