/*
 * Shows the shared borderless picker on Android as a native picker with no background drawable,
 * margins or padding, so only its text remains.
 */
using Android.Runtime;
using PriveNex.Droid.Renderers;
using PriveNex.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(BorderlessPicker), typeof(BorderlessPickerRenderer))]
namespace PriveNex.Droid.Renderers
{
    public class BorderlessPickerRenderer : PickerRenderer
    {
        public BorderlessPickerRenderer(Android.Content.Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Picker> e)
        {
            base.OnElementChanged(e);

            // Styling runs only when an element is first attached, not on later element swaps.
            if (e.OldElement == null)
            {
                Control.Background = null;

                // Copies the control's layout size so that only the margins change.
                var paramsMl = new MarginLayoutParams(Control.LayoutParameters);
                paramsMl.SetMargins(0, 0, 0, 0);

                this.LayoutParameters = paramsMl;
                Control.LayoutParameters = paramsMl;

                Control.SetPadding(0, 0, 0, 0);
                this.SetPadding(0, 0, 0, 0);
            }
        }
    }
}
