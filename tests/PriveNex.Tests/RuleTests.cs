/*
 * Checks the static design state kept by Shared_App and how ImageLayerClass stacks bitmaps. Picks
 * and summary lines live in shared static state, so each state test calls reset first to clear
 * what earlier tests left.
 */
using System.Collections.Generic;
using Shared_GARMENIX_Designer;
using Shared_GARMENIX_Designer.Models;
using SkiaSharp;
using Xunit;

namespace PriveNex.Tests
{
    /// <summary>The rules that the designer's jobs rest on.</summary>
    public class RuleTests
    {
        [Fact]
        public void TopTypesKeepTheFirstThreePicksAndSummaryLines()
        {
            Shared_App.reset();
            foreach (var key in new[] { "MetalFinish", "DividerMetal", "StoneDivider", "GoldTop", "GoldTopStone" })
            {
                Shared_App.Add_User_Selections(key, key + " pick");
                Shared_App.Add_to_summary_list(key, key + " line");
            }

            // Both removals run after all five keys are added; the expected lists keep the first
            // three keys' entries and hold a null in the fourth slot.
            Shared_App.Remove_User_Selections();
            Shared_App.Remove_summary_Selections();

            Assert.Equal(new[] { "MetalFinish pick", "DividerMetal pick", "StoneDivider pick", null }, Shared_App.get_selection_list());
            Assert.Equal(new[] { "MetalFinish line", "DividerMetal line", "StoneDivider line", null }, Shared_App.get_summary_list());
        }

        [Fact]
        public void ResetClearsTheDesignButKeepsTheAcademy()
        {
            Shared_App.setAcademy("USMA");
            Shared_App.setMetal(Metal.GreenGold);
            Shared_App.Add_User_Selections("MetalFinish", "a pick");
            Shared_App.Add_to_summary_list("MetalFinish", "a line");

            // reset must clear picks, summary lines and metal, but the academy set above must
            // still read back.
            Shared_App.reset();

            Assert.Empty(Shared_App.get_selection_list());
            Assert.Empty(Shared_App.get_summary_list());
            Assert.Null(Shared_App.getMetal());
            Assert.Equal("USMA", Shared_App.getAcademy());
        }

        [Fact]
        public void APickSetToNullIsNotIncluded()
        {
            Shared_App.reset();
            Shared_App.Add_User_Selections("DividerMetal", "a divider");
            // A pick set to null counts as not included, the same as a key never added.
            Shared_App.Add_User_Selections("StoneDivider", null);

            Assert.True(Shared_App.DoesItInclude("DividerMetal"));
            Assert.False(Shared_App.DoesItInclude("StoneDivider"));
            Assert.False(Shared_App.DoesItInclude("GoldTop"));
        }

        [Fact]
        public void LayersAreStackedInOrderOnTheBackgroundsSize()
        {
            // The first bitmap is the background, so the result is 4 by 3. Later bitmaps are drawn
            // over it from the top-left corner.
            var layers = new List<SKBitmap> { Filled(4, 3, SKColors.Red), Filled(2, 2, SKColors.Lime), Filled(1, 1, SKColors.Blue) };

            using (var image = new ImageLayerClass().MergeImages(layers))
            using (var merged = SKBitmap.FromImage(image))
            {
                Assert.Equal(4, merged.Width);
                Assert.Equal(3, merged.Height);
                // (0,0) lies under all three layers and shows blue, the last one; (1,1) lies
                // outside the 1 by 1 layer, so lime shows; (3,2) lies only under the background,
                // so red shows.
                Assert.Equal(SKColors.Blue, merged.GetPixel(0, 0));
                Assert.Equal(SKColors.Lime, merged.GetPixel(1, 1));
                Assert.Equal(SKColors.Red, merged.GetPixel(3, 2));
            }
        }

        [Fact]
        public void ALandingAppsPreviewTakesItsOwnLayersFromItsOwnAssembly()
        {
            Shared_App.reset();
            Shared_App.setDesigner("GARMENIX_Designer_Land");
            Shared_App.setCallingAssembly(typeof(RuleTests).Assembly);
            Shared_App.setAcademy("USNA");
            Shared_App.Add_User_Selections("Metal", "Shared_GARMENIX_Designer.Thumbnails.USNA.Metal.Combat");

            using (var image = new ImageLayerClass().CompositeImages())
            {
                // A positive width shows that the preview produced an image.
                Assert.True(image.Width > 0);
            }
        }

        /// <summary>
        /// Erase fills every pixel with one color, so a sampled pixel shows which layer covers it.
        /// </summary>
        static SKBitmap Filled(int width, int height, SKColor color)
        {
            var bitmap = new SKBitmap(width, height);
            bitmap.Erase(color);
            return bitmap;
        }
    }
}
