/*
 * Starts the app: the constructor registers the designer name and this assembly with Shared_App
 * and fills the academy picker. Get Started turns the chosen display name into a short academy
 * code, stores it in Shared_App and opens DesignerOptionPage, where later pages read that code
 * back. The Privacy and Legal links open PrivacyAndLegal as a modal inside its own NavigationPage.
 * All three handlers share isItemSelected, so one navigation can start at a time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xamarin.Forms;
using PriveNex.Views;
using Shared_GARMENIX_Designer;
using Shared_GARMENIX_Designer.Models;

namespace PriveNex
{
    public partial class MainPage : ContentPage
    {

        /// <summary>
        /// While true, every handler returns at once, so a fast second tap cannot push a second
        /// page.
        /// </summary>
        bool isItemSelected = false;

        public MainPage()
        {
            InitializeComponent();
            setDesigner();
            settingCallingAssembly();

            // GetStarted_ButtonClicked compares against these exact strings, so renaming an entry
            // here means changing its branch there too.
            acadamies.ItemsSource = new List<string>() {
                "Virginia Military Institute",
                "US Naval Academy",
                "US Air Force Academy",
                "US Coast Guard Academy",
                "US Merchant Marine Academy",
                "Norwich University",
                "US Military Academy"
            };
        }

        protected override void OnAppearing()
        {

            base.OnAppearing();
            // On mobile some pages will not call the constructor, which results in the isItemSelected variable not getting reset.
            //  As a result the page will become unpressable. This code makes sure isItemSelected is always false when the page is loaded.
            isItemSelected = false;
        }


        async void GetStarted_ButtonClicked(object sender, EventArgs e)
        {

            if (isItemSelected)
            {
                return;
            }
            // Set before any await, so a click that arrives during navigation returns early
            // instead of pushing another page.
            isItemSelected = true;
            var select = acadamies.SelectedItem;


            if (select != null)
            {
                string academyName = select.ToString();
                academyName.ToLower();

                // Called before the new academy code is stored, each time Get Started proceeds.
                Shared_App.reset();

                // For example, "US Coast Guard Academy" stores "USCGA", the code that
                // DesignerOptionPage and MetalPage later read through getAcademy.
                if (academyName == "US Naval Academy")
                {
                    setAcademy("USNA");
                }
                else if (academyName == "US Air Force Academy")
                {
                    setAcademy("USAF");
                }
                else if (academyName == "US Coast Guard Academy")
                {
                    setAcademy("USCGA");
                }
                else if (academyName == "US Merchant Marine Academy")
                {
                    setAcademy("USMMA");
                }
                else if (academyName == "Norwich University")
                {
                    setAcademy("NU");
                }
                else if (academyName == "Virginia Military Institute")
                {
                    setAcademy("VMI");
                }
                else if (academyName == "US Military Academy")
                {
                    setAcademy("USMA");
                }
                else
                {
                    // Reached only when the selected text matches none of the names listed in the
                    // constructor.
                    throw new System.NullReferenceException("No Academy.");
                }

                await Navigation.PushAsync(new DesignerOptionPage());
            }
            else
            {
                await DisplayAlert("Error", "Please select an Academy to get started", "OK");
                // Cleared only after the alert is closed, so taps while it is showing are ignored.
                isItemSelected = false;
            }
        }

        public async void Privacy_Tapped(object sender, EventArgs args)
        {
            if (isItemSelected)
            {
                return;
            }
            isItemSelected = true;

            // The page is wrapped in a NavigationPage so the modal has its own navigation stack,
            // and the wrapper is passed to PageProperties.SetPageProperties before it is shown.
            NavigationPage privacyPage = new NavigationPage(new PrivacyAndLegal("privacy"));
            PageProperties.SetPageProperties(privacyPage);

            await Navigation.PushModalAsync(privacyPage);
        }

        public async void Legal_Tapped(object sender, EventArgs args)
        {
            if (isItemSelected)
            {
                return;
            }
            isItemSelected = true;

            NavigationPage legalPage = new NavigationPage(new PrivacyAndLegal("legal")
            {
                Title = "Legal"
            });
            PageProperties.SetPageProperties(legalPage);

            await Navigation.PushModalAsync(legalPage);
        }

        public void settingCallingAssembly()
        {
            // Registers the assembly that contains MainPage with Shared_App.
            Shared_App.setCallingAssembly(GetType().GetTypeInfo().Assembly);
        }

        public void setDesigner()
        {
            Shared_App.setDesigner("Shared_GARMENIX_Designer");
        }

        public void setAcademy(string input_academy)
        {
            Shared_App.setAcademy(input_academy);
        }
    }
}
