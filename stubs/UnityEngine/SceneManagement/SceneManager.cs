// A plain stand-in for the Unity engine (not Unity's code): Energy.cs names this namespace and uses nothing from it.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}
