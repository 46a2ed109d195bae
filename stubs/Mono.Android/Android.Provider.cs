// Stand-in for Android's MediaStore (Mono.Android).
namespace Android.Provider
{
    public static class MediaStore
    {
        public static class Images
        {
            public static class Media
            {
                public static Net.Uri ExternalContentUri { get; } = Net.Uri.Parse("content://media/external/images/media");
            }
        }
    }
}

namespace Android.Net
{
    /// <summary>
    /// Two Uris with the same text are not Equal here, unlike Android's Uri, which compares their
    /// strings.
    /// </summary>
    public class Uri
    {
        readonly string text;

        Uri(string text)
        {
            this.text = text;
        }

        public static Uri Parse(string text)
        {
            return new Uri(text);
        }

        public override string ToString()
        {
            return text;
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>Android updates library resource ids here; the stand-in has no libraries.</summary>
        public static void UpdateIdValues()
        {
        }
    }
}
