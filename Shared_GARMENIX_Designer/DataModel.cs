using System.Collections.Generic;
using System.Linq;
using Shared_GARMENIX_Designer.Models;

namespace Shared_GARMENIX_Designer
{
    /// <summary>
    /// The rows each designer page lists, the accessories of each academy and the academies' full
    /// names. A row's text is what the page shows and routes on, and it ends the image key of a
    /// pick, so every row that leads to a layer needs its embedded image.
    /// </summary>
    public static class DataModel
    {
        static readonly string[] Finishes = { "Satin", "Polished" };
        static readonly string[] GenuineStones = { "Amethyst", "Garnet", "Sapphire" };
        static readonly string[] SyntheticStones = { "Blue Spinel", "Ruby" };
        static readonly string[] Accessories = { "Cufflinks", "Pendant" };

        public static List<ListViewClass> GetDataSource(PageType pageType, string extra)
        {
            return Rows(pageType, extra).Select(row => new ListViewClass { item = row }).ToList();
        }

        static IEnumerable<string> Rows(PageType pageType, string extra)
        {
            switch (pageType)
            {
                case PageType.DesignerOption:
                    return new[] { "Ring Designer", "Accessories" };
                case PageType.Metal:
                    return new[] { Metal.YellowGold, Metal.WhiteGold, Metal.RoseGold, Metal.GreenGold, Metal.Lustrium, Metal.Combat };
                case PageType.MetalFinish:
                    return Finishes;
                case PageType.DividerOption:
                    // Extra is the metal: Lustrium and Combat take only the stock dividers.
                    if (extra == Metal.Lustrium || extra == Metal.Combat)
                    {
                        return new[] { "Stock Dividers" };
                    }
                    return new[] { "Stock Dividers", "Stone Dividers" };
                case PageType.DividerStoneOption:
                case PageType.GoldTopStone:
                    return new[] { "Genuine", "Synthetic" };
                case PageType.TopOption:
                    return new[] { "Gold", "Base Stone", "Cluster", "Pave" };
                case PageType.GoldTop:
                    return new[] { "Bright", "Eclipse", "Laurel", "Rosette", "Star", "SELNEBEX Spider", "Plain" };
                case PageType.GoldTopGenuineStone:
                case PageType.ClusterGoldGenuineStone:
                    return new[] { "Diamond" }.Concat(GenuineStones);
                case PageType.GoldTopPremiumStone:
                case PageType.ClusterGoldPremiumStone:
                    return new[] { "Cubic Zirconia", "White Spinel" }.Concat(SyntheticStones);
                case PageType.BaseStone:
                    return new[] { "Genuine", "Smooth", "Facet Cut", "India Cut" };
                case PageType.BaseStandardAndSunburstStone:
                    return new[] { "Standard", "Sunburst" };
                case PageType.ClusterTop:
                    return new[] { "Goldstone Cluster", "Base Stone Cluster" };
                case PageType.ClusterGoldStone:
                case PageType.ClusterBaseStone:
                case PageType.PaveTopStone:
                    return new[] { "Genuine", "Facet Cut" };
                case PageType.ClusterGoldStoneOption:
                case PageType.ClusterStoneOption:
                    return new[] { "Alternating", "Same Color" };
                case PageType.DividerGenuineStone:
                case PageType.BaseGenuineStone:
                case PageType.BaseIndianCutStone:
                case PageType.ClusterAlernatingStone:
                case PageType.ClusterSameColorStone:
                case PageType.ClusterGenuineBaseStone:
                case PageType.PaveTopGenuineStone:
                case PageType.TubesetStone:
                    return GenuineStones;
                case PageType.DividerPremiumStone:
                case PageType.BasePremiumStandardCutStone:
                case PageType.BasePremiumSunburstCutStone:
                case PageType.BaseSmoothStandartStone:
                case PageType.BaseSmoothSunburstStone:
                case PageType.ClusterPremiumBaseStone:
                case PageType.PaveTopPremiumStone:
                    return SyntheticStones;
                default:
                    return new string[0];
            }
        }

        /// <summary>
        /// Pairs of an image resource in the app's own assembly (the one MainPage records as the
        /// calling assembly) and its caption.
        /// </summary>
        public static List<(string, string)> GetAccessories(string academy)
        {
            var home = Shared_App.getCallingAssembly().GetName().Name;
            return Accessories.Select(name => (home + ".AppImages.Accessories." + academy + "." + name + ".png", name)).ToList();
        }

        /// <summary>
        /// Academy and AcademyName list each academy under the same member name, so the code's
        /// member names the full name.
        /// </summary>
        public static string GetAcademyName(string code)
        {
            var member = typeof(Academy).GetFields().FirstOrDefault(field => (string)field.GetValue(null) == code);
            return (string)typeof(AcademyName).GetField(member.Name).GetValue(null);
        }
    }
}
