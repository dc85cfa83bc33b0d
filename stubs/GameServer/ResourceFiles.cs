// Stand-in for the game's HTTP server: the resource update that UWinUncompress downloads. Built at
// start from the plain files of a folder laid out as files/<version>/<name>:
//  - GET <ser>data/data_elriro.txt is the file list, "crc#name@version|" for every file, where
//    crc is the CRC-32 (decimal) of the plain file, which the client compares with the file it
//    unpacked;
//  - GET <cdn>elriro5/<version>/Assets/<name> is that file packed as classic .lzma: 5 bytes of
//    coder properties, the plain size as 8 bytes little-endian, then the LZMA stream.
// The client writes it, unpacked, to <persistentDataPath>/<name with extension .assetbundle>.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using SharpCompress.Compressors.LZMA;

namespace GameServer
{
    public class ResourceFiles
    {
        public const string LIST_PATH = "/data/data_elriro.txt";
        public const string FILE_PREFIX = "/elriro5/";

        private readonly Dictionary<string, byte[]> mPacked = new Dictionary<string, byte[]>(); // "<version>/Assets/<name>" -> .lzma
        private readonly string mList;

        public int Count { get { return mPacked.Count; } }
        public string List { get { return mList; } }

        public ResourceFiles(string _dir)
        {
            var tList = new StringBuilder();
            if (Directory.Exists(_dir))
            {
                var tVersionDirs = Directory.GetDirectories(_dir)
                    .Where(d => Regex.IsMatch(Path.GetFileName(d), @"^\d+\.\d+\.\d+$"))
                    .OrderBy(d => new Version(Path.GetFileName(d)));
                foreach (string tVersionDir in tVersionDirs)
                {
                    string tVersion = Path.GetFileName(tVersionDir);
                    foreach (string tFile in Directory.GetFiles(tVersionDir, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                    {
                        string tName = Path.GetRelativePath(tVersionDir, tFile).Replace('\\', '/');
                        byte[] tPlain = File.ReadAllBytes(tFile);
                        uint tCrc = System.IO.Hashing.Crc32.HashToUInt32(tPlain);
                        tList.Append(tCrc).Append('#').Append(tName).Append('@').Append(tVersion).Append('|');
                        mPacked[tVersion + "/Assets/" + tName] = Pack(tPlain);
                    }
                }
            }
            mList = tList.ToString();
        }

        /// <summary>The packed file for a path below /elriro5/, or null.</summary>
        public byte[] Find(string _path)
        {
            byte[] tBytes;
            return _path.StartsWith(FILE_PREFIX, StringComparison.Ordinal) &&
                   mPacked.TryGetValue(_path.Substring(FILE_PREFIX.Length), out tBytes) ? tBytes : null;
        }

        public static byte[] Pack(byte[] _plain)
        {
            var tOut = new MemoryStream();
            byte[] tProps;
            var tPacked = new MemoryStream();
            using (var tLzma = new LzmaStream(new LzmaEncoderProperties(false, 1 << 20), false, tPacked))
            {
                tLzma.Write(_plain, 0, _plain.Length);
                tProps = tLzma.Properties;
            }
            tOut.Write(tProps, 0, tProps.Length);
            byte[] tSize = new byte[8];
            System.Buffers.Binary.BinaryPrimitives.WriteInt64LittleEndian(tSize, _plain.Length);
            tOut.Write(tSize, 0, 8);
            byte[] tData = tPacked.ToArray();
            tOut.Write(tData, 0, tData.Length);
            return tOut.ToArray();
        }
    }
}
