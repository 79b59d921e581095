using System.Windows;

namespace FocusBracketer {
    public partial class App : Application {
    }
}
