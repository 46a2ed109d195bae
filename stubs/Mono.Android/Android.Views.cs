// Stand-in for Android's views, window, EditText and WebView (Mono.Android).
using System;
using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using SkiaSharp;

namespace Android.Views
{
    public class View
    {
        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
        public int Width { get; internal set; }
        public int Height { get; internal set; }
        public Drawable Background { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        /// <summary>The stand-in's views draw a white window.</summary>
        public void Draw(Canvas canvas)
        {
            canvas.Surface.Clear(SKColors.White);
        }
    }

    public class ViewGroup : View
    {
        public ViewGroup(Context context) : base(context)
        {
        }

        public class LayoutParams
        {
            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; }
            public int Height { get; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(LayoutParams source) : base(source.Width, source.Height)
            {
            }

            public int LeftMargin { get; private set; }
            public int TopMargin { get; private set; }
            public int RightMargin { get; private set; }
            public int BottomMargin { get; private set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    /// <summary>The phone's window: its decor view has the screen's size in pixels.</summary>
    public class Window
    {
        public View DecorView { get; } = new View(null) { Width = 720, Height = 1280 };
    }
}

namespace Android.Widget
{
    /// <summary>Android's text field comes with its underline background, margins and padding.</summary>
    public class EditText : Views.View
    {
        public EditText(Context context) : base(context)
        {
            Background = new Drawable();
            // Android's EditText has no layout parameters until a parent sets them. This stub
            // gives it match-parent width (-1), wrap-content height (-2) and 8-pixel margins.
            var margins = new Views.ViewGroup.MarginLayoutParams(new Views.ViewGroup.LayoutParams(-1, -2));
            margins.SetMargins(8, 8, 8, 8);
            LayoutParameters = margins;
            SetPadding(12, 16, 12, 16);
        }

        public override string ToString()
        {
            var margins = (Views.ViewGroup.MarginLayoutParams)LayoutParameters;
            return "background " + (Background == null ? "none" : "underline")
                + ", margins " + margins.LeftMargin + " " + margins.TopMargin + " " + margins.RightMargin + " " + margins.BottomMargin
                + ", padding " + PaddingLeft + " " + PaddingTop + " " + PaddingRight + " " + PaddingBottom;
        }
    }
}

namespace Android.Webkit
{
    /// <summary>Keeps the address it loads; the app's assets lie in Assets beside the program.</summary>
    public class WebView : Views.View
    {
        const string Assets = "file:///android_asset/";

        public WebView(Context context) : base(context)
        {
        }

        public string Url { get; private set; }

        /// <summary>
        /// Only records the address; Android's WebView would also start loading the page, which
        /// this stub never does.
        /// </summary>
        public void LoadUrl(string url)
        {
            Url = url;
        }

        /// <summary>
        /// Android gives no such text. Here an asset address is followed by " (found)" or "
        /// (missing)", depending on whether that file exists.
        /// </summary>
        public override string ToString()
        {
            if (Url == null || !Url.StartsWith(Assets))
            {
                return Url ?? "blank";
            }
            return Url + (File.Exists(Path.Combine(AppContext.BaseDirectory, "Assets", Url.Substring(Assets.Length))) ? " (found)" : " (missing)");
        }
    }
}
