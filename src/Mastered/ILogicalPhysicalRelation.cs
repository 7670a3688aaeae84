namespace Welbetor.IA.daltaRix.ChronusENG.Services.Mastered
{
    /// <summary>
    /// 論理環境から物理環境の関係を示すインターフェースです．
    /// </summary>
    public interface ILogicalPhysicalRelation
    {
        /// <summary>
        /// 論理環境のエンジニアリング情報を返却します．
        /// </summary>
        /// <value>論理環境のエンジニアリング情報</value>
        ILogicalEngineeringTarget Logical {
            // Logical side of the pair.
            get;
        }

        /// <summary>
        /// 物理環境のエンジニアリング情報を返却します．
        /// </summary>
        /// <value>物理環境のエンジニアリング情報</value>
        IPhysicalEngineeringTarget Physical {
            // Physical side of the pair.
            get;
        }
    }
}
