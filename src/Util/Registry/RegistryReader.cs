using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.Win32;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Registry
{
  /// <summary>
  /// Reads values from the registry.
  /// </summary>
  public class RegistryReader : IRegistryReader
  {
    #region RegistryReader 생성자

    /// <summary>
    /// Constructor
    /// </summary>
    public RegistryReader()
    {
    }

    #endregion

    #region 공개 메서드

    /// <summary>
    /// RegistryKey에 저장되어 있는 Value(int)를 리턴한다.
    /// </summary>
    /// <param name="hKey">The base registry key.</param>
    /// <param name="view">The registry view.</param>
    /// <param name="subKeyName">The target sub key name.</param>
    /// <param name="valueNames">The value names enumeration to get.</param>
    /// <returns>The dictionary which contains pars between value name and int.
    /// Returns null if sub key does not exist.</returns>
    /// <exception cref="ArgumentException">If value is not found, throw the exception.</exception>
    public IDictionary<string, int> GetIntValues(RegistryHive hKey, RegistryView view, string subKeyName, IEnumerable<string> valueNames)
    {
      // The base key is opened and disposed here; only the sub key under the chosen view is read,
      // so a 32-bit and a 64-bit view can give different results.
      using (var regHKey = RegistryKey.OpenBaseKey(hKey, view))
      {
        using (var subKey = regHKey.OpenSubKey(subKeyName))
        {
          // A missing sub key yields null rather than an empty dictionary, so callers must tell
          // "key absent" apart from "no values asked".
          if (subKey == null) return null;

          // ToDictionary throws on duplicate names in valueNames, and the first missing value
          // aborts the whole call with no partial result.
          return valueNames.ToDictionary(name => name, name =>
          {
            var val = subKey.GetValue(name);
            if (val == null)
            {
              throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "{0} does not exisit in registry: {1}.", name, subKey));
            }

            // Stored strings are parsed with the invariant culture; a non-numeric or out-of-range
            // value throws from Convert instead of the ArgumentException above.
            return Convert.ToInt32(val, CultureInfo.InvariantCulture);
          });
        }
      }
    }

    /// <summary>
    /// Thin pass-through so callers can substitute the registry in tests; keyName must start with a
    /// hive name.
    /// </summary>
    public object GetValue(string keyName, string valueName, object defaultValue)
    {
      return Microsoft.Win32.Registry.GetValue(keyName, valueName, defaultValue);
    }

    #endregion
  }
}
