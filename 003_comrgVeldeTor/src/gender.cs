/// <summary>
/// Global gender values, with UNKNOW at zero as the default.
/// </summary>
public enum Gender
{
    UNKNOW = 0,
    MALE = 1,
    FEMALE = 2,
}
