namespace com.rg.VeldeTor
{
    /// <summary>
    /// 延迟设置的数据. 控件资源加载完成前设置的值先记在这里, 加载完成后再补设.
    /// </summary>
    public class DDS
    {
        /// <summary>
        /// key 为记下的值, value 为是否有待补设的值(bool).
        /// </summary>
        public class KV
        {
            public object key;
            public object value;

            public KV(object _key, object _value)
            {
                key = _key;
                value = _value;
            }
        }
    }
}
