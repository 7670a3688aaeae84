using System.Diagnostics;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Diagnostics
{
  /// <summary>
  /// The process executor class.
  /// </summary>
  /// <example>
  /// <code>
  /// ProcessExecutor pe = new ProcessExecutor("d:\\tmp\\tmp.exe");
  /// int exitCode = pe.Execute("hoge hoge");
  /// </code>
  /// </example>
  public class ProcessExecutor : IProcessExecutor
  {
    private readonly string exePath;
    private readonly ProcessExecutorEventHandler stdoutReceiver;
    private readonly ProcessExecutorEventHandler stderrReceiver;

    public override string ToString()
    {
      return this.exePath;
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ProcessExecutor" /> class.
    /// </summary>
    /// <param name="exePath">Source executable file path.</param>
    /// <param name="stdoutReceiver">Action to receive string from stdout</param>
    /// <param name="stderrReceiver">Action to receive string from stderr</param>
    /// <exception cref="System.ArgumentNullException">Args are null.</exception>
    /// <exception cref="System.ArgumentException">Args are empty.</exception>
    public ProcessExecutor(string exePath, ProcessExecutorEventHandler stdoutReceiver = null, ProcessExecutorEventHandler stderrReceiver = null)
    {
      // Only null and empty are rejected; an existing file is not checked until Start.
      ArgumentChecker.CheckNullOrEmpty(exePath, "exePath");

      this.exePath = exePath;
      this.stdoutReceiver = stdoutReceiver;
      this.stderrReceiver = stderrReceiver;
    }


    /// <summary>
    /// Executes the specified arguments.
    /// </summary>
    /// <param name="arguments">The arguments.</param>
    /// <returns>System.Int32.</returns>
    public int Execute(string arguments = "")
    {
      using (var process = new Process())
      {
        // UseShellExecute must be false for stream redirection and CreateNoWindow to take effect.
        process.StartInfo.UseShellExecute = false;

        if (this.stdoutReceiver != null)
        {
          process.StartInfo.RedirectStandardOutput = true;
          // Streams are redirected only when a receiver exists; otherwise output goes to the
          // inherited console and is never buffered here.
          process.OutputDataReceived += this.OutputDataReceivedFunc;
        }

        if (this.stderrReceiver != null)
        {
          process.StartInfo.RedirectStandardError = true;
          process.ErrorDataReceived += this.ErrorDataReceivedFunc;
        }

        process.StartInfo.FileName = this.exePath;
        process.StartInfo.CreateNoWindow = true;
        // An empty argument string leaves Arguments at its default.
        if (!string.IsNullOrEmpty(arguments)) process.StartInfo.Arguments = arguments;

        process.Start();

        if (this.stdoutReceiver != null)
        {
          // Async reading must start after Start and before WaitForExit, or a child filling its
          // pipe buffer could block forever.
          process.BeginOutputReadLine();
        }

        if (this.stderrReceiver != null)
        {
          process.BeginErrorReadLine();
        }

        // The parameterless WaitForExit also waits for redirected async output to drain, so all
        // receiver calls happen before the exit code is returned.
        process.WaitForExit();

        return process.ExitCode;
      }
    }

    /// <summary>
    /// ouput function.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void OutputDataReceivedFunc(object sender, DataReceivedEventArgs e)
    {
      // Empty lines and the final null that marks end of stream are dropped, so receivers never
      // see blank lines.
      if (this.stdoutReceiver != null && e != null && !string.IsNullOrEmpty(e.Data))
      {
        this.stdoutReceiver.Invoke(sender, e.Data);
      }
    }

    /// <summary>
    /// error function.
    /// </summary>
    /// <param name="sender">sender</param>
    /// <param name="e">e</param>
    private void ErrorDataReceivedFunc(object sender, DataReceivedEventArgs e)
    {
      if (this.stderrReceiver != null && e != null && !string.IsNullOrEmpty(e.Data))
      {
        this.stderrReceiver.Invoke(sender, e.Data);
      }
    }
  }
}
