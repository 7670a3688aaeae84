/*
 * Registry reads: a set of int values under one subkey for a chosen hive and view, or a single
 * value with a fallback default.
 */
using System.Collections.Generic;
using System.Security;
using Microsoft.Win32;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Registry
{
    public interface IRegistryReader
    {
        /// <summary>
        /// Returns the results in a dictionary keyed by value name.
        /// </summary>
        IDictionary<string, int> GetIntValues(RegistryHive hKey, RegistryView view, string subKeyName, IEnumerable<string> valueNames);
        object GetValue(string keyName, string valueName, object defaultValue);
    }
}
