/*
 * Reads the generic tag lists from a binary file. GetHeader maps the leading bytes of the stream
 * onto a BKEEdtFileHeader structure. GetTypicalSourceInfo looks for the entry named "TYPS" in that
 * header, seeks to the entry's offset and reads its byte length. ReadTypicalSourceInfo decodes
 * those bytes as Shift_JIS text and walks the lines as a small state machine, so the calls must
 * run in that order on a stream positioned at the header. The result maps each function block name
 * to its tags, keyed by index.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.TagParameter;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    public class TypFileAccessor : ITypFileAccessor
    {
        private static readonly String FUNCTIONBLOCK_START = ":FCUT";
        private static readonly String FUNCTIONBLOCK_END = "::FCUT";
        private static readonly String FUNCTIONBLOCK_NAME_IDENTIFIER = "ETAG";
        /// <summary>
        /// Captures the text between the third colon and the first semicolon. Example:
        /// "12:ETAG:3:FIC100;x;" gives "FIC100", since the lazy group stops at the first semicolon.
        /// </summary>
        private static readonly String FUNCTIONBLOCK_NAME_REGEX =
            @"^[0-9]+:" + FUNCTIONBLOCK_NAME_IDENTIFIER + @":[0-9]+:(?<" + FUNCTIONBLOCK_NAME_IDENTIFIER + @">.*?);";
        private static readonly String GENERICTAG_RECORD_START_REGEX =
            @"^[0-9]+:CCST:GNNL;";
        private static readonly String GENERICTAG_RECORD_END_REGEX =
            @"^[0-9]+:CCFN:GNNL;";
        /// <summary>
        /// Number of header entries searched for the TYPS entry.
        /// </summary>
        private static readonly int EDT_FHCONN = 28;
        private static readonly String TYPICAL_SOURCE_INFO_IDENTIFIER = "TYPS";
        private static readonly Regex regexETAG = new Regex(FUNCTIONBLOCK_NAME_REGEX);
        private static readonly Regex regexGNNLstart = new Regex(GENERICTAG_RECORD_START_REGEX);
        private static readonly Regex regexGNNLend = new Regex(GENERICTAG_RECORD_END_REGEX);

        public IDictionary<string, IDictionary<int, GenericTag>> ReadGenericTag(System.IO.Stream stream)
        {
            // This check is outside the try block, so a null stream surfaces as
            // ArgumentNullException and is not wrapped.
            if (stream == null)
                throw new System.ArgumentNullException("stream");

            try
            {
                return ReadTypicalSourceInfo(stream);
            }
            catch (System.Exception e)
            {
                // Every failure while reading, including a missing TYPS entry, a malformed file or
                // a duplicate key, is rethrown as InvalidDataException with the service error code
                // and the original as inner exception.
                throw new InvalidDataException(ErrorCodeDetailServerServiceEngineeredService.EngineeredTagParameterFileReaderInvalidData, e.Message, e);
            }
        }

        private Dictionary<string, IDictionary<int, GenericTag>> ReadTypicalSourceInfo(Stream stream)
        {
            var isGenericTagStart = false;
            var isGenericTagRecordStart = false;
            var key = "";
            var genericTags = new Dictionary<int, GenericTag>();
            var results = new Dictionary<string, IDictionary<int, GenericTag>>();

            System.Text.Encoding en = System.Text.Encoding.GetEncoding("shift_jis");
            // The whole TYPS section is loaded into memory and then read line by line from there,
            // not from the caller's stream.
            var sr = new StreamReader(new MemoryStream(GetTypicalSourceInfo(stream)), en);
            while (sr.Peek() > -1)
            {
                var line = sr.ReadLine();
                // Start and end markers must match the whole line exactly; everything outside a
                // start/end pair is ignored.
                if (line == FUNCTIONBLOCK_START)
                {
                    isGenericTagStart = true;
                    continue;
                }
                if (line == FUNCTIONBLOCK_END)
                {
                    isGenericTagStart = false;
                    continue;//continuer reading
                }
                if (!isGenericTagStart) continue;

                var tagMatch = regexETAG.Match(line);
                if (tagMatch.Success)
                {
                    // The last name line seen becomes the key for the next generic tag block.
                    key = tagMatch.Groups[FUNCTIONBLOCK_NAME_IDENTIFIER].Value;
                    continue;
                }
                if (regexGNNLstart.Match(line).Success)
                {
                    isGenericTagRecordStart = true;
                    continue;
                }
                if (regexGNNLend.Match(line).Success)
                {
                    // Adds the block's tags under the current key and starts a fresh dictionary. A
                    // block with no preceding name line is stored under "". A repeated name makes
                    // Add throw, and that error is wrapped by ReadGenericTag.
                    results.Add(key, genericTags);
                    key = "";
                    genericTags = new Dictionary<int, GenericTag>();
                    isGenericTagRecordStart = false;
                    continue;//continuer reading
                }
                if (isGenericTagRecordStart)
                {
                    AddGenericTag(line, genericTags);
                }
            }

            return results;
        }
        private void AddGenericTag(string line, Dictionary<int, GenericTag> genericTags)
        {
            String[] records = line.Split(',');
            // Skips lines starting with "@", lines without exactly four comma-separated fields,
            // and lines whose second field is empty. Example: "5,TAG1,2,TEXT" adds index 5, name
            // "TAG1", array index 2 and "TEXT".
            if (line.StartsWith("@") || records.Count() != 4 || records[1] == "") return;

            int index;
            // If TryParse fails the index stays 0, so two unparsable lines in one block make Add
            // throw on the repeated key.
            int.TryParse(records[0], out index);
            int arrayIndex;
            int.TryParse(records[2], out arrayIndex);
            genericTags.Add(index, new GenericTag(index, records[1], arrayIndex, records[3]));
        }

        //i. typファイルのTYPSを読み込みバイト列で返す
        private byte[] GetTypicalSourceInfo(Stream stream)
        {
            var matched = "";
            uint offset = 0;
            uint pitch = 0;
            // i-1. 文字列探索によりTYPSオフセットアドレス取得
            var header = GetHeader(stream);
            // The entry name is decoded as UTF-8 and compared exactly, so its bytes must spell the
            // identifier with no padding.
            for (int i = 0; i < EDT_FHCONN; i++)
            {
                matched = System.Text.Encoding.UTF8.GetString(header.Contents[i].Item);
                if (matched == TYPICAL_SOURCE_INFO_IDENTIFIER)
                {
                    offset = header.Contents[i].Offset;
                    pitch = header.Contents[i].Pitch;
                    break;
                }
            }
            // Checked after the loop because matched keeps the last entry read when no entry
            // matches.
            if (matched != TYPICAL_SOURCE_INFO_IDENTIFIER)
            {
                throw new KeyNotFoundException("No Typical Source Info found.");
            }

            // i.2. ファイルオフセットアドレスにシークし格納部分のバイト列を取得
            using (var streamReader = new BinaryReader(stream, System.Text.Encoding.Default))
            {
                // The offset is measured from the start of the stream. Disposing the BinaryReader
                // also closes the caller's stream, so the stream cannot be used after this call.
                streamReader.BaseStream.Seek(offset, SeekOrigin.Begin);
                return streamReader.ReadBytes((int)pitch);
            }
        }
        private BKEEdtFileHeader GetHeader(Stream stream)
        {
            // Marshal.SizeOf gives the unmanaged size of the structure, which is the number of
            // header bytes read from the stream's current position.
            var sz = Marshal.SizeOf(typeof(BKEEdtFileHeader));
            var buffer = new byte[sz];
            stream.Read(buffer, 0, sz);
            // The buffer is pinned so its address stays fixed while PtrToStructure copies the
            // bytes into the structure; the handle is freed right after.
            var pinnedBuffer = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            var result = (BKEEdtFileHeader)Marshal.PtrToStructure(pinnedBuffer.AddrOfPinnedObject(), typeof(BKEEdtFileHeader));
            pinnedBuffer.Free();
            return result;
        }
    }
}
