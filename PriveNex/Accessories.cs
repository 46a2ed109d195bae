/*
 * Shows a scrolling black page that lists accessories for the academy stored in Shared_App. The
 * academy code is read once in the constructor and passed to DataModel.GetAccessories, and each
 * returned pair becomes one image-and-caption block, so the list is fixed when the page is built.
 */
using Shared_GARMENIX_Designer;
using Xamarin.Forms;

namespace PriveNex
{
    public class Accessories : ContentPage
    {
        string TheAcademy;
        public Accessories()
        {
            TheAcademy = Shared_App.getAcademy();

            Title = "Accessories";

            // The 50-unit spacing separates accessory blocks from each other, and the 30-unit
            // bottom padding keeps the last caption clear of the screen edge.
            StackLayout body = new StackLayout
            {
                BackgroundColor = Color.Black,
                Padding = new Thickness(10, 0, 10, 30),
                Spacing = 50
            };

            // Item1 is the embedded-resource name of the image and Item2 is the caption under it;
            // an empty sequence leaves the scroll view empty.
            foreach ((string, string) accessory in Shared_GARMENIX_Designer.DataModel.GetAccessories(TheAcademy))
            {
                body.Children.Add(
                    new StackLayout
                    {
                        BackgroundColor = Color.Black,
                        Children =
                        {
                            new Image
                            {
                                Source = ImageSource.FromResource(accessory.Item1)
                            },
                            new Label {
                                Text = accessory.Item2,
                                TextColor = Color.White,
                                FontSize = Device.GetNamedSize (NamedSize.Large, typeof (Label)),
                                FontAttributes = FontAttributes.Bold,
                                HorizontalOptions = LayoutOptions.Center
                            }
                        }
                    }
                );
            }

            var scrollView = new ScrollView
            {
                Content = body,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            Content = new StackLayout
            {
                BackgroundColor = Color.Black,
                Children = { scrollView }
            };
        }
    }
}
