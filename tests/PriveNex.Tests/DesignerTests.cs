/*
 * Walks the ring designer page by page from the app's start and checks both the text each command
 * shows and the static picks in Shared_App: a selection list of resource names and a summary list
 * of lines. Designer and Type are shared with AndroidTests; each test builds on a screen whose
 * page and picks come from every earlier command, so command order is part of each check. Where
 * the tests read them, slot 0 holds the metal, 1 the divider, 2 the divider stone, 3 the gold top
 * and 4 its stone.
 */
using System.Linq;
using Shared_GARMENIX_Designer;
using StandIn;
using Xunit;

namespace PriveNex.Tests
{
    /// <summary>Each designer job, typed into the phone from the app's start.</summary>
    public class DesignerTests
    {
        /// <summary>Starts the app and gets started with the academy: the Options page.</summary>
        public static Screen Designer(string academy = "US Naval Academy")
        {
            // The academy is picked by its shown text before Get Started, and it decides what
            // later pages offer, as VMI's refused Accessories shows.
            var screen = StartTests.Start();
            screen.Do("pick " + academy);
            screen.Do("tap Get Started");
            return screen;
        }

        /// <summary>Types the commands and returns what the last one showed.</summary>
        public static string Type(Screen screen, params string[] commands)
        {
            // ToList runs every command in order; Last alone on a lazy Select over an array may
            // project only the last element and skip the rest. No commands makes Last throw.
            return commands.Select(screen.Do).ToList().Last();
        }

        [Fact]
        public void RingDesignerOpensTheMetalsAndVmiHasNoAccessories()
        {
            Assert.Contains("== Metal ==", Designer().Do("tap Ring Designer"));

            // A second Designer call starts the app again for VMI; after the refusal alert the
            // screen stays on Options.
            var refused = Designer("Virginia Military Institute").Do("tap Accessories");

            Assert.Contains("alert: Not Available: The Accessories for Virginia Military Institute is currently not available. Please check back later. [OK]", refused);
            Assert.Contains("== Options ==", refused);
        }

        [Fact]
        public void AccessoriesShowAnImageAndACaptionForEachAccessory()
        {
            var gallery = Designer().Do("tap Accessories");

            // \d+x\d+ accepts any image size, since only the image-then-caption order for each
            // accessory is checked.
            Assert.Matches(@"== Accessories ==\nimage: \d+x\d+\nlabel: Cufflinks\nimage: \d+x\d+\nlabel: Pendant\n", gallery);
        }

        [Fact]
        public void CombatSkipsTheFinishAndTheOtherMetalsChooseOne()
        {
            var screen = Designer();

            // Combat is the last of six metal rows; Green Gold opens the finish page, while
            // Combat, after going back, goes straight to Gold Top and records no finish in either
            // list.
            Assert.Contains("row: Yellow Gold\nrow: White Gold\nrow: Rose Gold\nrow: Green Gold\nrow: Lustrium\nrow: Combat\n", screen.Do("tap Ring Designer"));
            Assert.Contains("== Metal Finish ==", screen.Do("tap Green Gold"));
            Assert.Contains("== Gold Top ==", Type(screen, "back", "tap Combat"));
            Assert.Equal("Shared_GARMENIX_Designer.Thumbnails.USNA.Metal.Combat", Shared_App.get_selection_list()[0]);
            Assert.Equal("Metal: Combat", Shared_App.get_summary_list()[0]);
        }

        [Fact]
        public void TheStoneDividerFollowsTheMetalChosenAfterIt()
        {
            var screen = Designer();
            Type(screen, "tap Ring Designer", "tap Yellow Gold", "tap Satin", "tap Next", "tap Stone Dividers");

            // Changing the metal from the menu after the stone divider was picked rewrites slot 1:
            // the divider name ending YG (as for Yellow Gold) becomes RG, so the divider follows
            // the current metal.
            Type(screen, "menu Ring Metal", "tap Rose Gold");

            Assert.Equal("Shared_GARMENIX_Designer.Thumbnails.USNA.Dividers.StoneDividerRG", Shared_App.get_selection_list()[1]);
        }

