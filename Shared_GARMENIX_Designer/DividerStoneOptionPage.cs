/*
 * Offers a choice between genuine and synthetic divider stones and opens the matching stone page,
 * passing it the academy read from Shared_App. No selection is stored here, and the page shows
 * neither a preview nor a next button, so tapping a row is the only way forward.
 */
using System;
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class DividerStoneOptionPage : BasePage
    {
        public DividerStoneOptionPage(string extra = null) : base(extra) { }

        public override PageType PageType => PageType.DividerStoneOption;
        public override string TitleText => "Divider Stone Types";
        public override bool HasPreviewButton => false;
        public override bool HasNextButton => false;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (IsItemSelected || e.Item == null)
            {
                return;
            }

            // Set before the awaited push so that a second tap arriving in the meantime is stopped
            // by the guard above.
            IsItemSelected = true;

            var item = e.Item as ListViewClass;
            var academy = Shared_App.getAcademy();

            if (item.item == "Genuine")
            {
                await Navigation.PushAsync(new DividerGenuineStonePage(academy));
            }
            else if (item.item == "Synthetic")
            {
                await Navigation.PushAsync(new DividerPremiumStonePage(academy));
            }
        }
    }
}
