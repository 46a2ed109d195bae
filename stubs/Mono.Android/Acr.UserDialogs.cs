// Stand-in for Acr.UserDialogs: its loading dialog shows on the phone's screen until it is disposed.
using System;
using Android.App;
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
            var screen = ((FormsAppCompatActivity)activity).Screen;
            screen.Write("loading: " + title);
            return new Dialog(() => screen.Write("loading closed"));
        }

        class Dialog : IDisposable
        {
            readonly Action close;

            public Dialog(Action close)
            {
                this.close = close;
            }

            public void Dispose()
            {
                close();
            }
        }
    }
}
