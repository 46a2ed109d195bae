/*
 * Records the synthetic stone for the gold top, writing an image resource key and a summary line
 * under the shared "GoldTopStone" entry. The path segment is chosen by the gold top name stored
 * earlier in Shared_App. The title says "Synthetic", while the resource path segment is "Premium".
 */
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class GoldTopPremiumStonePage : BasePage
    {
        private string goldTopPremiumStone;

        public GoldTopPremiumStonePage() : base(null) { }

        public override PageType PageType => PageType.GoldTopPremiumStone;
        public override string TitleText => "Gold Top Synthetic Stone";
        public override bool HasPreviewButton => true;
        public override bool HasNextButton => false;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            var tapped = e.Item as ListViewClass;
            // Stored so that CanNavigate returns true only after a tap.
            goldTopPremiumStone = tapped.item;

            // Cubic Zirconia and White Spinel take the else branch, where the key is set to null
            // while the summary still names the stone.
            if (goldTopPremiumStone != "Cubic Zirconia" && goldTopPremiumStone != "White Spinel")
            {
                // The SELNEBEX Spider top uses its own upper-stone resource path.
                if (Shared_App.getGoldTop() == "SELNEBEX Spider")
                {
                    Shared_App.Add_User_Selections("GoldTopStone", "GoldTops.GoldTopUpperStones.Premium." + goldTopPremiumStone);
                }
                else
                {
                    // For example, "Amethyst" under any other top becomes
                    // "GoldTops.GoldTopStones.Premium.Amethyst".
                    Shared_App.Add_User_Selections("GoldTopStone", "GoldTops.GoldTopStones.Premium." + goldTopPremiumStone);
                }

                Shared_App.Add_to_summary_list("GoldTopStone", "Gold Top Synthetic Stone: " + goldTopPremiumStone);
            }
            else
            {
                Shared_App.Add_User_Selections("GoldTopStone", null);
                Shared_App.Add_to_summary_list("GoldTopStone", "Gold Top Synthetic Stone: " + goldTopPremiumStone);
            }
        }

        protected override bool CanNavigate() => goldTopPremiumStone != null;
    }
}
