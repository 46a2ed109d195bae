/*
 * Shows the privacy or legal document inside a modal page. The constructor picks the file from its
 * type argument, and the Done toolbar action closes the modal.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace PriveNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PrivacyAndLegal : ContentPage
    {
        public PrivacyAndLegal(string type)
        {
            InitializeComponent();

            // Matches exactly "privacy" or "legal", the two values MainPage passes; any other
            // value sets an empty Uri.
            if (type == "privacy")
            {
                policy.Uri = "Privacy.pdf";
            }
            else if (type == "legal")
            {
                policy.Uri = "Legal.pdf";
            }
            else
            {
                policy.Uri = "";
            }
        }

        async void Done_Activated(object sender, EventArgs e)
        {
            // Pops the modal NavigationPage that MainPage pushed, which returns to the start page.
            await Navigation.PopModalAsync();
        }
    }
}
