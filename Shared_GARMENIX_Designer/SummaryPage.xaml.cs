/*
 * Shows the summary lines from Shared_App in a label and closes its modal page when Done is
 * activated.
 */
using Shared_GARMENIX_Designer.MarkupExtensions;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared_GARMENIX_Designer
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SummaryPage : ContentPage
    {
        public SummaryPage()
        {
            InitializeComponent();
            displaySummary();
        }

        public void displaySummary()
        {
            var summaryLines = Shared_App.get_summary_list();
            // Begins with a newline and puts a blank line after each non-null entry, so A, null, B
            // becomes "\nA\n\nB\n\n".
            var selections = "\n";
            foreach (var line in summaryLines)
            {
                if (line != null)
                {
                    selections += line;
                    selections += "\n\n";
                }
            }
            this.label.Text = selections;
        }

        private async void Done_Activated(object sender, EventArgs e)
        {
            await Navigation.PopModalAsync();
        }
    }
}
