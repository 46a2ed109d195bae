/*
 * Offers the choice between the ring designer and the accessories list once an academy has been
 * picked. The shared IsItemSelected flag from BasePage blocks repeat taps while a page is being
 * pushed.
 */
using System;
using Xamarin.Forms;
using Shared_GARMENIX_Designer.Models;
using Shared_GARMENIX_Designer;

namespace PriveNex
{
    public class DesignerOptionPage : BasePage
    {
        /// <summary>
        /// Passes null as the extra argument, unlike MetalPage, which passes the academy code.
        /// </summary>
        public DesignerOptionPage() : base(null) { }

        public override PageType PageType => PageType.DesignerOption;
        public override string TitleText => "Options";
        public override bool HasPreviewButton => false;
        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (IsItemSelected || e.Item == null)
            {
                return;
            }

            ListViewClass itemPickedObj = e.Item as ListViewClass;
            string academy = Shared_App.getAcademy();
            // Any item other than "Ring Designer" is treated as the accessories choice.
            if (itemPickedObj.item == "Ring Designer")
            {
                IsItemSelected = true;
                await this.Navigation.PushAsync(new MetalPage(academy));
            }
            else
            {
                // Only these five academy codes have accessories, so the others get an alert
                // instead of a page.
                if (academy == "NU" || academy == "USAF" || academy == "USNA" || academy == "USCGA" || academy ==  "USMA")
                {
                    IsItemSelected = true;
                    await Navigation.PushAsync(new Accessories());
                }
                else
                {
                    // Left false so the user can tap again after closing the alert, because no
                    // page was pushed.
                    IsItemSelected = false;
                    await DisplayAlert(
                        "Not Available",
                        "The Accessories for " + Shared_GARMENIX_Designer.DataModel.GetAcademyName(academy) + " is currently not available. Please check back later.",
                        "OK"
                    );

                }
            }
        }

  
    }
}
