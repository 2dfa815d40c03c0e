// Stand-in for the namespace UnityEngine.SceneManagement, which scripts import and use nothing
// from. Not the engine.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}
