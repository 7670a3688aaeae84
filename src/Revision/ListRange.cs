/*
 * Holds a revision range and an entry cap for log queries. ChangeSetId bounds are converted into a
 * SharpSvn SvnRevisionRange once at construction, and Range and Limit are only read afterwards.
 */
using SharpSvn;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision
{
    /// <summary>
    /// log関係処理の範囲を指定するクラスです。
    /// </summary>
    public class ListRange
    {
        /// 処理の範囲のデフォルト
        private static readonly int OverAllRange = 0;
        /// <summary>
        /// End bound of the limit-only constructor, so ListRange(10) spans Latest down to revision
        /// 0 with a cap of 10.
        /// </summary>
        private static readonly long ChangeSetIdZero = 0;

        private readonly SvnRevisionRange range;

        internal SvnRevisionRange Range
        {
            get { return range; }
        }
        /// <summary>
        /// The two-bound constructor stores zero here, taken from OverAllRange; negative values
        /// never reach this property.
        /// </summary>
        internal int Limit { get; private set; }

        /// <summary>
        /// <see cref="ListRange" />クラスの新しいインスタンスを初期化し、 このインスタンスに指定した取得上限値で初期化します。
        /// </summary>
        /// <param name="limit">log取得の上限</param>
        public ListRange(int limit)
            : this(ChangeSetId.Latest, new ChangeSetId(ChangeSetIdZero), limit)
        {
        }

        /// <summary>
        /// <see cref="ListRange" />クラスの新しいインスタンスを初期化し、 このインスタンスに指定した開始時点と終了時点で初期化します。
        /// </summary>
        /// <param name="start">開始時点</param>
        /// <param name="end">終了時点</param>
        public ListRange(ChangeSetId start, ChangeSetId end)
            : this(start, end, OverAllRange)
        {
        }

        /// <summary>
        /// <see cref="ListRange" />クラスの新しいインスタンスを初期化し、 このインスタンスに指定した開始時点と終了時点と取得数上限で初期化されます。
        /// </summary>
        /// <param name="start">開始時点</param>
        /// <param name="end">終了時点</param>
        /// <param name="limit">log取得の上限</param>
        public ListRange(ChangeSetId start, ChangeSetId end, int limit)
        {
            ArgumentChecker.CheckNull(start, "start");
            ArgumentChecker.CheckNull(end, "end");
            // Each bound must be non-null and report IsValid; otherwise ArgumentException is
            // thrown with the parameter name as its message.
            if (!start.IsValid())
            {
                throw new System.ArgumentException("start");
            }
            if (!end.IsValid())
            {
                throw new System.ArgumentException("end");
            }
            // Only negative limits fail; zero is accepted.
            if (limit < OverAllRange)
            {
                throw new System.ArgumentException("limit");
            }
            // No ordering check is made between start and end, so either direction is stored as
            // given.
            range = new SvnRevisionRange(Convert(start), Convert(end));
            Limit = limit;
        }

        /// <summary>
        /// 指定したインスタンスの文字列形式を返します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string ToString()
        {
            return string.Format("start={0}, end={1}, limit={2}", range.StartRevision.Revision, range.EndRevision.Revision, Limit);
        }

        private SvnRevision Convert(ChangeSetId changeSetId)
        {
            ArgumentChecker.CheckNull(changeSetId, "changeSetId");
            // Latest maps to the symbolic HEAD revision rather than a fixed number; any other id
            // becomes its numeric revision from ToLong.
            return changeSetId.Equals(ChangeSetId.Latest) ? new SvnRevision(SvnRevisionType.Head) : new SvnRevision(changeSetId.ToLong());
        }
    }
}
