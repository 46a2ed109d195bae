/*
 * Records the tapped genuine pave top stone under the "PaveTopStone" entry as an image resource
 * key and a summary line. CanNavigate returns true once a stone has been chosen.
 */
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class PaveTopGenuineStonePage : BasePage
    {
        private string paveTopGenuineStone;

        public PaveTopGenuineStonePage() : base(null) { }

        public override PageType PageType => PageType.PaveTopGenuineStone;
        public override string TitleText => "Pave Top Genuine Stone";
        public override bool HasPreviewButton => true;
        public override bool HasNextButton => false;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            var tapped = e.Item as ListViewClass;
            paveTopGenuineStone = tapped.item;

            // The path is fixed and does not depend on the chosen top, unlike on the gold top
            // stone pages; for example, "Onyx" becomes "PaveTops.PaveTopStones.Genuine.Onyx".
            Shared_App.Add_User_Selections("PaveTopStone", "PaveTops.PaveTopStones.Genuine." + paveTopGenuineStone);
            Shared_App.Add_to_summary_list("PaveTopStone", "Pave Top Stone: Genuine " + paveTopGenuineStone);
        }

        protected override bool CanNavigate() => paveTopGenuineStone != null;
    }
}