        [Fact]
        public void AFinishIsRecordedBeforeTheDividers()
        {
            var screen = Designer();
            Type(screen, "tap Ring Designer", "tap Rose Gold");

            // Next before a finish gives an Error alert and stays on Metal Finish; the recorded
            // name joins metal and finish with no space, while the summary says "with Polished
            // finish".
            var refused = screen.Do("tap Next");
            var dividers = Type(screen, "tap Polished", "tap Next");

            Assert.Contains("alert: Error: Please select your Metal Finish before proceeding to next page. [OK]\n== Metal Finish ==", refused);
            Assert.Contains("== Dividers ==\nrow: Stock Dividers\nrow: Stone Dividers\n", dividers);
            Assert.Equal("Shared_GARMENIX_Designer.Thumbnails.USNA.Metal.Rose GoldPolished", Shared_App.get_selection_list()[0]);
            Assert.Equal("Metal: Rose Gold with Polished finish", Shared_App.get_summary_list()[0]);
        }

        [Fact]
        public void StoneDividersTakeAStoneAndGoOnToTheTopTypes()
        {
            var screen = Designer();
            Type(screen, "tap Ring Designer", "tap Yellow Gold", "tap Satin", "tap Next", "tap Stone Dividers", "tap Synthetic");

            // Synthetic opens a stone choice that must be filled before Next; the stone's name
            // goes into slot 2 and its kind into the summary.
            var refused = screen.Do("tap Next");
            var tops = Type(screen, "tap Ruby", "tap Next");

            Assert.Contains("alert: Error: Please select your Divider Synthetic Stone before proceeding to next page. [OK]", refused);
            Assert.Contains("== Ring Top Types ==\nrow: Gold\nrow: Base Stone\nrow: Cluster\nrow: Pave\n", tops);
            Assert.Equal(new[] { "Shared_GARMENIX_Designer.Thumbnails.USNA.Metal.Yellow GoldSatin", "Shared_GARMENIX_Designer.Thumbnails.USNA.Dividers.StoneDividerYG", "Dividers.Premium.Ruby" }, Shared_App.get_selection_list());
            Assert.Equal(new[] { "Metal: Yellow Gold with Satin finish", "Dividers: Stone Dividers", "Divider Stone: Synthetic Ruby" }, Shared_App.get_summary_list());
        }

        [Fact]
        public void LustriumTakesOnlyTheStockDividers()
        {
            var screen = Designer();

            var dividers = Type(screen, "tap Ring Designer", "tap Lustrium", "tap Satin", "tap Next");
            var tops = screen.Do("tap Stock Dividers");

            // Appending "== " makes the match prove Stock Dividers is the page's last row, so no
            // Stone Dividers row is offered for Lustrium.
            Assert.Contains("== Dividers ==\nrow: Stock Dividers\n== ", dividers + "== ");
            Assert.Contains("== Ring Top Types ==", tops);
            // The whole list is compared: stock dividers leave slots 1 and 2 null, and no slot
            // past 2 exists yet.
            Assert.Equal(new string[] { "Shared_GARMENIX_Designer.Thumbnails.USNA.Metal.LustriumSatin", null, null }, Shared_App.get_selection_list());
        }

        [Fact]
        public void AStarGoldTopWithADiamondIsPreviewedWithItsSummary()
        {
            var screen = Designer();
            Type(screen, "tap Ring Designer", "tap Yellow Gold", "tap Satin", "tap Next", "tap Stone Dividers", "tap Genuine", "tap Garnet", "tap Next");

            // Star takes a stone, so Next opens a stone page; summary lines follow the preview
            // image in pick order, and the page offers Save Photo.
            var preview = Type(screen, "tap Gold", "tap Star", "tap Next", "tap Genuine", "tap Diamond", "tap Preview");

            Assert.Matches(@"== Preview ==\nimage: \d+x\d+\nlabel: Metal: Yellow Gold with Satin finish\nDividers: Stone Dividers\nDivider Stone: Genuine Garnet\nGold Top: Star\nGold Top Genuine Stone: Diamond\n", preview);
            Assert.Contains("toolbar: Save Photo", preview);
        }

