/// <summary>
/// Holds an error's code, domain and user info as plain fields.
/// </summary>
public class NSError
{
    public int _code;

    public string _domain;

    public string _userInfo;

    public void _reserved()
    {
    }
}
