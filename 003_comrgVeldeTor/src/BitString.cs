/// <summary>
/// Pairs two integers, len and val, with no behavior of its own.
/// </summary>
internal class BitString
{
    public int len;
    public int val;

}
