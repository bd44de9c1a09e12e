/// <summary>
/// Platform enum with implicit values 0 to 4, where PLATFORM_NONE = 0 is the default of an unset
/// field.
/// </summary>
public enum PLATFORM
{
    PLATFORM_NONE,
    PLATFORM_EDITOR,
    PLATFORM_ANDROID,
    PLATFORM_IOS,
    PLATFORM_AMAZON
}
