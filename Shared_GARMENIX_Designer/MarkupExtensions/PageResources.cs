/*
 * Shared styling values for the Next and Preview buttons and for list view text. Next uses white
 * bold text on 011E41, the same color PageProperties gives the navigation bar. Preview uses the
 * reverse, 011E41 text on white, with a border radius of 25. The values are static readonly, so
 * they are set once and never change at runtime.
 */
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer.MarkupExtensions
{
    static class PageResources
    {

        public static readonly Color Next_BackgroundColor = Color.FromHex("011E41");
        public static readonly Color Next_TextColor = Color.White;
        public static readonly FontAttributes Next_FontAttributes = FontAttributes.Bold;

        public static readonly Color Preview_BackgroundColor = Color.FromHex("FFFFFF");
        public static readonly Color Preview_TextColor = Color.FromHex("011E41");
        public static readonly FontAttributes Preview_FontAttributes = FontAttributes.Bold;
        public static readonly int Preview_BorderRadius = 25;

        
        public static readonly Color ListView_TextColor = Color.FromHex("011E41");
        public static readonly Color ListView_DetailColor = Color.FromHex("404040");

    }
}
