/*
 * A user control whose constructor loads the layout and elements declared in its XAML markup.
 */
using System.Windows.Controls;

namespace FocusBracketer
{
    /// <summary>
    /// Interaction logic for CustomBracketDetailsPanel.xaml
    /// </summary>
    public partial class CustomBracketDetailsPanel : UserControl
    {
        public CustomBracketDetailsPanel()
        {
            InitializeComponent();
        }
    }
}
