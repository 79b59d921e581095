/*
 * Connects the window's buttons to the shared SDK instance, which is also the DataContext, so XAML
 * bindings read its state. Camera calls are sent to pool threads through Task.Run, which keeps the
 * UI thread free while they block. The SDK is initialised on load, Connect starts a live view loop
 * that polls frames until the IsLiveView flag is cleared, Disconnect clears it, and closing clears
 * it, waits for the loop and then closes the SDK. The constructor also sets up a background update
 * checker.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SonyCR;
using System.Text.RegularExpressions;
using System.Windows.Input;
using NetSparkleUpdater;
using System.Net;
using Microsoft.Win32;
using FocusBracketer.Extensions;
using System.Drawing;
using System.Windows.Media.Animation;

namespace FocusBracketer
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private const string appcast = "https://updates.example/files/Software/FocusBracketer/Windows/appcast.xml";
        private SparkleUpdater _sparkle;

        private SDK sdk = SDK.Instance;
        /// <summary>
        /// Shared with the live view loop, which reads it before each frame, so clearing it stops
        /// the loop after its current sleep.
        /// </summary>
        private bool IsLiveView = true;
        /// <summary>
        /// Starts completed so that the first AsyncConnect can chain its loop onto it and
        /// Window_Closing can wait on it even if no loop ever ran.
        /// </summary>
        private Task liveView = Task.CompletedTask;
        private CustomBracketPanel customBracketPanel;

        public MainWindow()
        {
            this.InitializeComponent();
            this.RestoreSizeAndLocation();
            try
            {
                // Deleting a key that is not there throws, and the empty catch lets the
                // constructor continue either way.
                Registry.CurrentUser.DeleteSubKeyTree("Software\\Microsoft\\NetSparkle.TestAppNetCoreWPF");
            }
            catch { }
            Icon sparkleIcon = System.Drawing.Icon.ExtractAssociatedIcon(System.Reflection.Assembly.GetEntryAssembly().ManifestModule.FullyQualifiedName);
            // Update downloads are verified against the given Ed25519 public key under the
            // OnlyVerifySoftwareDownloads mode, and the update dialogs use the icon of the running
            // executable.
            _sparkle = new SparkleUpdater(appcast, new NetSparkleUpdater.SignatureVerifiers.Ed25519Checker(
                NetSparkleUpdater.Enums.SecurityMode.OnlyVerifySoftwareDownloads,
                "EqiBicQndEUOxXkBPIyoGOqXrMAUyNd7wFTqKC4+e7g=",
                "NetSparkle_Ed25519.pub"))
            {
                UIFactory = new NetSparkleUpdater.UI.WPF.UIFactory(NetSparkleUpdater.UI.WPF.IconUtilities.ToImageSource(sparkleIcon)),
                ShowsUIOnMainThread = false,
                RelaunchAfterUpdate = true,
            };
            _sparkle.SecurityProtocolType = System.Net.SecurityProtocolType.Tls12;  // TLS 1.2 required
            _sparkle.StartLoop(true, true); // (true to run an initial update check)
            // XAML bindings in this window resolve against the SDK singleton, so its properties
            // drive what is shown.
            DataContext = sdk;
        }

        private void Window_Closed(object sender, EventArgs e)
        {

        }

        private void Check_For_Updates_Button_Click(object sender, RoutedEventArgs e)
        {
            _sparkle.CheckForUpdatesAtUserRequest();
        }

        private void OnLoad(object sender, RoutedEventArgs e)
        {
            // The returned task is not awaited, so the handler returns while the SDK initialises
            // on a pool thread, and an exception there surfaces only in that task.
            InitialiseSDK();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Window size and location are saved and the live view loop is stopped before the SDK is
        /// closed, and all run before the window closes.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.SaveSizeAndLocation();
            // The live view loop ends after its current sleep; WaitAny waits for it without
            // rethrowing a failure of the loop, so the SDK is closed only once nothing else calls it.
            IsLiveView = false;
            Task.WaitAny(liveView);
            CloseSDK();
        }

        private void Page_Button_Click(object sender, RoutedEventArgs e)
        {
            sdk.IsCustomBracketEditor = true;
            Storyboard storyboard = new Storyboard();
            // Canvas.Left animates from minus the grid's width to 0 over half a second, so the
            // editor slides in from the left; with a 400-pixel grid it starts at -400.
            DoubleAnimation anim1 = new DoubleAnimation(-1.0 * customBracketsGrid.ActualWidth, 0, new Duration(TimeSpan.FromSeconds(0.5)));
            Storyboard.SetTarget(anim1, customBracketsEditor);
            Storyboard.SetTargetProperty(anim1, new PropertyPath("(Canvas.Left)"));
            storyboard.Children.Add(anim1);
            storyboard.Begin();
        }

        private async void Search_Button_Click(object sender, RoutedEventArgs e)
        {
            await AsyncSearch();
        }
        private async void Connect_Button_Click(object sender, RoutedEventArgs e)
        {
            await AsyncConnect();
        }
        private async void Disconnect_Button_Click(object sender, RoutedEventArgs e)
        {
            await AsyncDisconnect();
        }
        /// <summary>
        /// Far buttons pass offsets 1, 4 and 7 and near buttons pass the same values negated, all
        /// through Focus.
        /// </summary>
        private async void Focus_Far3_Click(object sender, RoutedEventArgs e)
        {
            await Focus(7);
        }
        private async void Focus_Far2_Click(object sender, RoutedEventArgs e)
        {
            await Focus(4);
        }
        private async void Focus_Far1_Click(object sender, RoutedEventArgs e)
        {
            await Focus(1);
        }
        private async void Focus_Near3_Click(object sender, RoutedEventArgs e)
        {
            await Focus(-7);
        }
        private async void Focus_Near2_Click(object sender, RoutedEventArgs e)
        {
            await Focus(-4);
        }
        private async void Focus_Near1_Click(object sender, RoutedEventArgs e)
        {
            await Focus(-1);
        }
        /// <summary>
        /// The magnify buttons pass 0, 2 and 3 to sdk.Magnify, not the numbers in their names.
        /// </summary>
        private async void Magnify_1_Click(object sender, RoutedEventArgs e)
        {
            await Magnify(0);
        }
        private async void Magnify_4_Click(object sender, RoutedEventArgs e)
        {
            await Magnify(2);
        }
        private async void Magnify_8_Click(object sender, RoutedEventArgs e)
        {
            await Magnify(3);
        }
        private async void Simulate_Button_Click(object sender, RoutedEventArgs e)
        {
            await Capture(true);
        }
        private async void Capture_Button_Click(object sender, RoutedEventArgs e)
        {
            await Capture(false);
        }

        /// <summary>
        /// Left and up pass +1 and right and down pass -1 on their axis; Scroll scales each step.
        /// </summary>
        private async void Scroll_Left_Click(object sender, RoutedEventArgs e)
        {
            await Scroll(1, 0);
        }

        private async void Scroll_Right_Click(object sender, RoutedEventArgs e)
        {
            await Scroll(-1, 0);
        }

        private async void Scroll_Up_Click(object sender, RoutedEventArgs e)
        {
            await Scroll(0, 1);
        }

        private async void Scroll_Down_Click(object sender, RoutedEventArgs e)
        {
            await Scroll(0, -1);
        }
        private async Task Scroll(int dx, int dy)
        {
            // Scroll_Left gives dx = 1, so sdk.Scroll receives (20, 0).
            int multiplier = 20;
            await Task.Run(() =>
            {
                sdk.Scroll(dx * multiplier, dy * multiplier);
            });
        }
        /// <summary>
        /// Runs the capture for the current mode on a pool thread, then on resuming copies its
        /// message into sdk.ErrorMessage. Only Custom returns a result of its own; Focus, Combined
        /// and Exposure, which has no case, keep the default success with an empty message, so such
        /// a capture clears any earlier error.
        /// </summary>
        private async Task Capture(bool IsSimulate)
        {
            CaptureResult captureResult = await Task.Run(() =>
            {
                CaptureResult result = new CaptureResult(true, "");
                switch (sdk.CaptureMode)
                {
                    case CaptureModes.Focus:
                        sdk.CaptureFocusBracket(IsSimulate);
                        break;
                    case CaptureModes.Custom:
                        result = sdk.CaptureCustomBracket(IsSimulate);
                        break;
                    case CaptureModes.Combined:
                        break;
                }
                return result;
            });
            sdk.ErrorMessage = captureResult.message;
        }

        private async Task AsyncSearch()
        {
            await Task.Run(() =>
            {
                sdk.Search();
            });
        }
        private async Task AsyncConnect()
        {
            IsLiveView = true;
            await Task.Run(() =>
            {
                sdk.Connect();
            });
            // The loop runs on its own pool thread and is not awaited, so this task completes
            // once Connect returns and the loop is queued. It starts only when the previous loop
            // has ended, so that no two loops call the SDK at once; a loop that then finds
            // IsLiveView cleared ends at once.
            liveView = liveView.ContinueWith(previous => GetLiveViewImages(), TaskScheduler.Default).Unwrap();
        }
        private async Task AsyncDisconnect()
        {
            // Clearing the flag first lets the live view loop stop after its current sleep;
            // Disconnect runs without waiting for the loop to end.
            IsLiveView = false;
            await Task.Run(() =>
            {
                sdk.Disconnect();
            });
        }
        private async Task InitialiseSDK()
        {
            await Task.Run(() =>
            {
                sdk.InitialiseSDK();
            });
        }
        /// <summary>
        /// Declared async but has no await, so it runs synchronously and has finished before
        /// Window_Closing returns.
        /// </summary>
        private async Task CloseSDK()
        {
            sdk.CloseSDK();
        }
        /// <summary>
        /// Fetches frames until IsLiveView is cleared, pausing for the capture interval while
        /// sdk.IsCapturing and for the normal interval otherwise; both are in seconds, so an
        /// interval of 0.25 becomes Sleep(250). The loop occupies one pool thread for as long as it
        /// runs.
        /// </summary>
        private async Task GetLiveViewImages()
        {
            await Task.Run(() =>
            {
                while (IsLiveView)
                {
                    sdk.GetLiveViewImage();
                    Thread.Sleep(sdk.IsCapturing ? Convert.ToInt32(sdk.LiveViewRefreshIntervalDuringCapture*1000) : Convert.ToInt32(sdk.LiveViewRefreshInterval*1000));
                }
            });
        }
        private async Task Focus(int offset)
        {
            await Task.Run(() =>
            {
                sdk.SetFocusOffset(offset);
            });
        }
        private async Task Magnify(int scale)
        {
            await Task.Run(() =>
            {
                sdk.Magnify(scale);
            });
        }

        private void LiveViewLowQuality_Button_Click(object sender, RoutedEventArgs e)
        {
            // These handlers only assign sdk properties, so they run directly on the UI thread
            // without Task.Run.
            sdk.LiveViewImageQuality = LiveViewQualityOption.Low;
        }

        private void LiveViewHighQuality_Button_Click(object sender, RoutedEventArgs e)
        {
            sdk.LiveViewImageQuality = LiveViewQualityOption.High;
        }

        private void FocusMode_Button_Click(object sender, RoutedEventArgs e)
        {
            sdk.CaptureMode = CaptureModes.Focus;
        }

        private void CustomMode_Button_Click(object sender, RoutedEventArgs e)
        {
            sdk.CaptureMode = CaptureModes.Custom;
        }

        private void ExposureMode_Button_Click(object sender, RoutedEventArgs e)
        {
            sdk.CaptureMode = CaptureModes.Exposure;
        }

        private void CombinedMode_Button_Click(object sender, RoutedEventArgs e)
        {
            sdk.CaptureMode = CaptureModes.Combined;
        }

        private void LVShowButton_Click(object sender, RoutedEventArgs e)
        {
            // The show and hide buttons set the same sdk flag to true and false.
            sdk.IsShowLiveViewSettings = true;
        }

        private void LVHideButton_Click(object sender, RoutedEventArgs e)
        {
            sdk.IsShowLiveViewSettings = false;
        }
    }
}