        [Fact]
        public void GoldTopsWithStonesAskForThemAndTheOthersGoStraightToThePreview()
        {
            var screen = Designer();
            Type(screen, "tap Ring Designer", "tap Combat");

            // Back from Preview returns to Gold Top; slot 4 is read just after Blue Spinel because
            // the later Cubic Zirconia pick leaves slot 4 null while its summary line names it.
            var refused = screen.Do("tap Next");
            var stoneless = Type(screen, "tap Plain", "tap Next");
            var stones = Type(screen, "back", "tap SELNEBEX Spider", "tap Next");
            Type(screen, "tap Synthetic", "tap Blue Spinel");
            var upperStone = Shared_App.get_selection_list()[4];
            screen.Do("tap Cubic Zirconia");

            Assert.Contains("alert: Error: Please select your Gold Top before proceeding to next page. [OK]\n== Gold Top ==", refused);
            Assert.Contains("== Preview ==", stoneless);
            Assert.Contains("== Gold Top Stone ==", stones);
            Assert.Equal("GoldTops.GoldTopUpperStones.Premium.Blue Spinel", upperStone);
            Assert.Equal(new[] { "GoldTops.SELNEBEX SpiderWhite", null }, Shared_App.get_selection_list().GetRange(3, 2));
            Assert.Equal("Gold Top Synthetic Stone: Cubic Zirconia", Shared_App.get_summary_list()[4]);
        }

        [Fact]
        public void BaseStonesReachThePreviewByEachCut()
        {
            var screen = Designer();
            Type(screen, "tap Ring Designer", "tap White Gold", "tap Satin", "tap Next", "tap Stock Dividers");

            // Each path rebuilds the top from menu Ring Tops on the same screen, keeping the metal
            // and stock dividers picked before.
            var genuine = Type(screen, "tap Base Stone", "tap Genuine", "tap Garnet", "tap Preview");
            var tubeset = Type(screen, "menu Ring Tops", "tap Base Stone", "tap Smooth", "tap Standard", "tap Ruby", "tap Tubeset", "tap Sapphire", "tap Preview");
            var sunburst = Type(screen, "menu Ring Tops", "tap Base Stone", "tap Facet Cut", "tap Sunburst", "tap Blue Spinel", "tap Preview");
            var indiaCut = Type(screen, "menu Ring Tops", "tap Base Stone", "tap India Cut", "tap Amethyst", "tap Preview");

            Assert.Contains("Dividers: Stock Dividers\nBase Stone: Genuine Garnet\n", genuine);
            // Smooth asks for a kind, a stone and then a tubeset stone with its own summary line;
            // Facet Cut asks for a cut style, and India Cut goes straight to the stone.
            Assert.Contains("Dividers: Stock Dividers\nBase Stone: Standard Smooth Ruby\nTubeset Stone: Sapphire\n", tubeset);
            Assert.Contains("Dividers: Stock Dividers\nBase Stone: Sunburst Facet Cut Blue Spinel\n", sunburst);
            Assert.Contains("Dividers: Stock Dividers\nBase Stone: India Cut Amethyst\n", indiaCut);
        }

        [Fact]
        public void ClustersReachThePreviewByEachKindAndStoneOption()
        {
            var screen = Designer();
            Type(screen, "tap Ring Designer", "tap Combat");

            // Only Combat is picked before the menu, so the metal line is followed directly by
            // cluster lines; Facet Cut shows as Synthetic, and a genuine Goldstone top stone shows
            // by name alone.
            var goldstone = Type(screen, "menu Ring Tops", "tap Cluster", "tap Goldstone Cluster", "tap Genuine", "tap Diamond", "tap Next", "tap Alternating", "tap Garnet", "tap Preview");
            var synthetic = Type(screen, "menu Ring Tops", "tap Cluster", "tap Goldstone Cluster", "tap Facet Cut", "tap Ruby", "tap Next", "tap Same Color", "tap Amethyst", "tap Preview");
            var genuineBase = Type(screen, "menu Ring Tops", "tap Cluster", "tap Base Stone Cluster", "tap Genuine", "tap Sapphire", "tap Next", "tap Same Color", "tap Garnet", "tap Preview");
            var syntheticBase = Type(screen, "menu Ring Tops", "tap Cluster", "tap Base Stone Cluster", "tap Facet Cut", "tap Blue Spinel", "tap Next", "tap Alternating", "tap Sapphire", "tap Preview");

            Assert.Contains("label: Metal: Combat\nCluster Type: Goldstone Cluster\nCluster Top Stone: Diamond\nCluster Stones: Alternating Garnet\n", goldstone);
            Assert.Contains("label: Metal: Combat\nCluster Type: Goldstone Cluster\nCluster Top Stone: Synthetic Ruby\nCluster Stones: Same Color Amethyst\n", synthetic);
            Assert.Contains("label: Metal: Combat\nCluster Type: Base Stone Cluster\nBase Stone: Genuine Sapphire\nCluster Stones: Same Color Garnet\n", genuineBase);
            Assert.Contains("label: Metal: Combat\nCluster Type: Base Stone Cluster\nBase Stone: Synthetic Blue Spinel\nCluster Stones: Alternating Sapphire\n", syntheticBase);
        }

