/*
 * Passes the ChangeSetId of a completed commit, together with its change set data, to event
 * handlers. Both values are stored as given in the constructor, with no null check, and exposed
 * through properties with private setters.
 */
using System;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
   /// <summary>
   /// Engineered Fileのコミットが行われた場合に投げられるイベント引数のクラスです。
   /// </summary>
   internal class EngineeredCommitCompletedEventArg : EventArgs
   {
      /// <summary>
      /// ChangeSetのIDを取得します。
      /// </summary>
      public ChangeSetId ChangeSetId { get; private set; }

      /// <summary>
      /// ChangeSetの内容を含んだデータを取得します。
      /// </summary>
      public Common.IEngineeredChangeSet EngineeredChangeSet { get; private set; }

      /// <summary>
      /// <see cref="EngineeredCommitCompletedEventArg"/>クラスの新しいインスタンスを初期化します。
      /// </summary>
      /// <param name="changeSetId">ChangeSetのID。</param>
      /// <param name="engineeredChangeSet">更新内容を含んだデータ。</param>
      public EngineeredCommitCompletedEventArg(ChangeSetId changeSetId, Common.IEngineeredChangeSet engineeredChangeSet)
      {
         this.ChangeSetId = changeSetId;
         this.EngineeredChangeSet = engineeredChangeSet;
      }
   }
}
