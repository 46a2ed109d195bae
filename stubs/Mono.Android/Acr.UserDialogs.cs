// Stand-in for Acr.UserDialogs: its loading dialog is drawn on the phone's screen at the main thread's
// next turn, as Android draws a new window, and shows until it is disposed.
using System;
using System.Threading;
using Android.App;
using StandIn;
using Xamarin.Forms.Platform.Android;

namespace Acr.UserDialogs
{
    public class UserDialogs
    {
        static Activity activity;

        public static UserDialogs Instance { get; } = new UserDialogs();

        public static void Init(Activity topActivity)
        {
            activity = topActivity;
        }

        public IDisposable Loading(string title, Action onCancel, string cancelText, bool show)
        {
            var dialog = new Dialog(((FormsAppCompatActivity)activity).Screen, title);
            SynchronizationContext.Current.Post(state => dialog.Draw(), null);
            return dialog;
        }

        /// <summary>A dialog disposed before it was drawn never shows.</summary>
        class Dialog : IDisposable
        {
            readonly Screen screen;
            readonly string title;
            bool shown;
            bool closed;

            public Dialog(Screen screen, string title)
            {
                this.screen = screen;
                this.title = title;
            }

            public void Draw()
            {
                if (!closed)
                {
                    shown = true;
                    screen.Write("loading: " + title);
                }
            }

            public void Dispose()
            {
                closed = true;
                if (shown)
                {
                    screen.Write("loading closed");
                }
            }
        }
    }
}
