// Stand-in for Unity's Social API: the platform that PlayGamesPlatform.Activate puts in place, and
// its local user; before that, a user who is not signed in.
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public class LocalUser
    {
        public bool authenticated;
        public string userName = "";
    }

    public interface ISocialPlatform
    {
        LocalUser localUser { get; }
    }
}

namespace UnityEngine
{
    public static class Social
    {
        public static ISocialPlatform Active;
        static LocalUser nobody = new LocalUser();

        public static LocalUser localUser { get { return Active == null ? nobody : Active.localUser; } }
    }
}
