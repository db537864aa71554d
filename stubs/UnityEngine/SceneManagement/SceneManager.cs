// Stand-in for the Unity engine's scene manager (not Unity itself): the load takes effect at the end
// of the frame, through the builder that the host registered with Engine.RegisterScene.

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.sceneToLoad = sceneName;
    }
}
