using System.IO;
using Android.OS;
using PriveNex.Droid;
using SkiaSharp;
using StandIn;
using Xamarin.Forms;
using Xunit;

namespace PriveNex.Tests
{
    /// <summary>The jobs that run through the Android head's own code on the phone.</summary>
    public class AndroidTests
    {
        [Fact]
        public void PrivacyAndLegalShowTheirDocumentsUntilDone()
        {
            var screen = StartTests.Start();

            var privacy = screen.Do("tap Privacy");
            var home = screen.Do("tap Done");
            var legal = screen.Do("tap Legal");

            // Each document page shows its asset URL with a note that the file was found, and Done
            // returns to the start page with its Get Started button.
            Assert.Contains("== Privacy ==\nweb view (file:///android_asset/Privacy.pdf (found))\ntoolbar: Done", privacy);
            Assert.Contains("button: Get Started", home);
            Assert.Contains("== Legal ==\nweb view (file:///android_asset/Legal.pdf (found))\ntoolbar: Done", legal);
        }

        [Fact]
        public void ThePickerHasNoNativeBackgroundMarginsOrPadding()
        {
            Assert.Contains("(background none, margins 0 0 0 0, padding 0 0 0 0)", StartTests.Start().Show());
        }

        [Fact]
        public void SavePhotoWritesTheScreenAsAPngByEitherAndroidBranch()
        {
            // This is Android's Environment, not System's; emptying the storage root first lets
            // the count below see only this test's two PNGs.
            var pictures = Environment.ExternalStorageDirectory.AbsolutePath;
            if (Directory.Exists(pictures))
            {
                Directory.Delete(pictures, true);
            }

            var saved = Preview().Do("tap Save Photo");
            // Each save gets a fresh Preview screen; 28 is below Q (29), so the second save takes
            // the other branch, and Q is put back so later tests do not inherit 28.
            Build.VERSION.SdkInt = (BuildVersionCodes)28;
            var savedBefore29 = Preview().Do("tap Save Photo");
            Build.VERSION.SdkInt = BuildVersionCodes.Q;

            Assert.Contains("loading: Saving...\nalert: Success: Preview photo is saved. [OK]\nloading closed\n== Preview ==", saved);
            Assert.Contains("alert: Success: Preview photo is saved. [OK]", savedBefore29);
            // Searched recursively, since a save may land below the storage root; two files means
            // each save wrote one.
            var files = Directory.GetFiles(pictures, "*.png", SearchOption.AllDirectories);
            Assert.Equal(2, files.Length);
            foreach (var file in files)
            {
                using (var photo = SKBitmap.Decode(file))
                {
                    Assert.Equal(720, photo.Width);
                    Assert.Equal(1280, photo.Height);
                }
            }
        }

        [Fact]
        public void SavePhotoFailsWithoutAMediaEntryOrAnActivityAndIsNotOfferedOnTablets()
        {
            var screen = Preview();
            var pictures = Path.Combine(Environment.ExternalStorageDirectory.AbsolutePath, Environment.DirectoryPictures);
            Directory.CreateDirectory(Environment.ExternalStorageDirectory.AbsolutePath);
            if (Directory.Exists(pictures))
            {
                Directory.Delete(pictures, true);
            }
            // A plain file at the Pictures path stops a folder being made there, so the first save
            // fails; then clearing the Activity makes the second fail another way.
            File.WriteAllText(pictures, "a file where the pictures folder should be");
            var noEntry = screen.Do("tap Save Photo");
            File.Delete(pictures);
            ScreenshotManager.Activity = null;
            var failed = screen.Do("tap Save Photo");
            Device.SetIdiom(TargetIdiom.Tablet);
            var tablet = screen.Do("tap Save Photo");

            Assert.Contains("loading: Saving...\nalert: Error: Could not save photo. Please check app permissions in Settings. [OK]\nloading closed", noEntry);
            Assert.Contains("alert: Error: Could not save photo. Please check app permissions in Settings. [OK]", failed);
            Assert.Contains("alert: Not Available: Save Photo option is currently not available on iPad.", tablet);
        }

        /// <summary>
        /// Reaches Preview by the shortest path: Combat skips the finish, and the stoneless Plain
        /// gold top goes straight to Preview on Next.
        /// </summary>
        static Screen Preview()
        {
            var screen = DesignerTests.Designer();
            DesignerTests.Type(screen, "tap Ring Designer", "tap Combat", "tap Plain", "tap Next");
            return screen;
        }
    }
}
