/*
 * Groups values by change action type. The constructor creates one empty list for each
 * ChangeActionType value, Add appends to that list, and the getters read lists singly or
 * concatenated across several types. Because every defined value gets its list up front, a lookup
 * by a defined type never misses, and an unused type yields an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Collection
{
    public class ChangedFileDictionary<T>
    {
        private IDictionary<ChangeActionType, IList<T>> actionType2values;

        public IList<T> this[ChangeActionType type]
        {
            get
            {
                // Returns the stored list itself, so adding to the result changes what later Get
                // and Exist calls see.
                return this.actionType2values[type];
            }
        }

        public ChangedFileDictionary()
        {
            this.actionType2values = new Dictionary<ChangeActionType, IList<T>>();

            foreach (ChangeActionType type in Enum.GetValues(typeof(ChangeActionType)))
            {
                this.actionType2values.Add(type, new List<T>());
            }
        }

        public void Add(ChangeActionType type, T value)
        {
            this.actionType2values[type].Add(value);
        }

        public IList<T> Get(ChangeActionType type)
        {
            return this.actionType2values[type];
        }

        /// <summary>
        /// Concatenates in the order the types are given. A type given twice contributes its items
        /// twice, and an empty sequence of types gives an empty list.
        /// </summary>
        public IList<T> Get(IEnumerable<ChangeActionType> types)
        {
            List<T> result = new List<T>();

            foreach (ChangeActionType type in types)
            {
                result.AddRange(this.Get(type));
            }

            return result;
        }

        public bool Exist(ChangeActionType type)
        {
            return this.Get(type).Any();
        }

        public bool Exist(IEnumerable<ChangeActionType> types)
        {
            return this.Get(types).Any();
        }
    }
}
