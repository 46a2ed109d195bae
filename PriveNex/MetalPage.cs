/*
 * Records the metal the user picks and routes to the next ring step. Each tap stores the metal in
 * Shared_App, adjusts any divider already chosen to match it, and then either opens
 * MetalFinishPage or, for Combat, fills in the finish and dividers itself and skips straight to
 * GoldTopPage. The key and summary names written here are shared with later steps through
 * Shared_App.
 */
using System;
using Xamarin.Forms;
using Shared_GARMENIX_Designer.Models;
using Shared_GARMENIX_Designer;

namespace PriveNex
{
    public class MetalPage : BasePage
    {
        public MetalPage(string extra) : base(extra) { }
        public override PageType PageType => PageType.Metal;
        public override string TitleText => "Metal";
        public override bool HasPreviewButton => false;
        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (IsItemSelected || e.Item == null)
            {
                return;
            }
            // Set before any Shared_App writes, so a second tap cannot record a second metal while
            // navigation is in progress.
            IsItemSelected = true;

            ListViewClass itemPickedObj = e.Item as ListViewClass;
            string metal = itemPickedObj.item;
            Shared_App.setMetal(metal);
            // Runs before the Combat branch, so a divider chosen earlier is already replaced or
            // cleared when the Combat picks are written.
            SelectMetalDivider(metal);

            if (metal == "Combat")
            {
                // With academy "USNA" this builds designer name + ".Thumbnails.USNA.Metal.Combat",
                // which is stored as the MetalFinish choice, so the finish page is not shown.
                string thumbnail = Shared_App.getDesigner() + ".Thumbnails." + Shared_App.getAcademy() + ".Metal." + metal;
                Shared_App.Add_User_Selections("MetalFinish", thumbnail);
                Shared_App.Add_to_summary_list("MetalFinish", "Metal: " + metal);
                // Combat takes only the stock dividers already on the ring. Both divider keys are
                // written, as the divider step does, so they stay the picks that Ring Top types keeps.
                Shared_App.Add_User_Selections("DividerMetal", null);
                Shared_App.Add_User_Selections("StoneDivider", null);
                Shared_App.Add_to_summary_list("DividerMetal", null);
                Shared_App.Add_to_summary_list("StoneDivider", null);

                await this.Navigation.PushAsync(new GoldTopPage(Shared_App.getAcademy()));

            }
            else
            {
                await this.Navigation.PushAsync(new MetalFinishPage(metal));
            }

        }

        /// <summary>
        /// Changes the divider only when a DividerMetal selection already exists, so a ring without
        /// dividers is left alone. Each gold colour maps to a thumbnail path ending in its
        /// two-letter suffix; for example, "Yellow Gold" gives designer + ".Thumbnails." + academy
        /// + ".Dividers.StoneDividerYG". Metals not listed leave the existing divider unchanged.
        /// </summary>
        void SelectMetalDivider(string metal)
        {
            if (Shared_App.DoesItInclude("DividerMetal"))
            {
                if (metal == "Yellow Gold")
                {
                    Shared_App.Add_User_Selections("DividerMetal", Shared_App.getDesigner() + ".Thumbnails." + Shared_App.getAcademy() + ".Dividers.StoneDividerYG");
                }
                else if (metal == "White Gold")
                {
                    Shared_App.Add_User_Selections("DividerMetal", Shared_App.getDesigner() + ".Thumbnails." + Shared_App.getAcademy() + ".Dividers.StoneDividerWG");
                }
                else if (metal == "Rose Gold")
                {
                    Shared_App.Add_User_Selections("DividerMetal", Shared_App.getDesigner() + ".Thumbnails." + Shared_App.getAcademy() + ".Dividers.StoneDividerRG");
                }
                else if (metal == "Green Gold")
                {
                    Shared_App.Add_User_Selections("DividerMetal", Shared_App.getDesigner() + ".Thumbnails." + Shared_App.getAcademy() + ".Dividers.StoneDividerGG");
                }
                else if (metal == "Lustrium" || metal == "Combat")
                {
                    Shared_App.Add_User_Selections("DividerMetal", null);
                    Shared_App.Add_User_Selections("StoneDivider", null);
                }
            }
        }
    }
}
