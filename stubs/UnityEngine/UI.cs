// Stand-in for the engine's UI components: state only, nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Button : Behaviour
    {
    }
}

namespace UnityEngine.SocialPlatforms
{
    /// <summary>The scripts name this namespace but call nothing in it.</summary>
    public static class Social
    {
    }
}
