/*
 * Starts the Android app: it sets up Xamarin.Essentials, Xamarin.Forms, the dialogs and the
 * screenshot manager with this activity, registers that manager for IScreenshotManager, then shows
 * the shared App with RingMenu as its first page.
 */
using Acr.UserDialogs;
using Android.App;
using Android.OS;
using Shared_GARMENIX_Designer;
using Shared_GARMENIX_Designer.MarkupExtensions;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace PriveNex.Droid
{
    [Activity(Label = "PriveNex", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            // Forms.Init has to come before LoadApplication and before any use of
            // DependencyService.
            Forms.Init(this, savedInstanceState);
            UserDialogs.Init(this);
            ScreenshotManager.Init(this);
            ScreenshotManager.Activity = this;
            DependencyService.Register<IScreenshotManager, ScreenshotManager>();
            LoadApplication(new App { MainPage = new RingMenu() });
        }
    }
}
