/*
 * Menu entry with a title and an icon. The icon is a new embedded-resource ImageSource built from
 * IconSource on each read.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Shared_GARMENIX_Designer;

namespace Shared_GARMENIX_Designer.Models
{
    class MasterPageItem
    {
        public string Title { get; set; }
        public string IconSource { get; set; }
        public ImageSource imageSource
        {
            get 
            {
                return ImageSource.FromResource(IconSource);
            }

        }
    }
}
