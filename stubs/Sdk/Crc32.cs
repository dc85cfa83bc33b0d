// Stand-in for the CRC-32 helper of the native LZMA plug-in (UWinUncompress checks the files it
// unpacked against the CRC-32 numbers of the server's file list). The sum itself is
// System.IO.Hashing's standard CRC-32 (IEEE 802.3, as zip and PNG use).
public static class Crc32
{
    /// <summary>CRC-32 of all of _bytes, as the unsigned number the file list writes.</summary>
    public static uint Compute(byte[] _bytes)
    {
        return System.IO.Hashing.Crc32.HashToUInt32(_bytes);
    }
}
