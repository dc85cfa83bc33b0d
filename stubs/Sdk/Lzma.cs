// Stand-in for the native LZMA plug-in's C# side (UWinUncompress unpacks each downloaded
// asset bundle with it). The data is the classic .lzma format: 5 bytes of coder properties,
// the unpacked size as 8 bytes little-endian (all ones when unknown), then the packed stream.
// The unpacking itself is SharpCompress's LzmaStream.
using System;
using System.Collections;
using System.IO;
using System.Threading.Tasks;
using SharpCompress.Compressors.LZMA;
using UnityEngine;

public static class LZMA
{
    const int PROPS_SIZE = 5;
    const int HEADER_SIZE = PROPS_SIZE + 8;

    /// <summary>
    /// Unpacks _bytes into the file _outPath on a worker thread. The coroutine ends (the caller
    /// waits on it with _WaitTask) once the file is written; a broken stream is logged and leaves
    /// no file behind.
    /// </summary>
    public static IEnumerator DecompressLzmaBundleAsync(byte[] _bytes, string _outPath)
    {
        Task tTask = Task.Run(() => DecompressLzmaBundle(_bytes, _outPath));
        while (!tTask.IsCompleted)
        {
            yield return null;
        }
        if (tTask.IsFaulted)
        {
            Debug.LogError("LZMA: " + _outPath + ": " + tTask.Exception.GetBaseException().Message);
        }
    }

    static void DecompressLzmaBundle(byte[] _bytes, string _outPath)
    {
        if (_bytes == null || _bytes.Length < HEADER_SIZE)
        {
            throw new InvalidDataException("not an lzma stream (" + (_bytes == null ? 0 : _bytes.Length) + " bytes)");
        }
        byte[] tProps = new byte[PROPS_SIZE];
        Array.Copy(_bytes, 0, tProps, 0, PROPS_SIZE);
        long tOutSize = BitConverter.ToInt64(_bytes, PROPS_SIZE);
        if (!BitConverter.IsLittleEndian)
        {
            tOutSize = System.Buffers.Binary.BinaryPrimitives.ReverseEndianness(tOutSize);
        }
        try
        {
            using (var tIn = new MemoryStream(_bytes, HEADER_SIZE, _bytes.Length - HEADER_SIZE, false))
            using (var tLzma = new LzmaStream(tProps, tIn, _bytes.Length - HEADER_SIZE, tOutSize))
            using (var tOut = new FileStream(_outPath, FileMode.Create, FileAccess.Write))
            {
                tLzma.CopyTo(tOut);
                if (tOutSize >= 0 && tOut.Length != tOutSize)
                {
                    throw new InvalidDataException("lzma stream ends at " + tOut.Length + " of " + tOutSize + " bytes");
                }
            }
        }
        catch
        {
            File.Delete(_outPath);
            throw;
        }
    }
}
