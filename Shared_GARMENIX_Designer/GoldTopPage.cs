/*
 * Lets the user pick a gold top, then saves its image key and summary line in Shared_App and
 * stores the raw name for the stone pages that follow. The next button branches on that name: the
 * six listed tops continue to the stone type page, and any other top goes straight to the preview
 * page. CanNavigate returns true only once a top has been tapped.
 */
using System;
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class GoldTopPage : BasePage
    {
        private string goldTop;

        public GoldTopPage(string extra) : base(extra) { }

        public override PageType PageType => PageType.GoldTop;
        public override string TitleText => "Gold Top";
        public override bool HasPreviewButton => true;
        public override bool HasNextButton => true;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            var tapped = e.Item as ListViewClass;
            goldTop = tapped.item;

            // The key appends "White" to the tapped name, so "Star" becomes "GoldTops.StarWhite".
            Shared_App.Add_User_Selections("GoldTop", "GoldTops." + goldTop + "White");
            Shared_App.Add_to_summary_list("GoldTop", "Gold Top: " + goldTop);
            // Both stone entries are cleared on every change of top, so a stone picked under an
            // earlier top is not carried over.
            Shared_App.Add_User_Selections("GoldTopStone", null);
            Shared_App.Add_to_summary_list("GoldTopStone", null);

            // Stored so the stone pages can pick the SELNEBEX Spider resource path.
            Shared_App.setGoldTop(goldTop);
        }

        protected override async void NextButtonTapped(object sender, EventArgs e)
        {
            if (IsItemSelected)
            {
                return;
            }

            if (goldTop != null)
            {
                if (IsTopTakingStones())
                {
                    IsItemSelected = true;
                    NavigateNext();
                }
                else
                {
                    await Navigation.PushAsync(new PreviewPage());
                }
            }
            else
            {
                await DisplayAlert("Error", "Please select your " + TitleText + " before proceeding to next page.", "OK");
            }
        }

        protected override bool CanNavigate() => goldTop != null;

        protected override async void NavigateNext()
        {
            await Navigation.PushAsync(new GoldTopStonePage());
        }

        private bool IsTopTakingStones()
        {
            // These are exact, case-sensitive string matches, so any name not spelled exactly as
            // listed counts as a top that takes no stones.
            return goldTop == "Bright" || goldTop == "Eclipse" || goldTop == "Laurel" || goldTop == "Rosette"
                || goldTop == "Star" || goldTop == "SELNEBEX Spider";
        }
    }
}
