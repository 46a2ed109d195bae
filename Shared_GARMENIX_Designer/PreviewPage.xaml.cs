/*
 * Builds a preview of the composed design, shows it above a text summary of the user's choices,
 * and lets the user save it. The constructor gets a merged SKImage from ImageLayerClass and
 * encodes it to PNG bytes for the image control. It then fills the label from the summary list
 * kept in Shared_App. The save toolbar action stops on tablets. Otherwise it gets photo or storage
 * permission first, and only then hands capture to the platform IScreenshotManager service,
 * reporting the outcome in an alert.
 */
using Shared_GARMENIX_Designer.Models;
using Shared_GARMENIX_Designer.MarkupExtensions;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using System.IO;
using System.ComponentModel;

namespace Shared_GARMENIX_Designer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PreviewPage : ContentPage, INotifyPropertyChanged
    {
        public PreviewPage()
        {
            InitializeComponent();
            ImageLayerClass draw = new ImageLayerClass();
            // The merged image is disposed when this block ends, which is fine because DisplayPNG
            // has already copied its PNG bytes.
            using (SKImage merged_image = draw.CompositeImages())
            {
                DisplayPNG(merged_image);
            }
            displaySummary();

        }
        public void DisplayPNG(SKImage merged_image)
        {
            byte[] image_bytes;
            // The encoded stream is closed at the end of this block, so its bytes are copied into
            // an array first.
            using (Stream stream = merged_image.Encode(SKEncodedImageFormat.Png, 300).AsStream(true))
            {
                image_bytes = GetStreamBytes(stream);
            }
            // The factory builds a new MemoryStream over the copied bytes each time it is called,
            // so the image source can still read the PNG after the encoded stream is closed.
            this.image.Source = ImageSource.FromStream(() => new MemoryStream(image_bytes));
        }
        public static byte[] GetStreamBytes(Stream stream)
        {
            using (var ms = new MemoryStream())
            {
                stream.CopyTo(ms);
                return ms.ToArray();
            }
        }

        public void displaySummary()
        {
            var summaryLines = Shared_App.get_summary_list();
            // Starts as null, so if every summary value is null the label text is set to null;
            // otherwise each non-null line is appended with a newline, so A, null, B gives
            // "A\nB\n".
            string selections = null;
            foreach (var line in summaryLines)
            {
                if (line != null)
                {
                    selections += line;
                    selections += "\n";
                }
            }
            this.label.Text = selections;
        }

        private async void ToolbarItem_Activated(object sender, EventArgs e)
        {
            if (Device.Idiom == TargetIdiom.Tablet)
            {
                await DisplayAlert("Not Available", "Save Photo option is currently not available on iPad. You may take a screenshot to save the image.", "OK");
                return;
            }

            try
            {
                // Any exception from the permission request or from starting the capture goes to
                // the catch below and shows a generic error.
                var result = await RequestPhotosPermission();
                if (result)
                {
                    SavePhoto();
                }
                else
                {
                    await DisplayAlert("Error", "Could not save photo. Please check app permissions in Settings.", "OK");
                }
            }
            catch (Exception)
            {
                await DisplayAlert("Error", "Could not save photo.", "OK");
            }
        }

        private async Task<bool> RequestPhotosPermission()
        {
            PermissionStatus photosStatus;

            // Android asks for storage-write permission while other platforms ask for photo
            // access; the request prompt appears only when the current status is not already
            // Granted.
            if (Device.RuntimePlatform == Device.Android)
            {
                photosStatus = await Permissions.CheckStatusAsync<Permissions.StorageWrite>();
                if (photosStatus != PermissionStatus.Granted)
                {
                    photosStatus = await Permissions.RequestAsync<Permissions.StorageWrite>();
                }
            }
            else
            {
                photosStatus = await Permissions.CheckStatusAsync<Permissions.Photos>();
                if (photosStatus != PermissionStatus.Granted)
                {
                    photosStatus = await Permissions.RequestAsync<Permissions.Photos>();
                }
            }

            return photosStatus == PermissionStatus.Granted;
        }

        private void SavePhoto()
        {
            // The capture result arrives through the callback: true shows a success alert, false
            // shows the permission hint.
            DependencyService.Get<IScreenshotManager>().CaptureAsync(result => {
                if (result)
                {
                    DisplayAlert("Success", "Preview photo is saved.", "OK");
                }
                else
                {
                    DisplayAlert("Error", "Could not save photo. Please check app permissions in Settings.", "OK");
                }
            });
        }
    }
}
