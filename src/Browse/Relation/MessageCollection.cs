using System.Collections.Generic;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.Relation
{
    /// <summary>
    /// メッセージコレクションの情報を保持するクラスです。
    /// </summary>
    public class MessageCollection : IMessageCollection
    {
        /// <summary>
        /// <see cref="Annunciator"/>のコレクションを取得します。
        /// </summary>
        public IEnumerable<Urp> Annunciators { get; private set; }

        /// <summary>
        /// <see cref="OperatorGuide"/>のコレクションを取得します。
        /// </summary>
        public IEnumerable<Urp> OperatorGuides { get; private set; }

        /// <summary>
        /// <see cref="MessageCollection"/>クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="annunciators"><see cref="Annunciator"/>のコレクション。</param>
        /// <param name="operatorGuides"><see cref="OperatorGuide"/>のコレクション。</param>
        public MessageCollection(IEnumerable<Urp> annunciators, IEnumerable<Urp> operatorGuides)
        {
            // Sequences are kept as given and may be lazy or null; enumerating them may run the
            // caller's query again.
            Annunciators = annunciators;
            OperatorGuides = operatorGuides;
        }
    }
}
