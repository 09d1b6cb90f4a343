/*
 * Declares two callback signatures: one receives a CEvent and the other takes no arguments.
 */
namespace UnionAssets.FLE
{
	public delegate void DataEventHandlerFunction (CEvent e);
	public delegate void EventHandlerFunction();
}
