/*
 * A container type whose nested KeyValueEntry pairs an untyped key with an untyped value, both
 * stored by its constructor.
 */
namespace com.rg.VeldeTor
{
    public class KeyValueContainer
    {
        public class KeyValueEntry
        {
            public object key;
            public object value;

            public KeyValueEntry(object _key, object _value)
            {
                key = _key;
                value = _value;
            }
        }
    }
}
