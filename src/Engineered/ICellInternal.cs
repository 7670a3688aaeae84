/*
 * Internal extension of ICell that adds a CopyFrom method taking another ICell.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
    internal interface ICellInternal : ICell
    {
        #region メソッド

        void CopyFrom(ICell other);

        #endregion
    }
}
