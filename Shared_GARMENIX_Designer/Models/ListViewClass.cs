/*
 * Row model for list views: item is the title text and detail the subtitle. imageSource builds a
 * new embedded-resource ImageSource from resourceID on each read.
 */
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer.Models
{
    public class ListViewClass
    {
       public ListViewClass()
        {

        }

        public string item { get; set; }
        public string detail { get; set; }
        public string resourceID { get; set; }

        public ImageSource imageSource 
        { 
            get
            {
                return ImageSource.FromResource(resourceID);
            }
        
        }



    }
}
