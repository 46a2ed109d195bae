/*
 * Builds a side menu of seven fixed entries and a detail NavigationPage rooted at MainPage, then
 * routes each tapped entry by its Title string. Most entries walk the detail navigation stack from
 * the top down, popping pages until a target page type is reached, and push that page if it was
 * not found. Dividers and Ring Tops first require a metal already chosen in the shared Shared_App
 * state, and Reset clears that state before unwinding. Summary opens modally in its own
 * NavigationPage instead of on the detail stack. After handling a tap, the selection is cleared
 * and the menu closes.
 */
using PriveNex.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Shared_GARMENIX_Designer;

namespace PriveNex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RingMenu : MasterDetailPage
    {
        /// <summary>
        /// Exposes the XAML-named listView.
        /// </summary>
        public ListView ListView => listView;

        public RingMenu()
        {
            // Must run before listView is touched, since the XAML-named fields are assigned inside
            // it.
            InitializeComponent();

            var masterPageItems = new List<MasterPageItem>();

            // Each Title is matched literally in listView_ItemTapped, so renaming one here without
            // changing the handler leaves the entry only closing the menu.
            masterPageItems.Add(new MasterPageItem
            {
                Title = "Home",
                IconSource = "PriveNex.AppImages.MenuImages.Icon_home.png"
            });

            masterPageItems.Add(new MasterPageItem
            {
                Title = "Ring Metal",
                IconSource = "PriveNex.AppImages.MenuImages.Icon_RingMetal.png"
            });

            masterPageItems.Add(new MasterPageItem
            {
                Title = "Dividers",
                IconSource = "PriveNex.AppImages.MenuImages.Icon_Dividers.png"
            });

            masterPageItems.Add(new MasterPageItem
            {
                Title = "Ring Tops",
                IconSource = "PriveNex.AppImages.MenuImages.Icon_RingTop.png"
            });

            masterPageItems.Add(new MasterPageItem
            {
                Title = "Preview",
                IconSource = "PriveNex.AppImages.MenuImages.Icon_Preview.png"
            });

            masterPageItems.Add(new MasterPageItem
            {
                Title = "Summary",
                IconSource = "PriveNex.AppImages.MenuImages.Icon_summary.png"
            });
            
            masterPageItems.Add(new MasterPageItem
            {
                Title = "Reset",
                IconSource = "PriveNex.AppImages.MenuImages.Icon_reset.png" 
            });

            listView.ItemsSource = masterPageItems;

            // The tap handler reads this back through Application.Current.MainPage, assuming it is
            // a MasterDetailPage whose Detail is a NavigationPage.
            Detail = new NavigationPage(new MainPage())
            {
                BarBackgroundColor = Color.FromHex("011E41"),
                BarTextColor = Color.FloralWhite,
            };
        }

        async void listView_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            
            // A tapped item that is not a MasterPageItem skips routing but still clears the
            // selection and closes the menu.
            var item = e.Item as MasterPageItem;
            if (item != null)
            {
                // This cast throws if the app's MainPage is not a MasterDetailPage or its Detail
                // is not a NavigationPage.
                var currCustomNavigationPage = (NavigationPage)((MasterDetailPage)Application.Current.MainPage).Detail;
                // Passed as the animated flag to PopAsync, so pops are animated only on Android.
                var isAndroid = Device.RuntimePlatform == "Android";
                if (item.Title == "Home")
                {
                    // Each pop removes the top page, so index i always points at the current top;
                    // with [MainPage, MetalPage, DividerOptionPage], i=2 and i=1 pop and i=0 stops
                    // at MainPage.
                    for (var i = currCustomNavigationPage.Navigation.NavigationStack.Count - 1; i >= 0; i--)
                    {
                        var page = currCustomNavigationPage.Navigation.NavigationStack.ElementAt(i);

                        if (page is MainPage)
                            break;
                        else
                            await currCustomNavigationPage.PopAsync(isAndroid);
                    }
                }
                else if (item.Title == "Ring Metal")
                {
                    for (var i = currCustomNavigationPage.Navigation.NavigationStack.Count - 1; i >= 0; i--)
                    {
                        var page = currCustomNavigationPage.Navigation.NavigationStack.ElementAt(i);

                        if(page is MetalPage)
                        {
                            break;
                        }
                        else if(page is DesignerOptionPage)
                        {
                            var academy = Shared_GARMENIX_Designer.Shared_App.getAcademy();
                            await currCustomNavigationPage.PushAsync(new MetalPage(academy), false);
                            break;
                        }
                        else
                        {
                            await currCustomNavigationPage.PopAsync(isAndroid);
                        }
                    }
                }
                else if (item.Title == "Dividers")
                {
                    // Dividers depend on the chosen metal, which is passed to DividerOptionPage
                    // below.
                    if(Shared_App.getMetal() == null)
                    {
                        await DisplayAlert("Message", "Please select Ring Metal before proceeding to Dividers", "OK");
                        return;
                    }

                    if (Shared_App.getMetal() == "Lustrium")
                    {
                        // The early return leaves the stack unchanged and the menu open.
                        await DisplayAlert("Message", "Lustrium Metal does not take Stone Dividers. It only takes Stock Dividers, which are already applied on the ring.", "OK");
                        return;
                    }

                    // Set once an existing DividerOptionPage is reached, so pages above it are
                    // popped and no second one is pushed.
                    var wasNavigated = false;

                    for (var i = currCustomNavigationPage.Navigation.NavigationStack.Count - 1; i >= 0; i--)
                    {

                        var page = currCustomNavigationPage.Navigation.NavigationStack.ElementAt(i);

                        if (page is DividerOptionPage)
                        {
                            wasNavigated = true;
                            break;
                        }
                        else
                        {
                            await currCustomNavigationPage.PopAsync(isAndroid);
                        }
                    }

                    if (!wasNavigated)
                    {
                        await currCustomNavigationPage.PushAsync(new DividerOptionPage(Shared_App.getMetal()), false);
                    }
                }
                else if (item.Title == "Ring Tops")
                {
                    // Unlike Dividers, Ring Tops has no Lustrium check and only needs some metal
                    // to be chosen.
                    if (Shared_App.getMetal() == null)
                    {
                        await DisplayAlert("Message", "Please select Ring Metal before proceeding to Ring Top", "OK");
                        return;
                    }
                    var wasNavigated = false;

                    for (var i = currCustomNavigationPage.Navigation.NavigationStack.Count - 1; i >= 0; i--)
                    {
                        var page = currCustomNavigationPage.Navigation.NavigationStack.ElementAt(i);

                        if (page is TopOptionPage)
                        {
                            wasNavigated = true;
                            break;
                        }
                        else
                        {
                            await currCustomNavigationPage.PopAsync(isAndroid);
                        }
                    }

                    if (!wasNavigated)
                    {
                        await currCustomNavigationPage.PushAsync(new TopOptionPage(), false);
                    }
                }
                else if (item.Title == "Preview")
                {
                    // Pushed on top of whatever page is current, without unwinding and with
                    // default animation.
                    await currCustomNavigationPage.PushAsync(new PreviewPage());
                }
                else if (item.Title == "Summary")
                {
                    // Wrapping the page in its own NavigationPage gives the modal a navigation
                    // bar, and SetPageProperties is applied to that wrapper before it is shown.
                    var summaryPageNav = new NavigationPage(new SummaryPage());
                    Shared_GARMENIX_Designer.Models.PageProperties.SetPageProperties(summaryPageNav);

                    // Pushed through this page's Navigation rather than the detail stack, so
                    // closing it returns to the detail page unchanged.
                    await Navigation.PushModalAsync(summaryPageNav);
                }
                else if (item.Title == "Reset")
                {
                    // Shared state is cleared before unwinding, so the pages left on the stack
                    // reflect the reset selections.
                    Shared_App.reset();

                    for (var i = currCustomNavigationPage.Navigation.NavigationStack.Count - 1; i >= 0; i--)
                    {
                        var page = currCustomNavigationPage.Navigation.NavigationStack.ElementAt(i);

                        if (page is MetalPage)
                        {
                            break;
                        }
                        else
                        {
                            await currCustomNavigationPage.PopAsync(isAndroid);
                        }
                    }

                    // Shown only after the loop has finished popping down to MetalPage.
                    await DisplayAlert("Success", "Reset Successful", "OK");
                }

            }
            // Manually deselect item.
            listView.SelectedItem = null;
            // Skipped by the early returns after the Dividers and Ring Tops alerts, which leave the
            // menu open.
            IsPresented = false; //Close Menu
        }
    }
}
