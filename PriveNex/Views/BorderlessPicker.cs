/*
 * Declares a Picker subtype with an empty body, adding no members.
 */
using Xamarin.Forms;

namespace PriveNex.Views
{
    public class BorderlessPicker : Picker
    {
    }
}
