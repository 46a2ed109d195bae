/*
 * Registers this renderer through the assembly-level ExportRenderer, so Xamarin.Forms draws every
 * CustomWebView on Android with it instead of the stock WebView renderer.
 */
using Android.Content;
using PriveNex.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(PriveNex.CustomWebView), typeof(CustomWebViewRenderer))]
namespace PriveNex.Droid.Renderers
{
    /// <summary>
    /// Loads the document that CustomWebView.Uri names, such as "Privacy.pdf", from the app's assets.
    /// </summary>
    public class CustomWebViewRenderer : WebViewRenderer
    {
        public CustomWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            base.OnElementChanged(e);

            // NewElement is null when the renderer is detached from its element, so nothing is
            // loaded then.
            if (e.NewElement != null)
            {
                Control.LoadUrl("file:///android_asset/" + ((CustomWebView)e.NewElement).Uri);
            }
        }
    }
}
