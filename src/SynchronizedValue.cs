/*
 * Wraps one value so that every read and write of Value takes the same private lock, giving each
 * get or set exclusive access. A read followed by a write is still two separately locked steps.
 */
namespace Welbetor.IA.daltaRix.ChronusENG.Services
{
    /// <summary>
    /// スレッド間で値の読み書きを同期するための、値ラッパです。
    /// </summary>
    public class SynchronizedValue<T>
    {
        T value_;
        object lockObject = new object();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SynchronizedValue(T initialValue)
        {
            value_ = initialValue;
        }
        public T Value
        {
            get
            {
                lock (lockObject)
                {
                    return value_;
                }
            }
            set
            {
                lock (lockObject)
                {
                    value_ = value;
                }
            }
        }
    }

}
