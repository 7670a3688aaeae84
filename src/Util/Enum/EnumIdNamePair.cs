using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Enum
{
  /// <summary>
  /// The util class to create pair(id, name) between enum.
  /// </summary>
  [DataContract]
  public class EnumIdNamePair
  {
    /// <summary>
    /// Gets the id.
    /// </summary>
    /// <value>
    /// The id.
    /// </value>
    [DataMember]
    public int Id { get; private set; }

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    [DataMember]
    public string Name { get; private set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="EnumIdNamePair"/> class.
    /// </summary>
    /// <param name="value">The value.</param>
    public EnumIdNamePair(System.Enum value)
    {
      // Convert.ToInt32 throws OverflowException for enums whose underlying value does not fit an
      // int, such as large ulong or long members.
      Id   = Convert.ToInt32(value);
      // Flags combinations give a comma-separated name, and an undefined value gives its number as
      // the name.
      Name = value.ToString();
    }

    /// <summary>
    /// Equals the name.
    /// </summary>
    /// <param name="value">The value.</param>
    /// <returns>true if specified value equals the instance name, false otherwise.</returns>
    public bool EqualName(System.Enum value)
    {
      return Name.Equals(value.ToString(), StringComparison.InvariantCultureIgnoreCase);
    }

    /// <summary>
    /// Converts to enum.
    /// </summary>
    /// <typeparam name="T">The enum type to convert to.</typeparam>
    /// <returns>The new enum instance.</returns>
    /// <exception cref="System.ArgumentException">If the enum type is not match the name of the instance.</exception>
    public T ConvertToEnum<T>() where T : struct
    {
      // Checked first so an unknown name fails with a message naming both the type and the name;
      // IsDefined is case-sensitive, unlike EqualName.
      if (!System.Enum.IsDefined(typeof(T), Name))
      {
        throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Enum type is invalid. Type = {0}, Name = {1}", typeof(T).Name, Name));
      }

      // Parse runs only after IsDefined, so it cannot fail here for a non-enum struct without
      // IsDefined having thrown first.
      return (T)System.Enum.Parse(typeof(T), Name);
    }
  }
}
