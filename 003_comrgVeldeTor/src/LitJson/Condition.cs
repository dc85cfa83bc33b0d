/*
 * Internal condition kinds, numbered implicitly from zero in declared order.
 */
namespace LitJson
{
    internal enum Condition
    {
        InArray,
        InObject,
        NotAProperty,
        Property,
        Value
    }
}
