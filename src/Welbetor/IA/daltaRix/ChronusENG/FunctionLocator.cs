using System;
using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG {

    /// <summary>
    /// Locates functions. Aims functions to be able to be extended.
    /// </summary>
    public class FunctionLocator : IFunctionLocator{

        /// <summary>
        /// Holds one implementation per requested type argument; the key is typeof(T) as given at
        /// the call, not the runtime type of the stored object.
        /// </summary>
        private Dictionary<Type, object> mapKey2Func;

        private object _lock;

        /// <summary>
        /// Initializes a new instance of the <see cref="FunctionLocator"/> class.
        /// </summary>
        public FunctionLocator() {
            mapKey2Func = new Dictionary<Type, object>();
            _lock = new object();
        }

        /// <summary>
        /// Registers the specified function.
        /// </summary>
        /// <typeparam name="T">Type of the function.</typeparam>
        /// <param name="function">The function.</param>
        /// <exception cref="ArgumentException">Function has already been registered. [" + typeof(T).FullName + "]</exception>
        public void Register<T>(T function) {
            // Check and add run under one lock so two concurrent registrations of the same type
            // cannot both pass the check.
            lock (_lock) {
                // A second registration for the same type throws instead of replacing the first,
                // so the earliest one stays in place.
                if (mapKey2Func.ContainsKey(typeof(T))) {
                    throw new ArgumentException("Function has already been registered. [" + typeof(T).FullName + "]");
                }
                mapKey2Func.Add(typeof(T), function);
            }
        }

        /// <summary>
        /// Determines whether the specified function has function.
        /// </summary>
        /// <typeparam name="T">Type of the function.</typeparam>
        /// <param name="function">The function to find.</param>
        /// <returns>
        ///   <c>true</c> if the specified function has function; otherwise, <c>false</c>.
        /// </returns>
        public bool HasFunction<T>(T function) {
            bool ret = false;
            // The argument value is ignored; only the compile-time type T decides the result.
            if (mapKey2Func.ContainsKey(typeof(T))) {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Looks up specified function.
        /// </summary>
        /// <typeparam name="T">Type of the function.</typeparam>
        /// <returns></returns>
        /// <exception cref="ArgumentException">Function is not found. [" + typeof(T).FullName + "]</exception>
        public T LookUp<T>() {
            lock (_lock) {
                if (!mapKey2Func.ContainsKey(typeof(T))) {
                    throw new ArgumentException("Function is not found. [" + typeof(T).FullName + "]");
                }
                // The cast succeeds because Register<T> stored the value under typeof(T); a null
                // registration comes back as null for reference types.
                return (T)mapKey2Func[typeof(T)];
            }
        }

    }
}
