/*
 * Drives a tap-through picker where each page shows a list and either routes to the next page or
 * records the tapped item. BasePage builds every page: its constructor loads the list from
 * DataModel.GetDataSource using the subclass's PageType and an optional extra string, then hides
 * buttons according to the subclass's flags. Router pages push the next page based on the tapped
 * text, while leaf pages write the choice into Shared_App's selection map and summary list under a
 * fixed key, replacing any earlier value. Pages that start a branch write null under downstream
 * keys so stale choices drop out. The Preview, Next and Tubeset buttons need a stored choice, and
 * IsItemSelected acts as a re-entry lock that is cleared whenever a page appears.
 */
using System;
using Shared_GARMENIX_Designer.Models;
using Xamarin.Forms;

namespace Shared_GARMENIX_Designer
{
    /// <summary>
    /// Leaf page for genuine base stones. It keeps its choice in its own field instead of the
    /// inherited selectedOption, which is why it overrides CanNavigate to gate the Preview button.
    /// </summary>
    public class BaseGenuineStonePage : BasePage
    {
        /// <summary>
        /// Null until the first non-null tap. A later tap overwrites it, and Shared_App gets the
        /// new value under the same BaseStone key, so only the last pick counts.
        /// </summary>
        private string baseGenuineStone;

        public BaseGenuineStonePage() : base()
        {
        }

        public override PageType PageType => PageType.BaseGenuineStone;

        public override string TitleText => "Genuine Base Stone";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => false;

        /// <summary>
        /// Key strings are built by appending the tapped text: an item reading X stores
        /// BaseStoneTops.Genuine.X and the summary line "Base Stone: Genuine X".
        /// </summary>
        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            // Items must be ListViewClass, because the as cast yields null for anything else and
            // reading item from null throws.
            ListViewClass selectedListItem = e.Item as ListViewClass;
            baseGenuineStone = selectedListItem.item;
            Shared_App.Add_User_Selections("BaseStone", "BaseStoneTops.Genuine." + baseGenuineStone);
            Shared_App.Add_to_summary_list("BaseStone", "Base Stone: Genuine " + baseGenuineStone);
        }

