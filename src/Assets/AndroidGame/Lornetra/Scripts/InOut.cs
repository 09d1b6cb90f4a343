/*
 * Declares an empty internal class that holds no state or behaviour.
 */
namespace Assets.AndroidGame.Lornetra.Scripts
{
	internal class InOut
	{
	}
}
