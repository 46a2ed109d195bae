using Android.App;
using Android.OS;
using Shared_GARMENIX_Designer;
using Xamarin.Forms.Platform.Android;

namespace PriveNex.Droid
{
    [Activity(Label = "PriveNex", MainLauncher = true)]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Forms.Init(this, savedInstanceState);
            LoadApplication(new App { MainPage = new RingMenu() });
        }
    }
}
