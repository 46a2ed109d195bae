/*
 * Records the genuine stone for the gold top when a row is tapped, writing an image resource key
 * and a summary line under the shared "GoldTopStone" entry. The key's path segment depends on the
 * gold top name the gold top page stored earlier through Shared_App.setGoldTop. Diamond stores a
 * null key but still gets a summary line.
 */
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class GoldTopGenuineStonePage : BasePage
    {
        private string goldTopGenuineStone;

        public GoldTopGenuineStonePage() : base(null) { }

        public override PageType PageType => PageType.GoldTopGenuineStone;
        public override string TitleText => "Gold Top Genuine Stone";
        public override bool HasPreviewButton => true;
        public override bool HasNextButton => false;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            var tapped = e.Item as ListViewClass;
            // Kept in a field so that CanNavigate returns true only after a stone has been tapped.
            goldTopGenuineStone = tapped.item;

            if (goldTopGenuineStone != "Diamond")
            {
                // The SELNEBEX Spider top keeps its stones under a separate "GoldTopUpperStones"
                // resource path, so the key depends on the top chosen earlier.
                if (Shared_App.getGoldTop() == "SELNEBEX Spider")
                {
                    // For example, tapping "Garnet" here stores
                    // "GoldTops.GoldTopUpperStones.Genuine.Garnet".
                    Shared_App.Add_User_Selections("GoldTopStone", "GoldTops.GoldTopUpperStones.Genuine." + goldTopGenuineStone);
                }
                else
                {
                    Shared_App.Add_User_Selections("GoldTopStone", "GoldTops.GoldTopStones.Genuine." + goldTopGenuineStone);
                }

                Shared_App.Add_to_summary_list("GoldTopStone", "Gold Top Genuine Stone: " + goldTopGenuineStone);
            }
            else
            {
                Shared_App.Add_User_Selections("GoldTopStone", null);
                Shared_App.Add_to_summary_list("GoldTopStone", "Gold Top Genuine Stone: Diamond");
            }
        }

        protected override bool CanNavigate() => goldTopGenuineStone != null;
    }
}
