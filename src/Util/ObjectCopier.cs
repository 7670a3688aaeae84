/*
 * Deep-copies an object graph by serializing it with BinaryFormatter into memory and deserializing
 * it back into new instances.
 */
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util
{
    /// <summary>
    /// オブジェクトのデイープコピーを提供します。
    /// </summary>
    public static class ObjectCopier
    {
        /// <summary>
        /// オブジェクトのデイープコピーを行います。
        /// </summary>
        /// <typeparam name="T">オブジェクトの型</typeparam>
        /// <param name="source">デイープコピーするオブジェクト</param>
        /// <returns>デイープコピーされたオブジェクト</returns>
        public static T DeepClone<T>(T source) where T : class
        {
            // コピー元をMemoryStreamに展開
            using (MemoryStream memoryStream = new MemoryStream())
            {
                BinaryFormatter binaryFormatter = new BinaryFormatter();
                // Every type reachable from source must be marked serializable, or BinaryFormatter
                // throws here.
                binaryFormatter.Serialize(memoryStream, source);
                // Rewinds the stream so Deserialize reads the bytes just written. Without this,
                // reading would start at the end of the stream.
                memoryStream.Position = 0;
                return binaryFormatter.Deserialize(memoryStream) as T;
            }
        }
    }
}
