using System.Diagnostics;
using System.Security;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Diagnostics
{
  /// <summary>
  /// ProcessStartクラスのラッパークラス。
  /// </summary>
  public class ProcessStartWrapper : IProcessStartWrapper
  {
    /// <summary>
    /// Instance wrapper around static Process.Start so callers can depend on IProcessStartWrapper
    /// and swap it in tests.
    /// </summary>
    public ProcessStartWrapper() { }

    /// <summary>
    /// ProcessStart クラスを使用して、システム プロセスを起動し、新しく関連付けられた Process コンポーネントを返します。
    /// </summary>
    /// <param name="fileName">プロセスを起動するためのアプリケーションまたはドキュメントのファイル名。</param>
    /// <param name="arguments">プロセスを起動するときに使用するコマンドライン引数。</param>
    /// <returns>起動されたプロセス、つまり関連プロセスの場合は古いプロセス、関連プロセスの場合は古いプロセスがないが新しいプロセスが起動された場合は新しいプロセスを表す新しいProcess コンポーネント。フォール スルー、または何らかの理由でプロセスを起動できない場合は、null を指定します。</returns>
    public Process Start(string fileName, string arguments)
    {
      // Can return null when no new process is started, for example when a document is handed to
      // an already running program.
      return Process.Start(fileName, arguments);
    }

    /// <summary>
    /// ProcessStart クラスを使用して、システム プロセスを起動し、新しく関連付けられた Process コンポーネントを返します。
    /// </summary>
    /// <param name="startInfo">WorkingDirectory、FileName、Arguments、Verb、WindowStyle、および ErrorDialog プロパティの値を含む ProcessStartInfo。</param>
    /// <returns>起動されたプロセス、つまり関連プロセスの場合は古いプロセス、関連プロセスの場合は古いプロセスがないが新しいプロセスが起動された場合は新しいプロセスを表す新しいProcess コンポーネント。フォール スルー、または何らかの理由でプロセスを起動できない場合は、null を指定します。</returns>
    public Process Start(ProcessStartInfo startInfo)
    {
      // Settings such as UseShellExecute and redirection come entirely from startInfo.
      return Process.Start(startInfo);
    }

    /// <summary>
    /// ProcessStart クラスを使用して、システム プロセスを起動し、新しく関連付けられた Process コンポーネントを返します。
    /// </summary>
    /// <param name="fileName">プロセスを起動するためのアプリケーションまたはドキュメントのファイル名。</param>
    /// <returns>起動されたプロセス、つまり関連プロセスの場合は古いプロセス、関連プロセスの場合は古いプロセスがないが新しいプロセスが起動された場合は新しいプロセスを表す新しいProcess コンポーネント。フォール スルー、または何らかの理由でプロセスを起動できない場合は、null を指定します。</returns>
    public Process Start(string fileName)
    {
      // With a document path the associated program is launched through the shell.
      return Process.Start(fileName);
    }

    /// <summary>
    /// 指定したユーザー資格情報をコンピュータ上のシステム プロセスと関連付け、新しい Process コンポーネントを返します。
    /// </summary>
    /// <param name="fileName">プロセスを起動するためのアプリケーションまたはドキュメントのファイル名。</param>
    /// <param name="arguments">プロセスを起動するときに使用するコマンドライン引数。</param>
    /// <param name="userName">プロセスを起動するときに使用するユーザー名。</param>
    /// <param name="password">userName パラメーターのパスワード。</param>
    /// <param name="domain">ログオン先ドメイン。</param>
    /// <returns>起動されたプロセス、つまり関連プロセスの場合は古いプロセス、関連プロセスの場合は古いプロセスがないが新しいプロセスが起動された場合は新しいプロセスを表す新しいProcess コンポーネント。名前を含むファイルがアドレス指定されていない場合、ProcessStart メソッドのフォールスルー、または何らかの理由でプロセス コンポーネントが起動されない場合は null。</returns>
    public Process Start(string fileName, string arguments, string userName, SecureString password, string domain)
    {
      // Credentials overloads require UseShellExecute false internally; the password stays a
      // SecureString all the way to Process.Start.
      return Process.Start(fileName, arguments, userName, password, domain);
    }

    /// <summary>
    /// 指定したユーザー資格情報をコンピュータ上のシステム プロセスと関連付け、新しい Process コンポーネントを返します。
    /// </summary>
    /// <param name="fileName">プロセスを起動するためのアプリケーションまたはドキュメントのファイル名。</param>
    /// <param name="userName">プロセスを起動するときに使用するユーザー名。</param>
    /// <param name="password">userName パラメーターのパスワード。</param>
    /// <param name="domain">ログオン先ドメイン。</param>
    /// <returns>起動されたプロセス、つまり関連プロセスの場合は古いプロセス、関連プロセスの場合は古いプロセスがないが新しいプロセスが起動された場合は新しいプロセスを表す新しいProcess コンポーネント。名前を含むファイルがアドレス指定されていない場合、ProcessStart メソッドのフォールスルー、または何らかの理由でプロセス コンポーネントが起動されない場合は null。</returns>
    public Process Start(string fileName, string userName, SecureString password, string domain)
    {
      // Same as above without arguments; a bad user name or password surfaces as an exception from
      // Process.Start.
      return Process.Start(fileName, userName, password, domain);
    }
  }
}
