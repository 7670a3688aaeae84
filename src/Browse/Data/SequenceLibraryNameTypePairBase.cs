/*
 * Holds a sequence library type and name as one value, compared by both together, and builds such
 * values from an Rpr. Parse checks that the Rpr has the expected file type. It takes the library
 * type from the Rpr and gets the name from the Rpr's relative path by dropping a trailing "Meta"
 * from the file name. A caller-supplied factory creates the result, so derived types can be
 * returned. TryParse wraps Parse and turns an ArgumentException into a false result.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Enums;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Data
{
    /// <summary>
    /// パターンとメタの名前と種類の基本クラス。
    /// </summary>
    [DataContract]
    public class SequenceLibraryNameTypePairBase
    {
        /// <summary>
        /// シーケンスライブラリ名を取得する。
        /// </summary>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// シーケンスライブラリの種類を取得する。
        /// </summary>
        [DataMember]
        public SequenceLibraryType Type { get; private set; }

        /// <summary>
        /// パターンとメタの名前と種類の基本クラスのインスタンスを初期化する。
        /// </summary>
        /// <param name="type">シーケンスライブラリの種類。</param>
        /// <param name="name">シーケンスライブラリ名。</param>
        public SequenceLibraryNameTypePairBase(SequenceLibraryType type, string name)
        {
            // The name is validated before any property is assigned, so an instance is never left
            // half set.
            ArgumentChecker.CheckNullOrEmpty(name, nameof(name));

            Type = type;
            Name = name;
        }

        /// <summary>
        /// 指定された RPR から新しいインスタンスを生成する。
        /// </summary>
        /// <typeparam name="T">返却値のインスタンスの型。</typeparam>
        /// <param name="targetFileType">解析対象ファイルの種類。</param>
        /// <param name="rpr">使用するRPR。</param>
        /// <param name="funcNewNameTypePair">新しいインスタンスを生成するデリゲート。</param>
        /// <param name="nameTypePair">解析の結果が返る場所への参照。</param>
        /// <returns>解析処理の結果。</returns>
        public static bool TryParse<T>(FileType targetFileType, Rpr rpr,
             Func<SequenceLibraryType, string, T> funcNewNameTypePair, out T nameTypePair)
        {
            ArgumentChecker.CheckNull(rpr, nameof(rpr));
            ArgumentChecker.CheckNull(funcNewNameTypePair, nameof(funcNewNameTypePair));

            // The out parameter must be assigned on every path, so on a false result the caller
            // receives default(T).
            nameTypePair = default(T);
            try
            {
                nameTypePair = Parse(targetFileType, rpr, funcNewNameTypePair);
            }
            catch (ArgumentException)
            {
                // ArgumentException and its subclasses, including those thrown by the factory,
                // become false; any other exception thrown inside Parse still propagates.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定された RPR から新しいインスタンスを生成する。
        /// </summary>
        /// <typeparam name="T">返却値のインスタンスの型。</typeparam>
        /// <param name="targetFileType">解析対象ファイルの種類。</param>
        /// <param name="rpr">使用するRPR。</param>
        /// <param name="funcNewNameTypePair">新しいインスタンスを生成するデリゲート。</param>
        /// <returns>解析した結果。</returns>
        /// <exception cref="ArgumentException">指定の値は不正な値です。</exception>
        public static T Parse<T>(FileType targetFileType, Rpr rpr,
            Func<SequenceLibraryType, string, T> funcNewNameTypePair)
        {
            ArgumentChecker.CheckNull(rpr, nameof(rpr));
            ArgumentChecker.CheckNull(funcNewNameTypePair, nameof(funcNewNameTypePair));

            // A mismatched file type is reported as ArgumentException, which is what lets TryParse
            // answer false instead of throwing.
            if (rpr.FileType != targetFileType)
            {
                throw new ArgumentException($"Not supported file type. {rpr.FileType}", nameof(rpr));
            }

            // The pattern is anchored and case-sensitive, and the greedy group keeps everything
            // before the final "Meta": "FooMeta.xml" gives "Foo", and "MetaMeta" gives "Meta". A
            // file name without that suffix does not match, so the factory receives an empty
            // string.
            return funcNewNameTypePair(rpr.GetSequenceLibraryType(),
                new Regex(@"^(?<SeqLibName>.+)Meta$").Match(Path.GetFileNameWithoutExtension(rpr.RelativePath)).Groups["SeqLibName"].Value);
        }

        /// <summary>
        /// このインスタンスが別のインスタンスと等しいかどうかを判断する。
        /// </summary>
        /// <param name="other">このインスタンスと比較する別のインスタンス。</param>
        /// <returns>判断結果。</returns>
        public bool Equals(SequenceLibraryNameTypePairBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Type is checked first. Name then uses string.Equals, which is ordinal and
            // case-sensitive.
            if (Type != other.Type)
            {
                return false;
            }

            return string.Equals(Name, other.Name);
        }

        /// <summary>
        /// このインスタンスが任意の値と等しいかどうかを判断する。
        /// </summary>
        /// <param name="obj">このインスタンスと比較する別のインスタンス。</param>
        /// <returns>判断結果。</returns>
        public override bool Equals(object obj)
        {
            // Any object that is not this type becomes null through "as" and so compares unequal.
            // Two different derived classes with the same Type and Name compare equal.
            return Equals(obj as SequenceLibraryNameTypePairBase);
        }

        /// <summary>
        /// ハッシュ値を取得する。
        /// </summary>
        /// <returns>ハッシュ値を実装する数値。</returns>
        public override int GetHashCode()
        {
            // The anonymous type's hash combines the same two fields that Equals compares, so
            // equal instances hash alike.
            return new { Type, Name }.GetHashCode();
        }

        /// <summary>
        /// 文字列表記を取得する。
        /// </summary>
        /// <returns>文字列表記の値。</returns>
        public override string ToString()
        {
            // Invariant formatting keeps the output independent of the current culture, for
            // example "Type=…, Name=Foo".
            return FormattableString.Invariant($"{nameof(Type)}={Type}, {nameof(Name)}={Name}");
        }
    }
}
