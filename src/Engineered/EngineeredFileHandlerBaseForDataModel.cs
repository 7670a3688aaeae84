/*
 * Reads a data model from a stream by looking up a reader function registered for the requested
 * type in a dictionary that derived classes fill. The dictionary starts empty here, so Read throws
 * ArgumentException for every type until a subclass registers one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered
{
   /// <summary>
   /// Engineeringファイルに対するコンテナの操作を司る<see cref="IEngineeredFileHandler"/>の基底クラスです。
   /// </summary>
   public class EngineeredFileHandlerBaseForDataModel : IEngineeredFileHandlerForDataModel
   {
      /// <summary>
      /// DataModelの型とデータ取得処理へのアクセスを含んだディクショナリです。
      /// </summary>
      protected IDictionary<Type, Func<Stream, object>> dataModelType2AccessorFuncDic_;

      /// <summary>
      /// <see cref="EngineeredFileHandlerBaseForDataModel"/>クラスの新しいインスタンスを
      /// 初期化します。
      /// </summary>
      public EngineeredFileHandlerBaseForDataModel()
      {
         dataModelType2AccessorFuncDic_ = new Dictionary<Type, Func<Stream, object>>();
      }

      /// <summary>
      /// ストリームから読み込みを行います。
      /// </summary>
      /// <typeparam name="T">戻り値を<see cref="IEngineeredDataModel"/>の型へキャストできる型。</typeparam>
      /// <param name="stream">読み込みに使用するストリーム。</param>
      /// <returns>新しく生成された<see cref="IEngineeredDataModel"/>の実装。</returns>
      public T Read<T>(Stream stream) where T : class
      {
         ArgumentChecker.CheckNull(stream, "stream");

         Func<Stream, object> accessorFunc;

         // The lookup uses exactly typeof(T), so a function registered for a base or derived type
         // does not match.
         if (dataModelType2AccessorFuncDic_.TryGetValue(typeof(T), out accessorFunc) == false)
         {
            throw new ArgumentException("That interface is not supported. " + typeof(T).FullName);
         }

         try
         {
            // A result that is not a T comes back as null through the as cast rather than
            // throwing; any exception from the function is wrapped in InvalidDataException with
            // the original as inner exception.
            return accessorFunc(stream) as T;
         }
         catch (Exception exception)
         {
            throw new InvalidDataException("Failed to read.", exception);
         }
      }
   }
}