        /// <summary>
        /// True once any item was tapped on this page instance, which lets Preview open.
        /// </summary>
        protected override bool CanNavigate()
        {
            return baseGenuineStone != null;
        }
    }

    /// <summary>
    /// Same flow as the genuine page, but with the BaseStoneTops.IndiaCut prefix and a separate
    /// field checked by its own CanNavigate.
    /// </summary>
    public class BaseIndianCutStonePage : BasePage
    {
        private string indianCutStone;

        public BaseIndianCutStonePage() : base()
        {
        }

        public override PageType PageType => PageType.BaseIndianCutStone;

        public override string TitleText => "India Cut Stone";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            indianCutStone = selectedListItem.item;
            Shared_App.Add_User_Selections("BaseStone", "BaseStoneTops.IndiaCut." + indianCutStone);
            Shared_App.Add_to_summary_list("BaseStone", "Base Stone: India Cut " + indianCutStone);
        }

        protected override bool CanNavigate()
        {
            return indianCutStone != null;
        }
    }

    public abstract partial class BasePage : ContentPage
    {
        /// <summary>
        /// The constructor passes this to DataModel.GetDataSource, so it decides which list the
        /// page shows. The overrides return constants, which matters because the base constructor
        /// reads them before any subclass constructor body has run.
        /// </summary>
        public abstract PageType PageType { get; }

        public abstract string TitleText { get; }

        /// <summary>
        /// When false, the whole bottom bar is hidden and the background turns white, so Next and
        /// Tubeset become unreachable as well.
        /// </summary>
        public abstract bool HasPreviewButton { get; }

        public abstract bool HasNextButton { get; }

        /// <summary>
        /// The smooth standard base stone page turns this on. When it is off, the Tubeset button
        /// and the spacer before it collapse to zero width.
        /// </summary>
        public virtual bool HasTubesetButton => false;

        /// <summary>
        /// Re-entry lock shared by taps and button handlers. It is set before a push or alert
        /// starts and cleared after a failed check or when the page appears again, so a double tap
        /// during a push opens just one page.
        /// </summary>
        protected bool IsItemSelected;
        /// <summary>
        /// Holds the current pick for most leaf pages, so both the default CanNavigate and the
        /// Tubeset check read it. It stays null until a tap, and it survives back navigation
        /// because the page instance is kept.
        /// </summary>
        protected string selectedOption;

        /// <summary>
        /// extra goes to DataModel.GetDataSource together with PageType, so one page type can show
        /// different lists, for example for the Smooth or Facet Cut kind chosen earlier.
        /// </summary>
        public BasePage(string extra = null) : base()
        {
            // Must run first, because the grid, list and columns named below come from the markup
            // it loads.
            InitializeComponent();

            ListView.ItemsSource = DataModel.GetDataSource(PageType, extra);

            // With zero spacing, collapsed columns leave no gap between the buttons that remain.
            BottomButtonsGridView.ColumnSpacing = 0;

            // The Next button and its spacer are collapsed together, so the remaining buttons take
            // the freed space.
            if (!HasNextButton)
            {
                PreviewNextSpaceColumn.Width = new GridLength(0, GridUnitType.Absolute);
                NextButtonColumn.Width = new GridLength(0, GridUnitType.Absolute);
            }

            if (!HasTubesetButton)
            {
                NextTubesetSpaceColumn.Width = new GridLength(0, GridUnitType.Absolute);
                TubesetButtonColumn.Width = new GridLength(0, GridUnitType.Absolute);
            }

            // Hiding the grid removes every bottom button at once, whatever the column widths
            // above.
            BottomButtonsGridView.IsVisible = HasPreviewButton;

            if (!HasPreviewButton)
            {
                this.BackgroundColor = Color.FromHex("FFFFFF");
            }

            Title = TitleText;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clearing the lock on every appearance includes returning from a page this one
            // pushed. Without it, a page left through Next or Preview would ignore every later
            // tap.
            IsItemSelected = false;
        }

        /// <summary>
        /// Empty default. Subclasses either record a choice in Shared_App or push the next page.
        /// </summary>
        protected virtual async void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            
        }

        /// <summary>
        /// Calls NavigateNext without awaiting it, since NavigateNext is async void. After success
        /// the lock stays set until OnAppearing; after a failed check it is released once the alert
        /// is closed.
        /// </summary>
        protected virtual async void NextButtonTapped(object sender, EventArgs e)
        {
            if (IsItemSelected)
                return;
            IsItemSelected = true;
            if (CanNavigate())
            {
                NavigateNext();
            }
            else
            {
                await DisplayAlert("Error", "Please select your " + TitleText + " before proceeding to next page.", "OK");
                IsItemSelected = false;
            }
        }

        /// <summary>
        /// Opens the shared PreviewPage once CanNavigate passes. Otherwise it shows a message and
        /// unlocks so the user can pick and try again.
        /// </summary>
        protected virtual async void PreviewButtonTapped(object sender, EventArgs e)
        {
            if (IsItemSelected)
                return;
            IsItemSelected = true;
            if (CanNavigate())
            {
                await Navigation.PushAsync(new PreviewPage());
            }
            else
            {
                await DisplayAlert("Message", "Please select your " + TitleText, "OK");
                IsItemSelected = false;
            }
        }

        /// <summary>
        /// Checks selectedOption directly rather than CanNavigate, so it works for pages that store
        /// their pick in that field, such as the smooth standard page.
        /// </summary>
        protected async void TubesetButtonTapped(object sender, EventArgs e)
        {
            if (IsItemSelected)
                return;
            IsItemSelected = true;
            if (selectedOption == null)
            {
                await DisplayAlert("Error", "Please select a base stone before proceeding to Tubeset.", "OK");
                IsItemSelected = false;
                return;
            }
            await Navigation.PushAsync(new TubesetStonePage());
        }

        /// <summary>
        /// Default check for pages that store their pick in selectedOption. Pages that use their
        /// own field override it.
        /// </summary>
        protected virtual bool CanNavigate()
        {
            return selectedOption != null;
        }

        /// <summary>
        /// Empty default. On a page that doesn't override this, Next passes the check and sets the
        /// lock but goes nowhere until the page appears again.
        /// </summary>
        protected virtual async void NavigateNext()
        {

        }
    }

    /// <summary>
    /// Leaf page for faceted standard stones. It stores into selectedOption, so the default
    /// CanNavigate applies.
    /// </summary>
    public class BasePremiumStandardCutStonePage : BasePage
    {
        public BasePremiumStandardCutStonePage() : base()
        {
        }

        public override PageType PageType => PageType.BasePremiumStandardCutStone;

        public override string TitleText => "Faceted Standard Base Stone";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            // An item X stores BaseStoneTops.PremiumCut.Standard.X with the summary text "Base
            // Stone: Facet Cut X". Both go under BaseStone and replace the earlier base stone.
            Shared_App.Add_User_Selections("BaseStone", "BaseStoneTops.PremiumCut.Standard." + selectedOption);
            Shared_App.Add_to_summary_list("BaseStone", "Base Stone: Facet Cut " + selectedOption);
        }
    }

    /// <summary>
    /// Faceted sunburst leaf page, the counterpart of the standard page, using the
    /// PremiumCut.Sunburst prefix.
    /// </summary>
    public class BasePremiumSunburstCutStonePage : BasePage
    {
        public override PageType PageType => PageType.BasePremiumSunburstCutStone;

        public override string TitleText => "Faceted Sunburst Base Stone";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            Shared_App.Add_User_Selections("BaseStone", "BaseStoneTops.PremiumCut.Sunburst." + selectedOption);
            Shared_App.Add_to_summary_list("BaseStone", "Base Stone: Sunburst Facet Cut " + selectedOption);
        }

        public BasePremiumSunburstCutStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Smooth standard leaf page. It shows the Tubeset button, which pushes TubesetStonePage once
    /// selectedOption is set.
    /// </summary>
    public class BaseSmoothStandardStonePage : BasePage
    {
        public override PageType PageType => PageType.BaseSmoothStandartStone;

        public override string TitleText => "Smooth Standard Base Stone";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => false;

        public override bool HasTubesetButton => true;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            Shared_App.Add_User_Selections("BaseStone", "BaseStoneTops.Smooth.Standard." + selectedOption);
            // A new base stone drops any earlier tube set choice by writing null under both tube
            // set keys, in the selection map here and in the summary below.
            Shared_App.Add_User_Selections("TubesetMetal", null);
            Shared_App.Add_User_Selections("TubesetStone", null);
            Shared_App.Add_to_summary_list("BaseStone", "Base Stone: Standard Smooth " + selectedOption);
            Shared_App.Add_to_summary_list("TubesetMetal", null);
            Shared_App.Add_to_summary_list("TubesetStone", null);
        }

        public BaseSmoothStandardStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Smooth sunburst leaf page. Like the standard smooth page it clears the tube set keys on each
    /// pick, but it shows no Tubeset button.
    /// </summary>
    public class BaseSmoothSunburstStonePage : BasePage
    {
        public override PageType PageType => PageType.BaseSmoothSunburstStone;

        public override string TitleText => "Smooth Sunburst Base Stone";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            Shared_App.Add_User_Selections("BaseStone", "BaseStoneTops.Smooth.Sunburst." + selectedOption);
            Shared_App.Add_User_Selections("TubesetMetal", null);
            Shared_App.Add_User_Selections("TubesetStone", null);
            Shared_App.Add_to_summary_list("BaseStone", "Base Stone: Sunburst Smooth " + selectedOption);
            Shared_App.Add_to_summary_list("TubesetMetal", null);
            Shared_App.Add_to_summary_list("TubesetStone", null);
        }

        public BaseSmoothSunburstStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Style router that sends the user to a standard or sunburst leaf page for the stone kind
    /// passed in.
    /// </summary>
    public class BaseStandardAndSunburstStonePage : BasePage
    {
        /// <summary>
        /// Holds the kind picked on BaseStonePage, Smooth or Facet Cut, and is compared below to
        /// choose the leaf page.
        /// </summary>
        string baseStoneType;
        /// <summary>
        /// extra is also handed to the base constructor, so the style list itself can depend on the
        /// kind.
        /// </summary>
        public BaseStandardAndSunburstStonePage(string extra) : base(extra)
        {
            baseStoneType = extra;
        }

        public override PageType PageType => PageType.BaseStandardAndSunburstStone;

        public override string TitleText => "Stone Style";

        public override bool HasPreviewButton => false;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            string selected = selectedListItem.item;
            
            // There are four routes: Standard with Facet Cut opens the faceted standard page and
            // Standard with Smooth opens the smooth standard page, and Sunburst works the same
            // way. Any other item or kind pushes nothing.
            if (selected == "Standard")
            {
                if (baseStoneType == "Facet Cut")
                {
                    await Navigation.PushAsync(new BasePremiumStandardCutStonePage());
                }
                else if (baseStoneType == "Smooth")
                {
                    await Navigation.PushAsync(new BaseSmoothStandardStonePage());
                }
            }
            else if (selected == "Sunburst")
            {
                if (baseStoneType == "Facet Cut")
                {
                    await Navigation.PushAsync(new BasePremiumSunburstCutStonePage());
                }
                else if (baseStoneType == "Smooth")
                {
                    await Navigation.PushAsync(new BaseSmoothSunburstStonePage());
                }
            }
        }
    }

    /// <summary>
    /// Entry page of the base stone branch. It resets earlier picks and routes by stone kind.
    /// </summary>
    public class BaseStonePage : BasePage
    {
        public BaseStonePage(string extra = null) : base(extra)
        {
        }

        public override PageType PageType => PageType.BaseStone;

        public override string TitleText => "Base Stone";

        public override bool HasPreviewButton => false;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // The lock stops a quick second tap from pushing two pages. OnAppearing releases it
            // when the user comes back.
            if (e.Item == null || IsItemSelected)
                return;
            IsItemSelected = true;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            string selectedOption = selectedListItem.item;
            // Starting a new base stone path clears the base stone and tube set entries before
            // routing, so the summary never mixes an old pick with the new path.
            Shared_App.Add_User_Selections("BaseStone", null);
            Shared_App.Add_User_Selections("TubesetMetal", null);
            Shared_App.Add_User_Selections("TubesetStone", null);
            Shared_App.Add_to_summary_list("BaseStone", null);
            Shared_App.Add_to_summary_list("TubesetMetal", null);
            Shared_App.Add_to_summary_list("TubesetStone", null);

            // Smooth and Facet Cut share the style page and pass the kind along, while Genuine and
            // India Cut go straight to their leaf pages.
            if (selectedOption == "Genuine")
            {
                await Navigation.PushAsync(new BaseGenuineStonePage());
            }
            else if (selectedOption == "Smooth" || selectedOption == "Facet Cut")
            {
                await Navigation.PushAsync(new BaseStandardAndSunburstStonePage(selectedOption));
            }
            else if (selectedOption == "India Cut")
            {
                await Navigation.PushAsync(new BaseIndianCutStonePage());
            }
        }
    }

    /// <summary>
    /// Leaf page that writes under ClusterStones. It is reached from both the goldstone option page
    /// and the base stone cluster option page.
    /// </summary>
    public class ClusterAlternatingStonePage : BasePage
    {
        public override PageType PageType => PageType.ClusterAlernatingStone;

        public override string TitleText => "Cluster Alternating Stones";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            Shared_App.Add_User_Selections("ClusterStones", "ClusterTops.Alternating." + selectedOption);
            Shared_App.Add_to_summary_list("ClusterStones", "Cluster Stones: Alternating " + selectedOption);
        }

        public ClusterAlternatingStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Router for base stone clusters. It records nothing in Shared_App and only pushes the genuine
    /// or faceted page.
    /// </summary>
    public class ClusterBaseStonePage : BasePage
    {
        public override PageType PageType => PageType.ClusterBaseStone;

        public override string TitleText => "Cluster Base Stone";

        public override bool HasPreviewButton => false;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            if (selectedOption == "Genuine")
            {
                await Navigation.PushAsync(new ClusterGenuineBaseStonePage());
            }
            else if (selectedOption == "Facet Cut")
            {
                await Navigation.PushAsync(new ClusterPremiumBaseStonePage());
            }
        }

        public ClusterBaseStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Shows both Next and Preview. Next moves on to the cluster stone option page once a base
    /// stone is stored.
    /// </summary>
    public class ClusterGenuineBaseStonePage : BasePage
    {
        public override PageType PageType => PageType.ClusterGenuineBaseStone;

        public override string TitleText => "Cluster Genuine Stone";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => true;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            // Uses the ClusterBaseStone key, although its summary wording matches the "Base Stone:
            // Genuine" text that BaseGenuineStonePage writes under BaseStone.
            Shared_App.Add_User_Selections("ClusterBaseStone", "ClusterTops.StoneCluster.Genuine." + selectedOption);
            Shared_App.Add_to_summary_list("ClusterBaseStone", "Base Stone: Genuine " + selectedOption);
        }

        protected async override void NavigateNext()
        {
            await Navigation.PushAsync(new ClusterStoneOptionPage());
        }

        public ClusterGenuineBaseStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Top-stone page for a genuine goldstone cluster. Next leads to the goldstone option page.
    /// </summary>
    public class ClusterGoldGenuineStonePage : BasePage
    {
        /// <summary>
        /// extra feeds the data source. ClusterGoldStonePage passes Shared_App.getAcademy() here.
        /// </summary>
        public ClusterGoldGenuineStonePage(string extra = null) : base(extra)
        {
        }

        public override PageType PageType => PageType.ClusterGoldGenuineStone;

        public override string TitleText => "Genuine Goldstone Cluster";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => true;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            // Diamond is handled separately: its selection entry is set to null while the summary
            // still lists it, so the summary shows Diamond with no selection key behind it.
            if (selectedOption != "Diamond")
            {
                Shared_App.Add_User_Selections("ClusterBaseStone", "ClusterTops.GoldstoneCluster.Genuine." + selectedOption);
                Shared_App.Add_to_summary_list("ClusterBaseStone", "Cluster Top Stone: Genuine " + selectedOption);
            }
            else
            {
                Shared_App.Add_User_Selections("ClusterBaseStone", null);
                Shared_App.Add_to_summary_list("ClusterBaseStone", "Cluster Top Stone: Diamond");
            }
        }

        protected async override void NavigateNext()
        {
            await Navigation.PushAsync(new ClusterGoldStoneOptionPage());
        }
    }

    /// <summary>
    /// Top-stone page for a faceted goldstone cluster. Next leads to the goldstone option page.
    /// </summary>
    public class ClusterGoldPremiumStonePage : BasePage
    {
        public override PageType PageType => PageType.ClusterGoldPremiumStone;

        public override string TitleText => "Faceted Goldstone Cluster";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => true;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            // Cubic Zirconia and White Spinel store null under ClusterBaseStone but still get a
            // summary line. Any other item X stores ClusterTops.GoldstoneCluster.Premium.X.
            if (selectedOption != "Cubic Zirconia" && selectedOption != "White Spinel")
            {
                Shared_App.Add_User_Selections("ClusterBaseStone", "ClusterTops.GoldstoneCluster.Premium." + selectedOption);
                Shared_App.Add_to_summary_list("ClusterBaseStone", "Cluster Top Stone: Synthetic " + selectedOption);
            }
            else
            {
                Shared_App.Add_User_Selections("ClusterBaseStone", null);
                Shared_App.Add_to_summary_list("ClusterBaseStone", "Cluster Top Stone: Synthetic " + selectedOption);
            }
        }

        protected async override void NavigateNext()
        {
            await Navigation.PushAsync(new ClusterGoldStoneOptionPage());
        }

        public ClusterGoldPremiumStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Router after a goldstone top stone. Its two choices push the same pages as
    /// ClusterStoneOptionPage.
    /// </summary>
    public class ClusterGoldStoneOptionPage : BasePage
    {
        public override PageType PageType => PageType.ClusterGoldStoneOption;

        public override string TitleText => "Cluster Goldstone Option";

        public override bool HasPreviewButton => false;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            if (selectedOption == "Alternating")
            {
                await Navigation.PushAsync(new ClusterAlternatingStonePage());
            }
            else if (selectedOption == "Same Color")
            {
                await Navigation.PushAsync(new ClusterSameColorStonePage());
            }
        }

        public ClusterGoldStoneOptionPage() : base()
        {
        }
    }

    /// <summary>
    /// Router for the goldstone cluster's top stone kind.
    /// </summary>
    public class ClusterGoldStonePage : BasePage
    {
        public override PageType PageType => PageType.ClusterGoldStone;

        public override string TitleText => "Cluster Gold Stone";

        public override bool HasPreviewButton => false;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            if (selectedOption == "Genuine")
            {
                // Genuine passes Shared_App.getAcademy() as the extra argument, so the genuine
                // list can vary with it. Facet Cut passes no extra.
                await Navigation.PushAsync(new ClusterGoldGenuineStonePage(Shared_App.getAcademy()));
            }
            else if (selectedOption == "Facet Cut")
            {
                await Navigation.PushAsync(new ClusterGoldPremiumStonePage());
            }
        }

        public ClusterGoldStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Faceted base stone for a base stone cluster. Its summary says Synthetic, and Next leads to
    /// the cluster stone option page.
    /// </summary>
    public class ClusterPremiumBaseStonePage : BasePage
    {
        public override PageType PageType => PageType.ClusterPremiumBaseStone;

        public override string TitleText => "Faceted Base Stone Cluster";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => true;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            // An item X stores ClusterTops.StoneCluster.Premium.X and the summary line "Base
            // Stone: Synthetic X".
            Shared_App.Add_User_Selections("ClusterBaseStone", "ClusterTops.StoneCluster.Premium." + selectedOption);
            Shared_App.Add_to_summary_list("ClusterBaseStone", "Base Stone: Synthetic " + selectedOption);
        }

        protected async override void NavigateNext()
        {
            await Navigation.PushAsync(new ClusterStoneOptionPage());
        }

        public ClusterPremiumBaseStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Leaf page for same-color cluster stones. It writes under ClusterStones, the same key the
    /// alternating page uses, so the last pick wins.
    /// </summary>
    public class ClusterSameColorStonePage : BasePage
    {
        public override PageType PageType => PageType.ClusterSameColorStone;

        public override string TitleText => "Cluster Same Color Stone";

        public override bool HasPreviewButton => true;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            Shared_App.Add_User_Selections("ClusterStones", "ClusterTops.SameColor." + selectedOption);
            Shared_App.Add_to_summary_list("ClusterStones", "Cluster Stones: Same Color " + selectedOption);
        }

        public ClusterSameColorStonePage() : base()
        {
        }
    }

    /// <summary>
    /// Router reached after a base stone cluster's base stone. It offers the alternating and
    /// same-color leaf pages.
    /// </summary>
    public class ClusterStoneOptionPage : BasePage
    {
        public override PageType PageType => PageType.ClusterStoneOption;

        public override string TitleText => "Cluster Stone Options";

        public override bool HasPreviewButton => false;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
                return;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            selectedOption = selectedListItem.item;
            if (selectedOption == "Alternating")
            {
                await Navigation.PushAsync(new ClusterAlternatingStonePage());
            }
            else if (selectedOption == "Same Color")
            {
                await Navigation.PushAsync(new ClusterSameColorStonePage());
            }
        }

        public ClusterStoneOptionPage() : base()
        {
        }
    }

    /// <summary>
    /// Entry page of the cluster branch. It records the top metal and routes to the goldstone or
    /// base stone cluster pages.
    /// </summary>
    public class ClusterTopPage : BasePage
    {
        public override PageType PageType => PageType.ClusterTop;

        public override string TitleText => "Cluster Top";

        public override bool HasPreviewButton => false;

        public override bool HasNextButton => false;

        protected async override void ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // Same lock as BaseStonePage, so a double tap cannot push two pages or write twice.
            if (IsItemSelected || e.Item == null)
                return;
            IsItemSelected = true;
            ListViewClass selectedListItem = e.Item as ListViewClass;
            string selected = selectedListItem.item;
            if (selected == "Goldstone Cluster")
            {
                // Both cluster kinds store the same ClusterTop value. The kind is told apart only
                // in the summary, under ClusterType, a key the selection map here does not use.
                Shared_App.Add_User_Selections("ClusterTop", "ClusterTops.GoldstoneCluster.Metal.WhiteGold");
                // Only the Goldstone branch clears earlier base stone and cluster stone picks; the
                // base stone cluster branch leaves them in place until new picks overwrite them.
                Shared_App.Add_User_Selections("ClusterBaseStone", null);
                Shared_App.Add_User_Selections("ClusterStones", null);
                Shared_App.Add_to_summary_list("ClusterType", "Cluster Type: Goldstone Cluster");
                Shared_App.Add_to_summary_list("ClusterBaseStone", null);
                Shared_App.Add_to_summary_list("ClusterStones", null);
                await Navigation.PushAsync(new ClusterGoldStonePage());
            }
            else if (selected == "Base Stone Cluster")
            {
                Shared_App.Add_User_Selections("ClusterTop", "ClusterTops.GoldstoneCluster.Metal.WhiteGold");
                Shared_App.Add_to_summary_list("ClusterType", "Cluster Type: Base Stone Cluster");
                await Navigation.PushAsync(new ClusterBaseStonePage());
            }
        }

        public ClusterTopPage() : base()
        {
        }
    }
}
