namespace Welbetor.IA.daltaRix.ChronusENG.Services.Project.Explore
{
    using System.Runtime.Serialization;

    using Welbetor.IA.daltaRix.ChronusENG.DataModel;

    /// <summary>
    /// <see cref="IFunctionType"/>を実装したのクラスです。
    /// </summary>
    [DataContract]
    public class FunctionType : IFunctionType
    {
        /// <summary>
        /// <see cref="FunctionType"/>クラスの新しいインスタンスを、パラメーターで指定した
        /// <see cref="AccessControlFunctionId">機能ID</see>と<see cref="Category">カテゴリ</see>と
        /// <see cref="Name">名前</see>で初期化します。
        /// </summary>
        /// <param name="functionId">
        /// 機能ID
        /// </param>
        /// <param name="category">
        /// カテゴリ
        /// </param>
        /// <param name="function">
        /// 名前
        /// </param>
        public FunctionType(AccessControlFunctionId functionId, string category, string function)
        {
            this.FunctionId = functionId;
            this.Category = category;
            this.Name = function;
        }

        /// <summary>
        /// 機能IDを取得します。
        /// </summary>
        /// <value>機能IDを表す <see cref="AccessControlFunctionId"/> です。</value>
        [DataMember]
        public AccessControlFunctionId FunctionId { get; private set; }      

        /// <summary>
        /// カテゴリを取得します。
        /// </summary>
        /// <value>
        /// カテゴリを表す <see cref="string"/> です。
        /// </value>
        [DataMember]
        public string Category { get; private set; }

        /// <summary>
        /// カテゴリにある機能名を示す文字列<see cref="string"/>を取得します。
        /// </summary>
        /// <value>
        /// カテゴリにある機能名の<see cref="string"/> です。
        /// </value>
        [DataMember]
        public string Name { get; private set; }

        /// <summary>
        /// 機能ID、カテゴリ、名前のハッシュ コードの XOR を返します。
        /// </summary>
        /// <returns>現在のオブジェクトのハッシュコードです。</returns>
        public override int GetHashCode()
        {
            // Category and Name must be non-null or this throws NullReferenceException. Any change
            // to the fields used here must match the fields compared in Equals.
            return this.FunctionId.GetHashCode() ^ this.Category.GetHashCode() ^ this.Name.GetHashCode();
        }

        /// <summary>
        /// 指定したオブジェクトがこのオブジェクトと等しいかどうか判定します。ただし、この機能ID、カテゴリと名前を比較します。
        /// </summary>
        /// <param name="obj">
        /// このオブジェクトとの比較を行うオブジェクトです。
        /// </param>
        /// <returns>
        /// <paramref name="obj"/> が現在のインスタンスと等しい場合は <c>true</c>、それ以外の場合は <c>false</c> を返します。
        /// </returns>
        public override bool Equals(object obj)
        {
            // Requires the exact runtime type, so an instance of a subclass is never equal to a
            // FunctionType.
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            FunctionType other = (FunctionType)obj;
            // Category and Name on this instance must be non-null, or this throws instead of
            // returning false.
            return this.FunctionId.Equals(other.FunctionId) && this.Category.Equals(other.Category)
                   && this.Name.Equals(other.Name);
        }
    }
}
