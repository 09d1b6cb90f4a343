// Stand-in for UnionAssets' event dispatcher, the base of the native popups.
namespace UnionAssets.FLE
{
    public class EventDispatcher
    {
    }

    public class CEvent
    {
    }
}
