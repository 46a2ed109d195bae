// Stand-in for Android's Activity and its [Activity] attribute (Mono.Android).
using System;
using Android.OS;

namespace Android.App
{
    public class Activity : Content.Context
    {
        public Views.Window Window { get; } = new Views.Window();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        /// <summary>The phone starts an activity by running its OnCreate, as Android does.</summary>
        internal void Create(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
    }
}
