using System.Linq;
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    public class DividerOptionPage : BasePage
    {
        private string metal;

        /// <summary>
        /// The extra value is the metal; Lustrium and Combat list only the stock dividers.
        /// </summary>
        public DividerOptionPage(string extra = null) : base(extra)
        {
            metal = extra;
        }

        public override PageType PageType => PageType.DividerOption;
        public override string TitleText => "Dividers";
        public override bool HasPreviewButton => false;
        public override bool HasNextButton => false;

        /// <summary>
        /// Both branches write the "DividerMetal" and "StoneDivider" keys, so they stay the second
        /// and third picks after the metal finish, which TopOptionPage keeps.
        /// </summary>
        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (IsItemSelected || e.Item == null)
            {
                return;
            }

            IsItemSelected = true;

            var item = e.Item as ListViewClass;

            if (item.item == "Stone Dividers")
            {
                // The divider thumbnail ends with the metal's initials, e.g. "Yellow Gold" gives
                // "StoneDividerYG", as MetalPage's SelectMetalDivider names it.
                var initials = string.Concat(metal.Split(' ').Select(word => word[0]));
                Shared_App.Add_User_Selections("DividerMetal", Shared_App.getDesigner() + ".Thumbnails." + Shared_App.getAcademy() + ".Dividers.StoneDivider" + initials);
                Shared_App.Add_User_Selections("StoneDivider", null);
                Shared_App.Add_to_summary_list("DividerMetal", "Dividers: Stone Dividers");
                Shared_App.Add_to_summary_list("StoneDivider", null);
                await Navigation.PushAsync(new DividerStoneOptionPage());
            }
            else if (item.item == "Stock Dividers")
            {
                // Stock dividers are already on the ring, so they add no layer.
                Shared_App.Add_User_Selections("DividerMetal", null);
                Shared_App.Add_User_Selections("StoneDivider", null);
                Shared_App.Add_to_summary_list("DividerMetal", "Dividers: Stock Dividers");
                Shared_App.Add_to_summary_list("StoneDivider", null);
                await Navigation.PushAsync(new TopOptionPage(Shared_App.getAcademy()));
            }
        }
    }
}
