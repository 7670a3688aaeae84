namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module
{
    using Util.Argument;
    using global::System;

    /// <summary>
    /// タグプロパティを管理しているクラスです。
    /// </summary>
    public class TagProperty
    {
        #region Property

        /// <summary>
        /// 名前を取得します。
        /// </summary>
        /// <value>
        /// 名前。
        /// </value>
        public string Name { get; private set; }

        /// <summary>
        /// 値を取得します。
        /// </summary>
        /// <value>
        /// 値。
        /// </value>
        public object Value { get; private set; }

        /// <summary>
        /// 値の型を取得します。
        /// </summary>
        /// <value>
        /// 値の型。
        /// </value>
        public Type ValueType { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// TagProperty クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="name">名前。</param>
        /// <param name="value">値。</param>
        /// <param name="valueType">値の型</param>
        public TagProperty(string name, object value, Type valueType)
        {
            // An empty name is rejected along with null.
            ArgumentChecker.CheckNullOrEmpty(name, "name");
            // Value must not be null, so a property with no value cannot be represented.
            ArgumentChecker.CheckNull(value, "value");
            ArgumentChecker.CheckNull(valueType, "valueType");

            this.Name = name;
            this.Value = value;
            // ValueType is stored separately and is not checked against the runtime type of Value.
            this.ValueType = valueType;
        }
        #endregion
    }
}
