using System;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// Every value is kept as a string, so numeric ones such as Size, w and o must be
    /// parsed by the reader. The two arrays are null until assigned.
    /// </summary>
    public class MVersion
    {
        //版本号
        public string Build;
        public string v;
        //统计标识
        public string Size;
        //标记
        public string i;
        public string Url;
        public string Description;
        public VersionItem[] VersionItems = null;
        public FileItem[] ts = null;

        public class VersionItem
        {
            //apk类型
            public string Name;
            //版本号
            public string Version;
        }

        public class FileItem
        {
            public string Id;
            public string f;
            public string Name;
            public string w;
            public string Type;
            public string o;
            public string u;
            public string p;
        }
    }
}
