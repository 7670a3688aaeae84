/*
 * Compares values by a selected key: equal keys mean equal values, and the key's hash serves as
 * the value's hash.
 */
using System;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered {
    public class KeyEqualityComparer<T, TKey> : IEqualityComparer<T> {

        private readonly Func<T, TKey> keySelector;

        public KeyEqualityComparer(Func<T, TKey> keySelector) {
            this.keySelector = keySelector;
        }

        public bool Equals(T x, T y) {
            // Equals is called on the key of x, so that key must not be null.
            return this.keySelector(x).Equals(this.keySelector(y));
        }

        public int GetHashCode(T obj) {
            return this.keySelector(obj).GetHashCode();
        }

    }

}
