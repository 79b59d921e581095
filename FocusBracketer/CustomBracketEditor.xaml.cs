/*
 * Lets the user manage custom brackets and their exposures through the shared Database singleton.
 * Clicking a bracket records it as the Database selection and fills the exposure list from it;
 * clicking an exposure records that and shows a new ExposureDetailsPanel bound to it. Add and
 * remove buttons call the Database, and the remove handlers then clear the views that depended on
 * the removed item. Back slides the control off to the left and only then clears the SDK editor
 * flag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace FocusBracketer
{
    /// <summary>
    /// Interaction logic for CustomBracketEditor.xaml
    /// </summary>
    public partial class CustomBracketEditor : UserControl
    {
        public Grid customBracketsGrid;

        public CustomBracketEditor()
        {
            InitializeComponent();
            // XAML bindings without their own source resolve against the SDK singleton, while the
            // lists are filled in code from the Database.
            DataContext = sdk;
            this.listBrackets.ItemsSource = database.CustomBrackets;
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
            database.RemoveSelectedBracket();
            // The removed bracket's exposures and details would otherwise stay on screen, so both
            // dependent views are emptied.
            this.listExposures.ItemsSource = null;
            this.exposureDetails.Content = null;
        }

        private void Remove_Exposure_Button_Click(object sender, RoutedEventArgs e)
        {
            database.RemoveSelectedExposure();
            this.exposureDetails.Content = null;
        }

        private void Back_Button_Click(object sender, RoutedEventArgs e)
        {
            Storyboard story = new Storyboard();

            // Moves Canvas.Left from 0 to minus the current width over half a second; a control
            // 400 wide ends at -400, just out of view. This only has an effect when the control
            // sits in a Canvas.
            DoubleAnimation slideOutAnimation = new DoubleAnimation(0, -1 * this.ActualWidth, new System.Windows.Duration(TimeSpan.FromSeconds(0.500)));
            Storyboard.SetTarget(slideOutAnimation, this);
            Storyboard.SetTargetProperty(slideOutAnimation, new PropertyPath("(Canvas.Left)"));

            // Subscribed before Begin so the flag change waits for the slide to finish.
            story.Completed += story_Completed;

            story.Children.Add(slideOutAnimation);

            story.Begin();
        }

        void story_Completed(object sender, EventArgs e)
        {
            // Clearing the flag is left to the end of the animation, so the control stays visible
            // while it slides out.
            sdk.IsCustomBracketEditor = false;
        }

        SDK sdk = SDK.Instance;
        Database database = Database.Instance;

        private void ListView_Click(object sender, MouseButtonEventArgs e)
        {
            if (((ListView)sender).SelectedItem as CustomBracket != null)
            {
                database.SelectedCustomBracket = ((ListView)sender).SelectedItem as CustomBracket;
                // Reassigned on each click because the exposure list belongs to whichever bracket
                // was clicked.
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
                // A new panel for each exposure shown, so that it takes the option lists of the
                // camera connected now.
                this.exposureDetails.Content = new ExposureDetailsPanel { DataContext = database.SelectedExposure };
            } else
            {
                database.SelectedExposure = null;
                this.exposureDetails.Content = null;
            }
        }

        private void CustomBracket_Edit_Button_Click(object sender, RoutedEventArgs e)
        {
            // Each click flips edit mode, so two clicks return to the starting state.
            sdk.IsEditingCustomBracket = !sdk.IsEditingCustomBracket;
        }

    }
}
