using System;

namespace com.rg.VeldeTor
{
    /// <summary>
    /// Every value is kept as a string, so numeric ones such as Size, Width and Offset must be
    /// parsed by the reader. The two arrays are null until assigned.
    /// </summary>
    public class MVersion
    {
        //版本号
        public string Build;
        public string Version;
        //统计标识
        public string Size;
        //标记
        public string Id;
        public string Url;
        public string Description;
        public VersionItem[] VersionItems = null;
        public FileItem[] FileItems = null;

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
            public string File;
            public string Name;
            public string Width;
            public string Type;
            public string Offset;
            public string Url;
            public string Path;
        }
    }
}
