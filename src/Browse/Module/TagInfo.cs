/*
 * Wraps a dictionary of tag properties keyed by string, and only rejects a null dictionary.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Module
{
    using Util.Argument;
    using global::System.Collections.Generic;

    /// <summary>
    /// タグが保有する情報を管理しているクラスです。
    /// </summary>
    public class TagInfo
    {
        #region Property

        /// <summary>
        /// タグプロパティ一覧を取得します。
        /// </summary>
        /// <value>
        /// タグプロパティ一覧。
        /// </value>
        public IDictionary<string, TagProperty> TagProperties { get; private set; }
        #endregion

        #region Constructor

        /// <summary>
        /// TagInfo クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="tagProperties">タグプロパティ一覧。</param>
        public TagInfo(IDictionary<string, TagProperty> tagProperties)
        {
            ArgumentChecker.CheckNull(tagProperties, "tagProperties");

            // The caller's dictionary is kept by reference, so entries the caller adds or removes
            // later show up through TagProperties.
            this.TagProperties = tagProperties;
        }
        #endregion
    }
}
