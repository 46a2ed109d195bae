using System;
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class GoldTopStonePage : BasePage
    {
        public GoldTopStonePage() : base(null) { }

        public override PageType PageType => PageType.GoldTopStone;
        public override string TitleText => "Gold Top Stone";
        public override bool HasPreviewButton => false;
        public override bool HasNextButton => false;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The guard and flag stop a double tap from pushing the stone page twice. BasePage's
            // OnAppearing clears the flag when the user comes back to this page.
            if (IsItemSelected || e.Item == null)
            {
                return;
            }

            IsItemSelected = true;

            var item = e.Item as ListViewClass;

            if (item.item == "Genuine")
            {
                await Navigation.PushAsync(new GoldTopGenuineStonePage());
            }
            else if (item.item == "Synthetic")
            {
                await Navigation.PushAsync(new GoldTopPremiumStonePage());
            }
        }
    }
}
