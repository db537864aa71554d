// Stand-in for the Unity engine's social platform namespace (not Unity itself). The game only names
// the namespace in a using, so it holds this one empty placeholder.

namespace UnityEngine.SocialPlatforms
{
    public interface ISocialPlatform
    {
    }
}
