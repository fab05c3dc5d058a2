// A stand-in for the Unity engine: only the members this library calls.
namespace UnityEngine
{
	public class MonoBehaviour
	{
	}
}
