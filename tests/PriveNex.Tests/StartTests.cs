using System.Linq;
using PriveNex;
using PriveNex.Droid;
using Shared_GARMENIX_Designer;
using StandIn;
using Xamarin.Forms;
using Xunit;

// The app keeps its picks in static fields, as on the phone, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PriveNex.Tests
{
    public class StartTests
    {
        /// <summary>Starts the app from its MainLauncher activity, as the phone does.</summary>
        public static Screen Start()
        {
            return Phone.Start(typeof(MainActivity).Assembly);
        }

        [Fact]
        public void MainActivityShowsMainPageInTheRingMenu()
        {
            var shown = Start().Show();

            var menu = Assert.IsType<RingMenu>(Application.Current.MainPage);
            Assert.IsType<MainPage>(((NavigationPage)menu.Detail).RootPage);
            Assert.Contains("picker: Select an Academy = (none)", shown);
            Assert.Contains("button: Get Started", shown);
        }

        [Fact]
        public void GetStartedNeedsAnAcademyThenOpensTheOptions()
        {
            var screen = Start();

            var refused = screen.Do("tap Get Started");
            screen.Do("pick US Naval Academy");
            var options = screen.Do("tap Get Started");

            Assert.Contains("alert: Error: Please select an Academy to get started [OK]", refused);
            Assert.Contains("button: Get Started", refused);
            Assert.Equal("USNA", Shared_App.getAcademy());
            Assert.Contains("== Options ==\nrow: Ring Designer\nrow: Accessories", options);
            Assert.Contains("button: Get Started", screen.Do("menu Home"));
        }
    }
}
