/*
 * Gives a NavigationPage the app's bar colors: a 011E41 background with FloralWhite text.
 */
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer.Models
{
    public class PageProperties
    {
        public static void SetPageProperties(NavigationPage page)
        {
            page.BarBackgroundColor = Color.FromHex("011E41");
            page.BarTextColor = Color.FloralWhite;
        }
    }
}
