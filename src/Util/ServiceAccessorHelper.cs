/*
 * Runs a server request delegate and routes any exception it throws to
 * ExceptionHandler.HandleWCFException. It then lets the returned ServiceResult raise an exception
 * through ThrowExceptionIfError when it carries an error code.
 */
using System;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.Argument;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util
{
    /// <summary>
    /// サーバーへのアクセスをサポートする Helper クラスです。
    /// </summary>
    internal class ServiceAccessorHelper
    {
        /// <summary>
        /// サーバーへ処理の要求を行います。
        /// </summary>
        /// <param name="funcRequest">
        /// サーバーへの要求を行うメソッドを表すデリゲート。
        /// この戻り値で、クライアントサイドへの成功の可否を返します。
        /// </param>
        public static void RequestToServer(Func<ServiceResult> funcRequest)
        {
            ArgumentChecker.CheckNull(funcRequest, "funcRequest");

            // Declared outside the try block so the error check after the catch can reach the
            // delegate's result.
            ServiceResult serviceResult = null;
            try
            {
                // サーバーへの要求
                serviceResult = funcRequest.Invoke();
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleWCFException(ex);
            }

            // エラーコードが返却されていたら、指定した ChronusException を投げます
            serviceResult.ThrowExceptionIfError();
        }
    }
}
