/*
 * Combines the metal passed to the constructor with the tapped finish into a thumbnail key and a
 * summary line, and then decides which page follows. The next page depends on the academy and
 * metal read back from Shared_App, not on this page's own metal field.
 */
using System;
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class MetalFinishPage : BasePage
    {
        private string metal;
        private string metalFinish;

        public MetalFinishPage(string extra = null) : base(extra)
        {
            metal = extra;
        }

        public override PageType PageType => PageType.MetalFinish;
        public override string TitleText => "Metal Finish";
        public override bool HasPreviewButton => true;
        public override bool HasNextButton => true;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            var tapped = e.Item as ListViewClass;
            metalFinish = tapped.item;

            // Metal and finish are joined with no separator, so the metal "Gold" with the finish
            // "Matte" makes the key end in ".Metal.GoldMatte". The designer and academy segments
            // come from Shared_App.
            var metalFinishPNG = Shared_App.getDesigner() + ".Thumbnails." + Shared_App.getAcademy() + ".Metal."
                + metal + metalFinish;

            Shared_App.Add_User_Selections("MetalFinish", metalFinishPNG);
            Shared_App.Add_to_summary_list("MetalFinish", "Metal: " + metal + " with " + metalFinish + " finish");
        }

        protected override bool CanNavigate() => metalFinish != null;

        protected override async void NavigateNext()
        {
            var academy = Shared_App.getAcademy();
            var selectedMetal = Shared_App.getMetal();

            // Only the SELNEBEX academy with Lustrium goes to the top options; every other
            // combination goes to the dividers.
            if (academy == "SELNEBEX" && selectedMetal == "Lustrium")
            {
                await Navigation.PushAsync(new TopOptionPage(Shared_App.getAcademy()));
            }
            else
            {
                // The divider page receives this page's metal argument, while the top option page
                // above receives the academy.
                await Navigation.PushAsync(new DividerOptionPage(metal));
            }
        }
    }
}
