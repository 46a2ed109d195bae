/*
 * Last stone page in its flow: it shows Preview but not Next. Tapping a row records two image
 * layers, a fixed white-gold tubeset and a stone named after the tapped row, plus one summary
 * line.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Shared_GARMENIX_Designer
{
    public class TubesetStonePage : BasePage
    {
        public TubesetStonePage() : base(null)
        {
        }

        public override PageType PageType => PageType.TubesetStone;
        public override string TitleText => "Tubeset Stone";
        public override bool HasPreviewButton => true;
        public override bool HasNextButton => false;

        protected override async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // There is no IsItemSelected guard, so each tap calls Add_User_Selections again under
            // the same keys with the newly tapped stone.
            if (e.Item == null)
                return;

            Models.ListViewClass tapped = e.Item as Models.ListViewClass;
            selectedOption = tapped.item;

            Shared_App.Add_User_Selections("TubesetMetal", "BaseStoneTops.Smooth.Tubeset.WhiteGoldTubeset");
            // A row with item "Ruby" gives "BaseStoneTops.Smooth.Tubeset.TubesetStones.Ruby",
            // which ImageLayerClass would load as
            // "Shared_GARMENIX_Designer.BaseStoneTops.Smooth.Tubeset.TubesetStones.Ruby.png".
            Shared_App.Add_User_Selections("TubesetStone", "BaseStoneTops.Smooth.Tubeset.TubesetStones." + selectedOption);
            Shared_App.Add_to_summary_list("TubesetStone", "Tubeset Stone: " + selectedOption);
        }

    }
}
