/*
 * Shows the genuine-stone rows that DataModel gives this page type. A tap records the stone as the
 * "StoneDivider" pick with its summary line, and Next opens the top options for the current
 * academy.
 */
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class DividerGenuineStonePage : BasePage
    {
        public DividerGenuineStonePage(string extra = null) : base(extra) { }

        public override PageType PageType => PageType.DividerGenuineStone;
        public override string TitleText => "Divider Genuine Stone";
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

            // Tapping "Garnet" stores "Dividers.Genuine.Garnet" and the summary "Divider Stone:
            // Genuine Garnet". There is no IsItemSelected guard, so a later tap writes the same
            // keys again.
            Shared_App.Add_User_Selections("StoneDivider", "Dividers.Genuine." + selectedOption);
            Shared_App.Add_to_summary_list("StoneDivider", "Divider Stone: Genuine " + selectedOption);
        }

        protected override async void NavigateNext()
        {
            await Navigation.PushAsync(new TopOptionPage(Shared_App.getAcademy()));
        }
    }
}
