// Stand-in for the NetSparkleUpdater library, which is not served here. It checks the appcast
// for a newer version and tells the user; downloading and installing an update are not part of
// it, so there is nothing to verify against the signature key.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Security.Authentication;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml.Linq;

namespace NetSparkleUpdater.Enums
{
    public enum SecurityMode
    {
        OnlyVerifySoftwareDownloads
    }
}

namespace NetSparkleUpdater
{
    public interface ISignatureVerifier
    {
    }

    public class SparkleUpdater
    {
        private static readonly TimeSpan CheckInterval = TimeSpan.FromDays(1);
        private readonly string appcastUrl;

        public SparkleUpdater(string appcastUrl, ISignatureVerifier signatureVerifier)
        {
            this.appcastUrl = appcastUrl;
        }

        public UI.WPF.UIFactory UIFactory { get; set; }

        public bool ShowsUIOnMainThread { get; set; }

        /// <summary>
        /// Kept for the installer, which the stand-in doesn't have.
        /// </summary>
        public bool RelaunchAfterUpdate { get; set; }

        public SecurityProtocolType SecurityProtocolType { get; set; }

        /// <summary>
        /// Checks in the background once a day, first at once when doInitialCheck is set. These
        /// checks speak only when a newer version exists. No time of the last check is kept, so
        /// forceInitialCheck changes nothing.
        /// </summary>
        public void StartLoop(bool doInitialCheck, bool forceInitialCheck)
        {
            Task.Run(async () =>
            {
                if (!doInitialCheck)
                {
                    await Task.Delay(CheckInterval);
                }
                while (true)
                {
                    await CheckForUpdates(false);
                    await Task.Delay(CheckInterval);
                }
            });
        }

        /// <summary>
        /// Always answers: a newer version, up to date, or why the check failed.
        /// </summary>
        public Task CheckForUpdatesAtUserRequest()
        {
            return CheckForUpdates(true);
        }

        private async Task CheckForUpdates(bool isUserRequest)
        {
            string message;
            try
            {
                Version newest = await GetNewestVersion();
                Version running = Assembly.GetEntryAssembly().GetName().Version;
                if (newest > running)
                {
                    message = $"Version {newest} is available. You have version {running}.";
                }
                else if (isUserRequest)
                {
                    message = $"You have the latest version, {running}.";
                }
                else
                {
                    return;
                }
            }
            catch (Exception e)
            {
                if (!isUserRequest)
                {
                    return;
                }
                message = "The check for updates failed: " + e.Message;
            }
            Tell(message);
        }

        /// <summary>
        /// The highest version among the appcast's items, each given by a sparkle:version
        /// attribute (on its enclosure) or element.
        /// </summary>
        private async Task<Version> GetNewestVersion()
        {
            using (var client = new HttpClient(new HttpClientHandler { SslProtocols = (SslProtocols)SecurityProtocolType }))
            {
                XDocument appcast = XDocument.Parse(await client.GetStringAsync(appcastUrl));
                return appcast.Descendants("item")
                    .Select(item => item.Descendants().Attributes().FirstOrDefault(a => a.Name.LocalName == "version")?.Value
                        ?? item.Elements().First(e => e.Name.LocalName == "version").Value)
                    .Select(Version.Parse)
                    .Max() ?? throw new InvalidDataException("The appcast lists no update.");
            }
        }

        private void Tell(string message)
        {
            if (ShowsUIOnMainThread)
            {
                Application.Current.Dispatcher.Invoke(() => UIFactory.ShowMessage(message));
            }
            else
            {
                var thread = new Thread(() => UIFactory.ShowMessage(message));
                thread.SetApartmentState(ApartmentState.STA);
                thread.IsBackground = true;
                thread.Start();
            }
        }
    }
}

namespace NetSparkleUpdater.SignatureVerifiers
{
    /// <summary>
    /// Takes the Ed25519 key that downloads would be checked against.
    /// </summary>
    public class Ed25519Checker : ISignatureVerifier
    {
        public Ed25519Checker(Enums.SecurityMode mode, string publicKey, string publicKeyFile)
        {
        }
    }
}

namespace NetSparkleUpdater.UI.WPF
{
    public class UIFactory
    {
        private readonly ImageSource icon;

        public UIFactory(ImageSource applicationIcon)
        {
            icon = applicationIcon;
        }

        /// <summary>
        /// Shows the message in a small window with the application's icon until it is closed.
        /// </summary>
        public void ShowMessage(string message)
        {
            new Window
            {
                Title = "Software Update",
                Icon = icon,
                Content = new TextBlock { Text = message, Margin = new Thickness(20) },
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            }.ShowDialog();
        }
    }

    public static class IconUtilities
    {
        /// <summary>
        /// The image is frozen, so that windows on other threads can show it.
        /// </summary>
        public static ImageSource ToImageSource(Icon icon)
        {
            BitmapSource image = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
            image.Freeze();
            return image;
        }
    }
}
