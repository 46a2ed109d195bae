using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace Shared_GARMENIX_Designer
{
    /// <summary>
    /// Links this class to its markup file by path.
    /// </summary>
    [XamlFilePath("Shared_App.xaml")]
    public class App : Application
    {
        /// <summary>
        /// Sets no MainPage and runs nothing at startup.
        /// </summary>
        public App()
        {
        }


    }



}
