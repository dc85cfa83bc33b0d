// Stand-in for the Unity engine (UnityEngine): Screen (a fixed 1280x720 screen), SleepTimeout,
// Handheld (plays nothing, only logs) and a blank-PNG writer used for screenshots.
using System;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public static class Screen
    {
        /// <summary>
        /// The width and height here are fixed at 1280 by 720, unlike Unity, where they report the
        /// current screen or window size in pixels.
        /// </summary>
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
        /// <summary>
        /// The DPI here is fixed at 160, unlike Unity, where it reports the device's DPI or 0 when
        /// it cannot be determined.
        /// </summary>
        public static float dpi { get { return 160f; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public enum FullScreenMovieControlMode
    {
        Full = 0,
        Minimal = 1,
        CancelOnInput = 2,
        Hidden = 3
    }

    public static class Handheld
    {
        // 没有屏幕：不播放，立即返回（像用户立刻跳过了一样）
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode)
        {
            Debug.Log("Handheld.PlayFullScreenMovie: " + path);
            return true;
        }
    }

    internal static class Png
    {
        // 一张纯黑 RGB PNG
        public static byte[] Blank(int width, int height)
        {
            MemoryStream raw = new MemoryStream();
            using (ZLibStream z = new ZLibStream(raw, CompressionLevel.Fastest, true))
            {
                byte[] row = new byte[1 + width * 3];
                for (int y = 0; y < height; y++) z.Write(row, 0, row.Length);
            }
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A }, 0, 8);
            byte[] ihdr = new byte[13];
            WriteBE(ihdr, 0, width);
            WriteBE(ihdr, 4, height);
            ihdr[8] = 8;  // 位深
            ihdr[9] = 2;  // RGB
            Chunk(png, "IHDR", ihdr);
            Chunk(png, "IDAT", raw.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] len = new byte[4];
            WriteBE(len, 0, data.Length);
            s.Write(len, 0, 4);
            byte[] body = new byte[4 + data.Length];
            for (int i = 0; i < 4; i++) body[i] = (byte)type[i];
            Buffer.BlockCopy(data, 0, body, 4, data.Length);
            s.Write(body, 0, body.Length);
            byte[] crc = new byte[4];
            WriteBE(crc, 0, (int)System.IO.Hashing.Crc32.HashToUInt32(body));
            s.Write(crc, 0, 4);
        }

        static void WriteBE(byte[] b, int o, int v)
        {
            b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v;
        }
    }
}
