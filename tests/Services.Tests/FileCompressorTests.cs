/*
 * Checks that FileCompressor turns a byte array into compressed data and writes it back to a
 * stream unchanged. It also checks that the compressor refuses null arguments and content above
 * its size limit.
 */
using System;
using System.IO;
using Welbetor.IA.daltaRix.ChronusENG.Services.Util.File;
using Xunit;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Tests {

    public class FileCompressorTests {

        [Fact]
        public void CompressesAFileToDataAndBackToAnEqualFile() {
            // 3 * 1048576 + 17 is 3 MiB plus 17 bytes, which is not a whole number of mebibytes.
            // The fixed seed 7 gives the same content on every run.
            var content = new byte[3 * 1048576 + 17];
            new Random(7).NextBytes(content);
            var data = FileCompressor.CompressFile2Data(content);

            var path = Path.GetTempFileName();
            try {
                using (var stream = new FileStream(path, FileMode.Create)) {
                    FileCompressor.DecompressData2File(data, stream);
                }
                Assert.Equal(content, File.ReadAllBytes(path));
            } finally {
                File.Delete(path);
            }
        }

        [Fact]
        public void RefusesMissingInputAndTooLargeContent() {
            Assert.Throws<ArgumentNullException>(() => FileCompressor.CompressFile2Data(null));
            Assert.Throws<ArgumentNullException>(() => FileCompressor.DecompressData2File(new byte[1], null));
            // One byte over LIMIT_COMPRESS_BYTE is enough to be refused.
            Assert.Throws<OutOfRangeException>(() => FileCompressor.CompressFile2Data(new byte[FileCompressor.LIMIT_COMPRESS_BYTE + 1]));
        }
    }
}
