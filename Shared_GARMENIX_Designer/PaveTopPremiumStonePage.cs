/*
 * Records the tapped faceted pave top stone as an image resource key and a summary line under the
 * same "PaveTopStone" entry that the genuine page writes. CanNavigate returns true once a stone
 * has been chosen.
 */
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class PaveTopPremiumStonePage : BasePage
    {
        private string paveTopPremiumStone;

        public PaveTopPremiumStonePage() : base(null) { }

        public override PageType PageType => PageType.PaveTopPremiumStone;
        public override string TitleText => "Faceted Pave Top";
        public override bool HasPreviewButton => true;
        public override bool HasNextButton => false;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            var tapped = e.Item as ListViewClass;
            paveTopPremiumStone = tapped.item;

            Shared_App.Add_User_Selections("PaveTopStone", "PaveTops.PaveTopStones.Premium." + paveTopPremiumStone);
            // The title says "Faceted" and the resource segment says "Premium", while the summary
            // labels the stone "Synthetic".
            Shared_App.Add_to_summary_list("PaveTopStone", "Pave Top Stone: Synthetic " + paveTopPremiumStone);
        }

        protected override bool CanNavigate() => paveTopPremiumStone != null;
    }
}
