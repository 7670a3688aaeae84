namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.Collection
{
  /// <summary>
  /// 破棄されたキューを操作しようとした時に発生する例外。
  /// </summary>
  public class WaitableQueueDisposedException : WaitableQueueException { }

  /// <summary>
  /// WaitableQueueにて起こる例外のベースクラス。
  /// </summary>
  public class WaitableQueueException : ChronusException
  {
  }
}
