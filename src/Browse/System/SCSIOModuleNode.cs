using System;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System
{
    /// <summary>
    /// SCS IOModule node
    /// </summary>
    public class SCSIOModuleNode : ISCSIOModuleNode
    {
        /// <summary>
        /// SCS IOModule information list
        /// </summary>
        public IList<ISCSIOModuleInfo> IOModuleInfos { get; private set; }

        /// <summary>
        /// SCS IOModule information list for profinet
        /// </summary>
        public IList<ISCSIOModuleInfoForProfinet> IOModuleInfosForProfinet { get; private set; }

        /// <summary>
        /// Node name
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Generation status
        /// </summary>
        public string GenerationStatus { get; private set; }

        /// <summary>
        /// SCS IOModule Node's Urps
        /// </summary>
        public Urp_.ISCSIOMNodeUrpSet RelatedUrpSet { get; private set; }

        /// <summary>
        /// SCSIOModuleNode constructor
        /// </summary>
        /// <param name="name">[IN] node name</param>
        /// <param name="generationStatus">[IN] generation status</param>
        /// <param name="urpSet">[IN] SCS IOModule Node's Urps</param>
        public SCSIOModuleNode(
                                string name,
                                string generationStatus,
                                Urp_.ISCSIOMNodeUrpSet urpSet)
        {
            this.Name = name;
            this.GenerationStatus = generationStatus;
            this.RelatedUrpSet = urpSet;
            // Both lists start empty and are filled through the public getters. GetIOModules
            // returns these same live lists.
            this.IOModuleInfos = new List<ISCSIOModuleInfo>();
            this.IOModuleInfosForProfinet = new List<ISCSIOModuleInfoForProfinet>();
        }

        /// <summary>
        /// Get SCSIOModuleInfo or SCSIOModuleInfoForProfinet
        /// </summary>
        /// <typeparam name="T">[IN] ISCSIOModuleInfo or ISCSIOModuleInfoForProfinet</typeparam>
        /// <returns>IO module information</returns>
        public IEnumerable<T> GetIOModules<T>()
            where T : class
        {
            IEnumerable<T> retList = null;
            // The match is on the exact type argument. GetIOModules<ISCSIOModuleInfo>() returns
            // IOModuleInfos, but GetIOModules<SCSIOModuleInfo>() or GetIOModules<object>() throws
            // ArgumentException.
            if (typeof(T) == typeof(ISCSIOModuleInfo))
            {
                // The cast cannot fail here, because T is exactly the list's element type.
                retList = this.IOModuleInfos as IEnumerable<T>;
            }
            else if (typeof(T) == typeof(ISCSIOModuleInfoForProfinet))
            {
                retList = this.IOModuleInfosForProfinet as IEnumerable<T>;
            }
            else
            {
                throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
            }

            return retList;
        }

        /// <summary>
        /// Overrides
        /// </summary>
        /// <param name="obj">[IN] object</param>
        /// <returns>Compare result</returns>
        public override bool Equals(object obj)
        {
            SCSIOModuleNode other = obj as SCSIOModuleNode;

            if (other == null)
            {
                return false;
            }

            // Equality and hashing use Name only, so a null Name throws in both.
            return this.Name.Equals(other.Name);
        }

        /// <summary>
        /// Overrides
        /// </summary>
        /// <returns>HashCode</returns>
        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }
    }
}
