// Stand-in for Android's Bundle, Build.VERSION and Environment (Mono.Android).
using System;
using System.IO;

namespace Android.OS
{
    public class Bundle
    {
    }

    public enum BuildVersionCodes
    {
        Q = 29
    }

    public static class Build
    {
        public static class VERSION
        {
            /// <summary>The phone runs Android 10 (API 29); a test may set an older one.</summary>
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Q;
        }
    }

    public static class Environment
    {
        public const string DirectoryPictures = "Pictures";

        /// <summary>The phone's storage: a folder beside the program.</summary>
        public static Java.IO.File ExternalStorageDirectory { get; } = new Java.IO.File(Path.Combine(AppContext.BaseDirectory, "sdcard"));
    }
}
