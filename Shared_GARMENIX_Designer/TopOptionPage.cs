/*
 * Page that lists ring top types. Tapping a row clears the earlier selections and summary, then
 * opens the page for the chosen type.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared_GARMENIX_Designer
{
    public class TopOptionPage : BasePage
    {
        public TopOptionPage(string extra = null) : base(extra)
        {
        }
        public override PageType PageType => PageType.TopOption;
        public override string TitleText => "Ring Top Types";
        public override bool HasPreviewButton => false;
        public override bool HasNextButton => false;


        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {

            // Setting IsItemSelected before the first await stops a quick second tap from pushing
            // a second page.
            if (IsItemSelected || e.Item == null)
                return;
            IsItemSelected = true;

            // Clearing both lists before navigating means each top type starts from empty
            // selections.
            Shared_App.Remove_summary_Selections();
            Shared_App.Remove_User_Selections();

            // Lowercasing makes the match ignore case; a row whose text matches none of the four
            // branches opens no page.
            var selected = (e.Item as Models.ListViewClass).item.ToLower();

            if (selected == "gold")
            {
                await Navigation.PushAsync(new GoldTopPage(Shared_App.getAcademy()));
            }
            else if (selected == "base stone")
            {
                await Navigation.PushAsync(new BaseStonePage(null));
            }
            else if (selected == "cluster")
            {
                await Navigation.PushAsync(new ClusterTopPage());
            }
            else if (selected == "pave")
            {
                // Pave is the only branch that records a layer here: a fixed pave top image added
                // before its stone page opens.
                Shared_App.Add_User_Selections("PaveTop", "PaveTops.Pave Top WG");
                await Navigation.PushAsync(new PaveTopStonePage(null));
            }
        }
    }
}
