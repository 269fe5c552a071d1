// A stand-in for Unity's scene loading, not the engine: a load is only asked for here, and the
// program that plays the engine's role builds the level at the end of the frame.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene (int sceneBuildIndex)
		{
			Engine.levelAsked = sceneBuildIndex;
		}
	}
}
