using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Application.Helper
{
    /// <summary>
    /// Represents helper class for application node.
    /// </summary>
    public class ApplicationNodeHelper
    {
        /// <summary>
        /// Retrieves NodeId of ApplicationItemParentMeta.
        /// </summary>
        /// <param name="meta">ApplicationItemParentMeta</param>
        /// <returns>NodeId(If meta is null, return null.)</returns>
        public static NodeId GetNodeId(ApplicationItemParentMeta meta)
        {
            if (meta == null)
            {
                return null;
            }

            return meta.Id;
        }

        /// <summary>
        /// Determines whether ApplicationItemParentMeta are same.
        /// </summary>
        /// <param name="parentA">ApplicationItemParentMeta.</param>
        /// <param name="parentB">ApplicationItemParentMeta.</param>
        /// <returns>Judge result. (true: same, false: not same)</returns>
        public static bool IsSame(ApplicationItemParentMeta parentA, ApplicationItemParentMeta parentB)
        {
            // Two missing parents count as the same, so a module that stays at the root is not
            // reported as moved.
            if (parentA == null && parentB == null)
            {
                return true;
            }

            if (parentA == null || parentB == null)
            {
                return false;
            }

            // Only the IDs are compared; Type is ignored. Equals is called on A's ID, so a null ID
            // in parentA throws.
            if (!ApplicationNodeHelper.GetNodeId(parentA).Equals(ApplicationNodeHelper.GetNodeId(parentB)))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Judges UngroupJudgement.
        /// </summary>
        /// <param name="beforeIsGroupModule">before IsGroupModule.</param>
        /// <param name="afterIsGroupModule">after IsGroupModule.</param>
        /// <returns>Judge result. (true: Ungroup, false: not Ungroup)</returns>
        public static bool IsUnGroup(bool beforeIsGroupModule, bool afterIsGroupModule)
        {
            // A bool is boxed and can never be null, so these checks always pass.
            ArgumentChecker.CheckNull(beforeIsGroupModule, "beforeIsGroupModule");
            ArgumentChecker.CheckNull(afterIsGroupModule, "afterIsGroupModule");

            // Only a change from true to false counts as ungrouping. For example, (true, false)
            // returns true and (false, true) returns false.
            if (beforeIsGroupModule && !afterIsGroupModule)
            {
                return true;
            }

            return false;
        }
    }
}
