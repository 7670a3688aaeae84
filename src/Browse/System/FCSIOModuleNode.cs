using System;
using System.Collections.Generic;

using Welbetor.IA.daltaRix.ChronusENG.Services.Urp_;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.System {

    /// <summary>
    /// The FCS IO module node class.
    /// </summary>
    public class FCSIOModuleNode : IFCSIOModuleNode {

        /// <summary>
        /// Gets the io module infos.
        /// </summary>
        /// <value>
        /// The io module infos.
        /// </value>
        public IList<IFCSIOModuleInfo> IOModuleInfos { get; private set; }
        /// <summary>
        /// Gets the io module for field device infos.
        /// </summary>
        /// <value>
        /// The io module for field device infos.
        /// </value>
        public IList<IFCSIOModuleForFieldDeviceInfo> IOModuleForFieldDeviceInfos { get; private set; }
        /// <summary>
        /// Gets the io module info for profinet.
        /// </summary>
        /// <value>
        /// The io module info for profinet.
        /// </value>
        public IList<IFCSIOModuleInfoForProfinet> IOModuleInfoForProfinet { get; private set; }

        /// <summary>
        /// The name property.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; private set; }
        /// <summary>
        /// The generation status property.
        /// </summary>
        /// <value>
        /// The generation status.
        /// </value>
        public string GenerationStatus { get; private set; }
        /// <summary>
        /// Gets the related URP set.
        /// </summary>
        /// <value>
        /// The related urp set.
        /// </value>
        public IFCSIOMNodeUrpSet RelatedUrpSet { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FCSIOModuleNode"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="generationStatus">The generation status.</param>
        /// <param name="urpSet">The URP set.</param>
        public FCSIOModuleNode(string name, string generationStatus, IFCSIOMNodeUrpSet urpSet) {
            // Name is the only identity used by Equals and GetHashCode, so it must be non-null
            // before the node is compared or hashed.
            Name = name;
            GenerationStatus = generationStatus;
            RelatedUrpSet = urpSet;
            // All three lists start empty and are never null, so GetIOModules never returns null
            // for a supported type.
            IOModuleInfos = new List<IFCSIOModuleInfo>();
            IOModuleForFieldDeviceInfos = new List<IFCSIOModuleForFieldDeviceInfo>();
            IOModuleInfoForProfinet = new List<IFCSIOModuleInfoForProfinet>();
        }

        /// <summary>
        /// Gets the io modules.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public IEnumerable<T> GetIOModules<T>() where T : class {
            // The check uses exact type equality, so asking for a base or derived interface of a
            // supported one falls through to the exception. Callers must pass exactly one of the
            // three interfaces.
            if (typeof(T) == typeof(IFCSIOModuleInfo)) {
                // Returns the live list itself, not a copy; callers that cast it back to IList can
                // change the node's contents.
                return IOModuleInfos as IEnumerable<T>;
            } 
            if (typeof(T) == typeof(IFCSIOModuleForFieldDeviceInfo)) {
                return IOModuleForFieldDeviceInfos as IEnumerable<T>;
            } 
            if (typeof(T) == typeof(IFCSIOModuleInfoForProfinet)) {
                return IOModuleInfoForProfinet as IEnumerable<T>;
            } 
            // Any other type argument is rejected, including concrete classes that implement one
            // of the supported interfaces.
            throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><c>true</c> if the specified object is equal to this
        /// instance; false otherwise.</returns>
        public override bool Equals(object obj) {
            FCSIOModuleNode fIO = obj as FCSIOModuleNode;
            if (fIO == null) {
                return false;
            }
            // Nodes are equal by name only; their module lists and status are ignored. A null Name
            // throws NullReferenceException.
            return Name.Equals(fIO.Name);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>A hash code for this instance, suitable for use in hashing
        /// algorithms and data structures like a hash table.</returns>
        public override int GetHashCode() {
            return Name.GetHashCode();
        }
    }
}
