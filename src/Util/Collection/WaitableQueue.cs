/*
 * Provides a thread-safe FIFO queue whose consumers can block until an item arrives, a timeout
 * passes or the queue is disposed. Every member takes the same private lock, and Enqueue and
 * Dispose call PulseAll so that waiting Dequeue calls check the queue again. After Dispose the
 * queue is emptied, and Enqueue, Dequeue and TryToDequeue throw WaitableQueueDisposedException.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection
{
  public class WaitableQueueTimeoutException : WaitableQueueException { }
  public class WaitableQueue<T> : IDisposable
  {
    /// <summary>
    /// Disposeされているかどうか
    /// </summary>
    private bool isDisposed = false;
    private Queue<T> queue = new Queue<T>();
    private object _lock = new object();

    public void Dispose()
    {
      try
      {
        System.Threading.Monitor.Enter(this._lock);
        if (this.isDisposed) return;

        this.isDisposed = true;

        this.queue.Clear();
        System.Threading.Monitor.PulseAll(this._lock);
      }
      finally
      {
        System.Threading.Monitor.Exit(this._lock);
      }
    }

    public bool IsDisposed
    {
      get
      {
        try
        {
          System.Threading.Monitor.Enter(this._lock);
          return this.isDisposed;
        }
        finally
        {
          System.Threading.Monitor.Exit(this._lock);
        }
      }
    }

    public int Count
    {
      get
      {
        try
        {
          System.Threading.Monitor.Enter(this._lock);
          return this.queue.Count;
        }
        finally
        {
          System.Threading.Monitor.Exit(this._lock);
        }
      }
    }

    public void Enqueue(T t)
    {
      try
      {
        System.Threading.Monitor.Enter(this._lock);

        if (this.IsDisposed)
        {
          throw new WaitableQueueDisposedException();
        }

        this.queue.Enqueue(t);
        System.Threading.Monitor.PulseAll(this._lock);
      }
      finally
      {
        System.Threading.Monitor.Exit(this._lock);
      }
    }

    public T Dequeue(TimeSpan tspan)
    {
      T ans = default(T);

      try
      {
        System.Threading.Monitor.Enter(this._lock);

        if (this.IsDisposed)
        {
          throw new WaitableQueueDisposedException();
        }

        bool timeup = false;
        // When Dispose wakes a waiter, this loop exits without an item, and the check after the
        // lock throws instead of returning default.
        while (this.IsDisposed == false)
        {
          if (this.queue.Count == 0)
          {
            // Wait releases the lock while blocked and returns false only when tspan expires
            // without a pulse. A pulse that leaves the queue still empty loops back to wait again
            // for a full tspan.
            timeup = System.Threading.Monitor.Wait(this._lock, tspan);
          }
          else
          {
            ans = this.queue.Dequeue();
            break;
          }

          if (!timeup)
          {
            throw new WaitableQueueTimeoutException();
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this._lock);
      }

      // 破棄状態の場合は処理しない
      if (this.IsDisposed)
      {
        throw new WaitableQueueDisposedException();
      }

      return ans;
    }

    public T Dequeue()
    {
      // A -1 millisecond span equals Timeout.Infinite, so this overload waits until an item
      // arrives or the queue is disposed.
      return this.Dequeue(new TimeSpan(0, 0, 0, 0, -1));
    }

    public bool TryToDequeue(out T t)
    {
      bool ans = false;
      t = default(T);
      try
      {
        System.Threading.Monitor.Enter(this._lock);

        if (this.IsDisposed)
        {
          throw new WaitableQueueDisposedException();
        }

        if (this.Count > 0)
        {
          // Count and Dequeue run under the lock already held here, which Monitor lets the same
          // thread enter again. The counted item cannot be taken by another thread first, so
          // Dequeue returns at once.
          t = this.Dequeue();
          ans = true;
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this._lock);
      }

      return ans;
    }
  }
}
