/*
 * Menu entry pairing a title with an embedded-resource icon, loaded anew on each read.
 */
using Xamarin.Forms;

namespace PriveNex.Models
{
    class MasterPageItem
    {
        public string Title { get; set; }

        public string IconSource { get; set; }

        public ImageSource imageSource => ImageSource.FromResource(IconSource);
    }
}
