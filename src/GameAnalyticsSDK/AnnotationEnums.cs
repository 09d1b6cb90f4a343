/*
 * Declares platform enums; GAPlatformSignUp has no None, so its values sit one below GAPlatform's.
 */
namespace GameAnalyticsSDK
{
    public enum GAPlatform
    {
        None = 0,
        iOS = 1,
        Android = 2
    }

    public enum GAPlatformSignUp
    {
        iOS = 0,
        Android = 1
    }
}