        [Fact]
        public void PaveTopsReachThePreviewWithEitherStone()
        {
            var screen = Designer();
            // Star is tapped on Gold Top before the menu; the pave name is checked with Contains
            // on the whole list, at whatever slot it sits.
            Type(screen, "tap Ring Designer", "tap Combat", "tap Star");

            var genuine = Type(screen, "menu Ring Tops", "tap Pave", "tap Genuine", "tap Amethyst", "tap Preview");
            var synthetic = Type(screen, "menu Ring Tops", "tap Pave", "tap Facet Cut", "tap Blue Spinel", "tap Preview");

            Assert.Contains("label: Metal: Combat\nPave Top Stone: Genuine Amethyst\n", genuine);
            Assert.Contains("label: Metal: Combat\nPave Top Stone: Synthetic Blue Spinel\n", synthetic);
            Assert.Contains("PaveTops.Pave Top WG", Shared_App.get_selection_list());
        }

        [Fact]
        public void PreviewWaitsForAPickThenShowsThePicture()
        {
            var screen = Designer();
            Type(screen, "tap Ring Designer", "tap Rose Gold");

            // Preview before a finish is refused with a Message alert, not the Error alert that
            // Next gives, and the page stays on Metal Finish.
            var refused = screen.Do("tap Preview");
            var preview = Type(screen, "tap Satin", "tap Preview");

            Assert.Contains("alert: Message: Please select your Metal Finish [OK]\n== Metal Finish ==", refused);
            Assert.Matches(@"== Preview ==\nimage: \d+x\d+\nlabel: Metal: Rose Gold with Satin finish\n", preview);
        }

        [Fact]
        public void SummaryListsThePicksUntilDone()
        {
            var screen = Designer();
            Type(screen, "tap Ring Designer", "tap Combat", "tap Bright");

            // Picks not yet made leave blank lines in the summary label; Done returns to the Gold
            // Top page that Summary was opened from.
            var summary = screen.Do("menu Summary");
            var closed = screen.Do("tap Done");

            Assert.Contains("== Summary ==\nlabel: \nMetal: Combat\n\nGold Top: Bright\n\n\ntoolbar: Done", summary);
            Assert.Contains("== Gold Top ==", closed);
        }

        [Fact]
        public void RingMenuNeedsAMetalRefusesLustriumDividersAndResets()
        {
            var screen = Designer();

            // Menu items that need a metal refuse with a Message alert while none is picked.
            Assert.Contains("alert: Message: Please select Ring Metal before proceeding to Dividers [OK]", screen.Do("menu Dividers"));
            Assert.Contains("alert: Message: Please select Ring Metal before proceeding to Ring Top [OK]", screen.Do("menu Ring Tops"));
            Type(screen, "tap Ring Designer", "tap Lustrium", "tap Polished");
            // Only stone dividers are refused for Lustrium; menu Preview works once a metal and
            // finish are picked.
            Assert.Contains("alert: Message: Lustrium Metal does not take Stone Dividers.", screen.Do("menu Dividers"));
            Assert.Contains("label: Metal: Lustrium with Polished finish", Type(screen, "menu Preview"));

            // Reset clears the picks and lands on Metal, so Ring Tops is refused again and the
            // summary is empty; Done then menu Home returns to the start page.
            var reset = screen.Do("menu Reset");

            Assert.Contains("alert: Success: Reset Successful [OK]\n== Metal ==", reset);
            Assert.Contains("alert: Message: Please select Ring Metal before proceeding to Ring Top [OK]", screen.Do("menu Ring Tops"));
            Assert.Contains("== Summary ==\nlabel: \n\ntoolbar: Done", screen.Do("menu Summary"));
            Assert.Contains("button: Get Started", Type(screen, "tap Done", "menu Home"));
        }
    }
}
