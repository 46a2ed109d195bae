/*
 * Routes the pave top stone choice: a tapped "Genuine" row opens the genuine stone page, and
 * "Facet Cut" opens the premium stone page. No selection is stored here.
 */
using System;
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class PaveTopStonePage : BasePage
    {
        public PaveTopStonePage(string extra = null) : base(extra) { }

        public override PageType PageType => PageType.PaveTopStone;
        public override string TitleText => "Pave Top Stone";
        public override bool HasPreviewButton => false;
        public override bool HasNextButton => false;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (IsItemSelected || e.Item == null)
            {
                return;
            }

            // Raised before the awaited push so that repeated taps during navigation are ignored
            // by the guard above.
            IsItemSelected = true;

            var item = e.Item as ListViewClass;

            if (item.item == "Genuine")
            {
                await Navigation.PushAsync(new PaveTopGenuineStonePage());
            }
            else if (item.item == "Facet Cut")
            {
                await Navigation.PushAsync(new PaveTopPremiumStonePage());
            }
        }
    }
}
