/// <summary>
/// Two public enums: user sex with three values, user type with two.
/// </summary>
public enum GARDATIAUserSex
{
    GARDATIASexMale = 0,
    GARDATIASexFemale,
    GARDATIASexUnknown
}
public enum GARDATIAUserType
{
    GARDATIATypeAnonymous = 0,
    GARDATIATypeRegistered,
}
