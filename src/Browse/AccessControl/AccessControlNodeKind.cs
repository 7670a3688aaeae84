/*
 * Wraps an integer node kind as a value object. Equals and GetHashCode both use only Kind, so two
 * instances holding the same number compare equal and act as the same dictionary or set key.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Browse.AccessControl
{
    /// <summary> ノードの種別情報クラス </summary>
    public class AccessControlNodeKind
    {
        /// <summary> ノード種別 </summary>
        public int Kind { get; private set; }
        

        /// <summary> コンストラクタ </summary>
        /// <param name="kind">ノードの種別</param>
        public AccessControlNodeKind(int kind)
        {
            // Kind is set only here because its setter is private, so the hash code cannot change
            // while an instance is used as a key.
            Kind = kind;
        }


        /// <summary>同値確認</summary>
        /// <param name="obj">同値を確認したいオブジェクト</param>
        /// <returns>同値の場合はtrue、そうではない場合はfalse</returns>
        public override bool Equals(object obj)
        {
            // nullは受け付けない
            if (obj == null)
            {
                return false;
            }

            // 違う型であれば受け付けない
            AccessControlNodeKind equalityObject = obj as AccessControlNodeKind;
            // The as cast yields null for any object that is not an AccessControlNodeKind or a
            // subclass of it, so such objects compare unequal instead of throwing.
            if (equalityObject == null)
            {
                return false;
            }            

            return Kind.Equals(equalityObject.Kind);
        }


        /// <summary>ハッシュコード取得</summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            return this.Kind.GetHashCode();
        }
    }
}
