// Stand-in for the phone that launches the app: it creates the app's MainLauncher activity and runs
// its OnCreate, as Android does from the app's manifest.
using System;
using System.Linq;
using System.Reflection;
using Android.App;
using Xamarin.Forms.Platform.Android;

namespace StandIn
{
    public static class Phone
    {
        /// <summary>Starts the app in the assembly and returns the screen it is shown on.</summary>
        public static Screen Start(Assembly app)
        {
            var launcher = app.GetTypes().Single(type => type.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            var activity = (FormsAppCompatActivity)Activator.CreateInstance(launcher);
            activity.Create(null);
            return activity.Screen;
        }
    }
}
