/*
 * Shows the synthetic-stone rows that DataModel gives this page type. A tap records the stone as
 * the "StoneDivider" pick under the Premium image path, and Next opens the top options for the
 * current academy.
 */
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class DividerPremiumStonePage : BasePage
    {
        public DividerPremiumStonePage(string extra = null) : base(extra) { }

        public override PageType PageType => PageType.DividerPremiumStone;
        public override string TitleText => "Divider Synthetic Stone";
        public override bool HasPreviewButton => true;
        public override bool HasNextButton => true;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            var tapped = e.Item as ListViewClass;
            selectedOption = tapped.item;

            // The key says Premium while the summary says Synthetic. "Blue Spinel" gives
            // "Dividers.Premium.Blue Spinel", with the space kept, and "Divider Stone: Synthetic
            // Blue Spinel".
            Shared_App.Add_User_Selections("StoneDivider", "Dividers.Premium." + selectedOption);
            Shared_App.Add_to_summary_list("StoneDivider", "Divider Stone: Synthetic " + selectedOption);
        }

        protected override async void NavigateNext()
        {
            await Navigation.PushAsync(new TopOptionPage(Shared_App.getAcademy()));
        }
    }
}
