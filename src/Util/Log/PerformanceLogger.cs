using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using Welbetor.IA.daltaRix.ChronusENG.Log;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Log
{
  /// <summary>
  /// Performance計測するためのクラス。
  /// 処理時間を計測したい処理を<code>using()</code>で囲むと処理完了時までの計測結果がログに出力される。
  /// 処理中にブレークポイントを張って計測を個別に出すのは不可能である点に留意(今回実装しなかった)
  /// </summary>
  [Obsolete("Performance計測のために導入。後日消去？", true)]
  public class PerformanceLogger : IDisposable
  {
    private readonly ILogger logger;
    private readonly Stopwatch sw;
    private readonly string callersMemberName;
    private readonly List<PerformanceStopwatch> subList;
    /// <summary>
    /// Prefix put on every line written, so timing lines can be filtered out of the log.
    /// </summary>
    public const string Mark = "#Performance#";

    public string Additional { get; set; }

    /// <summary>
    /// Initializes a new instance of the <see cref="PerformanceLogger"/> class.
    /// </summary>
    /// <param name="logger">The logger.</param>
    /// <param name="callersMemberName">Name of the callers member.</param>
    public PerformanceLogger(ILogger logger, [CallerMemberName] string callersMemberName = null)
    {
      this.logger = logger;
      this.sw = Stopwatch.StartNew();
      this.callersMemberName = callersMemberName;
      this.subList = new List<PerformanceStopwatch>();
    }

    #region IDisposable Implementation

    private bool disposedValue; // To detect redundant calls

    /// <summary>
    /// Releases unmanaged and - optionally - managed resources.
    /// </summary>
    /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        // The main stopwatch is stopped before the subs so the logged total does not include the
        // logging itself.
        sw.Stop();

        // Stopping every sub is needed because only the last one is still running; earlier ones
        // were stopped by AddSub and Stop ignores a second call.
        subList.ForEach(x => x.Stop());

        // 本体
        logger.Info("{0} {1} took {2}.", Mark, this.callersMemberName, sw.Elapsed);

        // log for the sub
        foreach (var sub in subList)
        {
          // Additional goes only on sub lines, not on the total line above.
          logger.Info("  {0} {1} took {2}.", Additional == null ? Mark : Mark + " " + Additional, sub.Name, sub.Elapsed);
        }

        // Set after logging so a second Dispose writes nothing twice.
        disposedValue = true;
      }
    }

    public void Dispose()
    {
      Dispose(true);
    }
    #endregion

    /// <summary>
    /// Adds the sub.
    /// 
    /// <code>
    ///  using (var pfmLogger = new PerformanceLogger(this.logger))
    ///  {
    ///      pfmLogger.AddSub();
    ///      var station = this.serviceHelper.GetStation(path);
    ///      pfmLogger.AddSub();
    ///      var files = this.GetSequenceMetaFilesForBrowser(station.SequenceLibraryDepot).ToList();
    ///      return files;
    ///  }
    /// </code>
    /// 
    /// put AddSub to chronos the time of subroutine,
    /// If the additional argument is used, it is added to the message beginning. 
    /// </summary>
    /// <param name="callersMemberName">Name of the callers member.</param>
    public void AddSub([CallerMemberName]string callersMemberName = null)
    {
      // Each new sub closes the previous one, so subs measure consecutive, non-overlapping spans:
      // with AddSub at 0 ms and 30 ms and Dispose at 50 ms, the subs report 30 ms and 20 ms.
      if (0 < this.subList.Count())
      {
        this.subList.Last().Stop();
      }

      var pfm = new PerformanceStopwatch(callersMemberName);
      this.subList.Add(pfm);
    }
  }

  /// <summary>
  /// Performance計測の補助クラス。
  /// </summary>
  [Obsolete("Performance計測のために導入。後日消去？", true)]
  public class PerformanceStopwatch
  {
    private readonly Stopwatch sw;
    private readonly string callersMemberName;
    private bool isStopped = false;

    /// <summary>
    /// Gets the elapsed.
    /// </summary>
    /// <value>
    /// The elapsed.
    /// </value>
    public TimeSpan Elapsed
    {
      get { return this.sw.Elapsed; }
    }

    /// <summary>
    /// Gets the name.
    /// </summary>
    /// <value>
    /// The name.
    /// </value>
    public string Name
    {
      get { return this.callersMemberName; }
    }

    public PerformanceStopwatch(string callersMemberName)
    {
      this.sw = Stopwatch.StartNew();
      this.callersMemberName = callersMemberName;
    }

    public void Stop()
    {
      // Guard keeps the first measured elapsed time when Stop is called by both AddSub and
      // Dispose.
      if (this.isStopped) return;

      this.sw.Stop();
      this.isStopped = true;
    }
  }

}
