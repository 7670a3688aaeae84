using System.Runtime.InteropServices;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    /// <summary>
    /// Sequential layout with Pack = 8 fixes the byte layout of the header, so the field order and
    /// the SizeConst values must not change. Contents always holds 28 entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct BKEEdtFileHeader
    {
        /// <summary>
        /// ファイル名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
        public byte[] FileName;
        /// <summary>
        /// エディタ識別コード
        /// </summary>
        public uint EditorID;
        /// <summary>
        /// プロジェクト名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] ProName;
        /// <summary>
        /// ホストマシン名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] HostName;
        /// <summary>
        /// 作成サブリビジョン番号
        /// </summary>
        public byte CreateSubRevision;
        /// <summary>
        /// 作成リビジョン番号
        /// </summary>
        public byte CreateRevision;
        /// <summary>
        /// 作成バージョン番号
        /// </summary>
        public byte CreateVersion;
        /// <summary>
        /// Reserved1
        /// </summary>
        public byte Reserved1;
        /// <summary>
        /// 変更サブリビジョン番号
        /// </summary>
        public byte ModifySubRevision;
        /// <summary>
        /// 変更リビジョン番号
        /// </summary>
        public byte ModifyRevision;
        /// <summary>
        /// 変更バージョン番号
        /// </summary>
        public byte ModifyVersion;
        /// <summary>
        /// Reserved2
        /// </summary>
        public byte Reserved2;
        /// <summary>
        /// ファイルフォーマットリビジョン番号
        /// </summary>
        public byte FileFormatRevision;
        /// <summary>
        /// Reserved3
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] Reserved3;
        /// <summary>
        /// アイテム数
        /// </summary>
        public uint ItemNumber;
        /// <summary>
        /// 作成時刻
        /// </summary>
        public uint CreateTime;
        /// <summary>
        /// ファイル修正時刻
        /// </summary>
        public uint ModifyTime;
        /// <summary>
        /// ファイル種別
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] FileType;
        /// <summary>
        /// コンテンツデータブロック
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
        public BKEEdtContents[] Contents;
    }
}
