namespace Welbetor.IA.daltaRix.ChronusENG.Services.Util.File {
    using System;
    using System.Globalization;
    using System.IO;
    using System.IO.Compression;
    using System.Linq;
    using Welbetor.IA.daltaRix.ChronusENG.Log;
    
    /// <summary>
    /// This class provides a file compress function.
    /// </summary>
    public static class FileCompressor {

        /// <summary>
        /// LIMIT_COMPRESS_BYTE.
        /// </summary>
        public static readonly int LIMIT_COMPRESS_BYTE = 1073741824; // 1 Giga byte

        /// <summary>
        /// READ_SPAN_FOR_COMPRESS.
        /// </summary>
        private static readonly int READ_SPAN_FOR_COMPRESS = 1048576; // 1 Mega byte

        /// <summary>
        /// This method compresses a file.
        /// </summary>
        /// <param name="fileContent">
        /// source byte a file.
        /// range - 1 >= fileContent.Length <= LIMIT_COMPRESS_BYTE.
        /// </param>
        /// <returns>the compressed data.</returns>
        public static byte[] CompressFile2Data(byte[] fileContent) {
                       
            if (null == fileContent) {
                throw new System.ArgumentNullException("fileContent");
            }

            // The limit is 1073741824 bytes (1 GB); a content of exactly that size is still
            // accepted.
            if (fileContent.Length > LIMIT_COMPRESS_BYTE) {

                throw new OutOfRangeException(string.Format(CultureInfo.InvariantCulture, 
                                                            "Too large file size.  File Size=[{0}] byte", 
                                                            fileContent.Length));
            }

            using (var inn = new MemoryStream()) {

                // The gzip stream must be disposed before ToArray, because disposing flushes the
                // final block and footer; reading earlier gives truncated data.
                using (var outn = new GZipStream(inn, CompressionMode.Compress)) {

                    outn.Write(fileContent, 0, fileContent.Length);
                }

                // MemoryStream.ToArray still works after the gzip stream has closed the underlying
                // stream.
                return inn.ToArray();
            }
        }

        /// <summary>
        /// This method decompresses a file.
        /// </summary>
        /// <param name="dbData">compressed file data.</param>
        /// <param name="fileStream">The <see cref="FileStream"/> to save the decompressed data to.</param>
        public static void DecompressData2File(byte[] dbData, FileStream fileStream) {

            if (null == dbData) {
                throw new System.ArgumentNullException("dbData");
            }

            if (null == fileStream) {
                throw new System.ArgumentNullException("fileStream");
            }

            // Decompressed size is not limited here, and data is appended at the stream's current
            // position, which the caller controls.
            using (var inn = new MemoryStream(dbData))
            using (var stream = new GZipStream(inn, CompressionMode.Decompress)) {

                var buf = new byte[READ_SPAN_FOR_COMPRESS];
                var read = 0;

                // Copies in 1 MB (1048576-byte) chunks until Read returns 0 at the end of the gzip
                // data; corrupt data throws out of this loop.
                while ((read = stream.Read(buf, 0, buf.Length)) > 0) {       

                    fileStream.Write(buf, 0, read);
                }
            }
        }
    }
}
