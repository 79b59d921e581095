/*
 * A Page version of the bracket editor that works on the same SDK and Database singletons. Clicks
 * on the bracket and exposure lists record the selection on the Database, and a bracket click also
 * loads its exposures. Unlike the editor control, an exposure click only records the selection,
 * with no details panel, and Back clears the SDK editor flag at once, without animation. The
 * remove buttons and the two Loaded handlers have empty bodies.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace FocusBracketer
{
    /// <summary>
    /// Interaction logic for CustomBracketPanel.xaml
    /// </summary>
    public partial class CustomBracketPanel : Page
    {

        private Grid canvas;
        /// <summary>
        /// Only stored here, for code outside this page to set and read.
        /// </summary>
        public Grid Canvas
        {
            get { return canvas; }
            set { this.canvas = value; }
        }

        private Frame editor;
        public Frame Editor
        {
            get { return editor; }
            set { this.editor = value; }
        }

        public CustomBracketPanel()
        {
            InitializeComponent();
            DataContext = sdk;
            this.listBrackets.ItemsSource = database.CustomBrackets;
            // The page button binds against the page itself, so it can reach Canvas and Editor,
            // while the rest of the page binds against the SDK.
            Page_Button.DataContext = this;
        }

        private void Add_Bracket_Button_Click(object sender, RoutedEventArgs e)
        {
            database.CreateNewBracket();
        }

        private void Add_Exposure_Button_Click(object sender, RoutedEventArgs e)
        {
            database.CreateNewExposure();
        }

        private void Remove_Bracket_Button_Click(object sender, RoutedEventArgs e)
        {

        }

        private void Remove_Exposure_Button_Click(object sender, RoutedEventArgs e)
        {

        }

        private void Back_Button_Click(object sender, RoutedEventArgs e)
        {
            // Clears the flag straight away, without the slide-out used by the editor control.
            sdk.IsCustomBracketEditor = false;
        }

        SDK sdk = SDK.Instance;
        Database database = Database.Instance;

        private void ListView_Click(object sender, MouseButtonEventArgs e)
        {
            if (((ListView)sender).SelectedItem as CustomBracket != null)
            {
                database.SelectedCustomBracket = ((ListView)sender).SelectedItem as CustomBracket;
                // Reloaded on every click because the exposure list depends on which bracket is
                // selected.
                this.listExposures.ItemsSource = database.SelectedCustomBracketExposures;
            }
            else
            {
                database.SelectedCustomBracket = null;
            }
        }

        private void ExposureListView_Click(object sender, MouseButtonEventArgs e)
        {
            if (((ListView)sender).SelectedItem as Exposure != null)
            {
                database.SelectedExposure = ((ListView)sender).SelectedItem as Exposure;
            } else
            {
                database.SelectedExposure = null;
            }
        }

        private void CustomBracket_Edit_Button_Click(object sender, RoutedEventArgs e)
        {
            sdk.IsEditingCustomBracket = !sdk.IsEditingCustomBracket;
        }

        private void ExposureDetailsPanel_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }

}
