using System.Runtime.InteropServices;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Engineered.GenericName
{
    /// <summary>
    /// Sequential layout with Pack = 8 fixes the field order and alignment for binary marshalling,
    /// so fields must not be reordered or resized.
    /// </summary>
    [StructLayout( LayoutKind.Sequential , Pack = 8)]
    public struct BKEEdtContents
    {
        /// <summary>
        /// コンテンツデータブロック
        /// 32Byte境界で配置
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] Item;

        /// <summary>
        /// コンテンツデータオフセット
        /// ファイルヘッダブロックからのオフセット(Byte単位)
        /// </summary>
        public uint Offset;

        /// <summary>
        /// コンテンツデータ数
        /// </summary>
        public uint Number;

        /// <summary>
        /// コンテンツデータサイズ
        /// </summary>
        public uint Pitch;
    }
}
