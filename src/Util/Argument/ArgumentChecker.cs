/*
 * Guards arguments by turning a failed condition into an exception created by reflection from the
 * exception type and one string.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument
{
  /// <summary>
  /// 引数チェッカ。
  /// </summary>
  public static class ArgumentChecker
  {
    public static void CheckNull(this object argument, string paramName)
    {
      ThrowExceptionIfBad<System.ArgumentNullException>(argument != null, paramName);
    }

    public static void CheckNullOrEmpty(string argument, string paramName)
    {
      CheckNull(argument, paramName);
      // Null fails first with ArgumentNullException; only the exact empty string then fails with
      // ArgumentException, so whitespace passes.
      ThrowExceptionIfBad<System.ArgumentException>(argument != String.Empty, paramName);
    }

    /// <summary>
    /// ある値(condition)が正しくないときに例外をスローします。例外の型はArgumentException。
    /// </summary>
    /// <param name="condition">満たすべき条件式</param>
    /// <param name="paramName">パラメータの名前(任意)</param>
    public static void CheckValue(bool condition, string paramName)
    {
      ThrowExceptionIfBad<System.ArgumentException>(condition, paramName);
    }

    private static void ThrowExceptionIfBad<TException>(bool condition, string message) where TException : Exception
    {
      if (condition) return;

      // The string goes to the one-string constructor, where it is the parameter name for
      // ArgumentNullException but the message for ArgumentException.
      throw (TException)Activator.CreateInstance(typeof(TException), message);
    }
  }
}
