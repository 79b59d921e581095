/*
 * Fills the shutter speed, ISO and aperture combo boxes with the SDK's current option lists once,
 * at construction, so a panel keeps the lists that existed when it was created.
 */
using System.Windows.Controls;

namespace FocusBracketer
{
    /// <summary>
    /// Interaction logic for ExposureDetailsPanel.xaml
    /// </summary>
    public partial class ExposureDetailsPanel : UserControl
    {
        SDK sdk = SDK.Instance;
        public ExposureDetailsPanel()
        {
            InitializeComponent();
            //shutter
            this.ShutterSpeedCombobox.ItemsSource = sdk.ShutterSpeedOptions;
            //iso
            this.IsoCombobox.ItemsSource = sdk.IsoOptions;
            //aperture
            this.ApertureCombobox.ItemsSource = sdk.ApertureOptions;
        }
    }

}
