/*
 * Extends WebView with a bindable string Uri property, stored through UriProperty so it can be set
 * in code or bound in XAML, defaulting to null.
 */
using System;
using Xamarin.Forms;

namespace PriveNex
{
    public class CustomWebView : WebView
    {
        public static readonly BindableProperty UriProperty = BindableProperty.Create(
            propertyName: "Uri",
            returnType: typeof(string),
            declaringType: typeof(CustomWebView),
            defaultValue: default(string));

        public string Uri
        {
            get { return (string)GetValue(UriProperty); }
            set { SetValue(UriProperty, value); }
        }
    }

}
