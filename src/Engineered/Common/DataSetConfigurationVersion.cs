/*
 * Holds a serializable three-part version number (major, minor, maintenance) plus a free-text
 * reason, set once through the constructor and read-only to outside code. The ordering operators
 * compare the three numbers in order, so the first differing part decides. Equality, hash code and
 * ToString use only the three numbers and ignore Comment. The ordering operators throw on a null
 * operand, while == and != treat null as an ordinary value.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.Common
{
  [Serializable]
  [DataContract]
  public class DataSetConfigurationVersion
  {
    #region プロパティ

    /// <summary>
    /// メジャーバージョンプロパティ
    /// </summary>
    [DataMember]
    public int MajorVersion { get; private set; }

    /// <summary>
    /// マイナーバージョンプロパティ
    /// </summary>
    [DataMember]
    public int MinorVersion { get; private set; }

    /// <summary>
    /// メンテナンスバージョンプロパティ
    /// </summary>
    [DataMember]
    public int MaintenanceVersion { get; private set; }

    /// <summary>
    /// 改版要因プロパティ
    /// </summary>
    [DataMember]
    public string Comment { get; private set; }
    #endregion

    #region コンストラクタ
    /// <summary>
    /// 改版情報クラスのコンストラクタ(通常時)
    /// </summary>
    public DataSetConfigurationVersion(
      int majorVersion,
      int minorVersion,
      int maintenanceVersion,
      string comment = ""
      )
    {
      // No range check is made, so zero or negative parts are stored as given.
      MajorVersion = majorVersion;
      MinorVersion = minorVersion;
      MaintenanceVersion = maintenanceVersion;
      // An omitted argument gives an empty string, but an explicit null is stored as null.
      Comment = comment;
    }
    #endregion

    #region オーバーライドメソッド
    /// <summary>
    /// ToSringメソッドのオーバーライド
    /// </summary>
    public override string ToString()
    {
      // For parts 1, 2 and 3 this yields "1.2.3"; Comment is left out, and the invariant culture
      // keeps the output independent of the current thread culture.
      return string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}", MajorVersion, MinorVersion, MaintenanceVersion);
    }
    #endregion

    #region オペレータオーバーロード
    /// <summary>
    /// 小なり[＜]
    /// </summary>
    public static bool operator <(DataSetConfigurationVersion lhs, DataSetConfigurationVersion rhs)
    {
      // Unlike ==, the ordering operators reject null, so comparing a version against null with <,
      // <=, > or >= raises an exception.
      if (object.ReferenceEquals(lhs, null))
      {
        throw new ArgumentNullException("lhs");
      }

      if (object.ReferenceEquals(rhs, null))
      {
        throw new ArgumentNullException("rhs");
      }

      // Comparison is lexicographic: for 1.9.9 < 2.0.0 the major parts differ, so the result is
      // true and minor and maintenance are never consulted.
      if (lhs.MajorVersion != rhs.MajorVersion)
      {
        return lhs.MajorVersion < rhs.MajorVersion;
      }

      if (lhs.MinorVersion != rhs.MinorVersion)
      {
        return lhs.MinorVersion < rhs.MinorVersion;
      }

      if (lhs.MaintenanceVersion != rhs.MaintenanceVersion)
      {
        return lhs.MaintenanceVersion < rhs.MaintenanceVersion;
      }

      // All three parts are equal here, so a version is never strictly less than an equal one.
      return false;
    }

    /// <summary>
    /// 小なりイコール[＜＝]
    /// </summary>
    public static bool operator <=(DataSetConfigurationVersion lhs, DataSetConfigurationVersion rhs)
    {
      if (object.ReferenceEquals(lhs, null))
      {
        throw new ArgumentNullException("lhs");
      }

      if (object.ReferenceEquals(rhs, null))
      {
        throw new ArgumentNullException("rhs");
      }

      if (lhs.MajorVersion != rhs.MajorVersion)
      {
        return lhs.MajorVersion < rhs.MajorVersion;
      }

      if (lhs.MinorVersion != rhs.MinorVersion)
      {
        return lhs.MinorVersion < rhs.MinorVersion;
      }

      if (lhs.MaintenanceVersion != rhs.MaintenanceVersion)
      {
        return lhs.MaintenanceVersion < rhs.MaintenanceVersion;
      }

      // This is the only line where <= differs from <: equal versions count as less-or-equal.
      return true;
    }

    /// <summary>
    /// 大なり[＞]
    /// </summary>
    public static bool operator >(DataSetConfigurationVersion lhs, DataSetConfigurationVersion rhs)
    {
      if (object.ReferenceEquals(lhs, null))
      {
        throw new ArgumentNullException("lhs");
      }

      if (object.ReferenceEquals(rhs, null))
      {
        throw new ArgumentNullException("rhs");
      }

      if (lhs.MajorVersion != rhs.MajorVersion)
      {
        return lhs.MajorVersion > rhs.MajorVersion;
      }

      if (lhs.MinorVersion != rhs.MinorVersion)
      {
        return lhs.MinorVersion > rhs.MinorVersion;
      }

      if (lhs.MaintenanceVersion != rhs.MaintenanceVersion)
      {
        return lhs.MaintenanceVersion > rhs.MaintenanceVersion;
      }

      // Equal versions are never strictly greater.
      return false;
    }

    /// <summary>
    /// 大なりイコール[＞＝]
    /// </summary>
    public static bool operator >=(DataSetConfigurationVersion lhs, DataSetConfigurationVersion rhs)
    {
      if (object.ReferenceEquals(lhs, null))
      {
        throw new ArgumentNullException("lhs");
      }

      if (object.ReferenceEquals(rhs, null))
      {
        throw new ArgumentNullException("rhs");
      }

      if (lhs.MajorVersion != rhs.MajorVersion)
      {
        return lhs.MajorVersion > rhs.MajorVersion;
      }

      if (lhs.MinorVersion != rhs.MinorVersion)
      {
        return lhs.MinorVersion > rhs.MinorVersion;
      }

      if (lhs.MaintenanceVersion != rhs.MaintenanceVersion)
      {
        return lhs.MaintenanceVersion > rhs.MaintenanceVersion;
      }

      // Equal versions count as greater-or-equal.
      return true;
    }
    #endregion

    #region オーバーライド
    /// <summary>
    /// ハッシュ値を返却する
    /// </summary>
    public override int GetHashCode()
    {
      // The anonymous type's hash combines the three numbers; Comment is excluded, which keeps the
      // hash consistent with Equals.
      var value = new
      {
        majorVesrion = this.MajorVersion,
        minorVersion = this.MinorVersion,
        maintenanceVersion = this.MaintenanceVersion
      };

      return value.GetHashCode();
    }

    /// <summary>
    /// 値が等しいかどうか判定する
    /// </summary>
    public static bool operator ==(DataSetConfigurationVersion lhs, DataSetConfigurationVersion rhs)
    {
      // Same instance, or both null, counts as equal; this check must come before Equals because
      // lhs may be null.
      if (object.ReferenceEquals(lhs, rhs))
      {
        return true;
      }

      // Exactly one null operand gives false instead of an exception.
      if (object.ReferenceEquals(lhs, null) || object.ReferenceEquals(rhs, null))
      {
        return false;
      }

      return lhs.Equals(rhs);
    }

    /// <summary>
    /// 値が等しくないかどうか判定する
    /// </summary>
    public static bool operator !=(DataSetConfigurationVersion lhs, DataSetConfigurationVersion rhs)
    {
      // Defined through == so both operators always agree, including on null.
      return !(lhs == rhs);
    }

    /// <summary>
    /// 等しいかどうか判定する
    /// </summary>
    public override bool Equals(object obj)
    {
      // 空判定
      var objData = obj as DataSetConfigurationVersion;
      // A null argument, or any object that is not this type, makes the cast yield null and the
      // result false.
      if (object.ReferenceEquals(objData, null))
      {
        return false;
      }

      // メジャーバージョン
      if (this.MajorVersion != objData.MajorVersion)
      {
        return false;
      }

      // マイナーバージョン
      if (this.MinorVersion != objData.MinorVersion)
      {
        return false;
      }

      // メンテナンスバージョン
      if (this.MaintenanceVersion != objData.MaintenanceVersion)
      {
        return false;
      }

      // Comment is not compared, so 1.2.3 with different reasons is still equal.
      return true;
    }
    #endregion
  }
}
