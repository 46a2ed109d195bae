/*
 * Declares a Xamarin.Forms Application subclass whose constructor sets no page or state.
 */
using Xamarin.Forms;
using Xamarin.Essentials;

namespace Shared_GARMENIX_Designer
{
    public class App : Application
    {
        public App()
        {
        }


    }



}
