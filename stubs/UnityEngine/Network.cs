// Stand-in for the game engine's legacy network API (UnityEngine.Network and NetworkView).
namespace UnityEngine
{
	public class NetworkView : Behaviour { }
}
