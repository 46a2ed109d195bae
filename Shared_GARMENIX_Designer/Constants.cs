/*
 * Holds the app's fixed values: the PageType enum that identifies each designer page, academy
 * short codes with their display names, and metal names. Academy and AcademyName pair their values
 * by member name, so USNavalAcademy is "USNA" in one and "US Naval Academy" in the other. All
 * members are compile-time constants, so referencing code gets them inlined.
 */
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    /// <summary>
    /// Each page subclass reports one of these values through its PageType override; for example,
    /// TopOptionPage returns TopOption and TubesetStonePage returns TubesetStone.
    /// </summary>
    public enum PageType
    {
        DesignerOption,
        Metal,

        MetalFinish,
        DividerOption,
        DividerStoneOption,
        DividerGenuineStone,
        DividerPremiumStone,
        DividerMixStone,

        TopOption,

        GoldTop,
        GoldTopStone,
        GoldTopGenuineStone,
        GoldTopPremiumStone,

        BaseStone,
        BaseGenuineStone,
        BaseIndianCutStone,
        BaseStandardAndSunburstStone,
        BasePremiumStandardCutStone,
        BasePremiumSunburstCutStone,
        BaseSmoothStandartStone,
        BaseSmoothSunburstStone,

        ClusterTop,
        ClusterGoldStone,
        ClusterBaseStone,
        ClusterGoldPremiumStone,
        ClusterGoldGenuineStone,
        ClusterGoldStoneOption,
        ClusterAlernatingStone,
        ClusterSameColorStone,
        ClusterStoneOption,
        ClusterGenuineBaseStone,
        ClusterPremiumBaseStone,

        PaveTopStone,
        PaveTopGenuineStone,
        PaveTopPremiumStone,
        TubesetStone,
    }
    /// <summary>
    /// Short codes, as opposed to AcademyName's display text; a new academy needs a matching member
    /// in both structs.
    /// </summary>
    public struct Academy
    {
        public const string USNavalAcademy = "USNA";
        public const string USAirForceAcademy = "USAF";
        public const string USCoastGuardAcademy = "USCGA";
        public const string USMerchantMarineAcademy = "USMMA";
        public const string NorwichUniversity = "NU";
        public const string VirginiaMilitaryInstitute = "VMI";
        public const string USMilitaryAcademy = "USMA";
    }
    public struct AcademyName
    {
        public const string USNavalAcademy = "US Naval Academy";
        public const string USAirForceAcademy = "US Air Force Academy";
        public const string USCoastGuardAcademy = "US Coast Guard Academy";
        public const string USMerchantMarineAcademy = "US Merchant Marine Academy";
        public const string NorwichUniversity = "Norwich University";
        public const string VirginiaMilitaryInstitute = "Virginia Military Institute";
        public const string USMilitaryAcademy = "US Military Academy";
    }
    /// <summary>
    /// Display names for metals; they contain spaces, unlike the Academy codes.
    /// </summary>
    public struct Metal
    {
        public const string YellowGold = "Yellow Gold";
        public const string WhiteGold= "White Gold";
        public const string RoseGold = "Rose Gold";
        public const string GreenGold = "Green Gold";
        public const string Lustrium = "Lustrium";
        public const string Combat = "Combat";
    }
}
