// Stand-in for the game engine (UnityEngine.SocialPlatforms): TouchScript.cs names the namespace
// and uses nothing from it, so it holds one empty type for the name to resolve.
namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
	}
}
