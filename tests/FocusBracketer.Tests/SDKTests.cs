/*
 * Tests the camera wrapper and the bracket database end to end against the in-memory simulated
 * camera. The SDK, database and camera are single shared instances, so state carries over from one
 * test to the next. Each test records counts before acting and checks only what was added after
 * them. Connect brings the session up at most once and is safe to call at the start of every test.
 */
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using SonyCR;
using Xunit;

namespace FocusBracketer.Tests
{
    /// <summary>
    /// Drives SDK.Instance and Database.Instance as MainWindow and the bracket editor do.
    /// </summary>
    public class SDKTests
    {
        /// <summary>
        /// These singletons outlive each test, which is why the tests compare against Captures and
        /// FocusMoves counts taken beforehand.
        /// </summary>
        readonly SDK sdk = SDK.Instance;
        readonly Database database = Database.Instance;
        readonly SimulatedCamera device = SimulatedCamera.Instance;

        /// <summary>
        /// Skips setup when a connection already exists; otherwise it polls every 20 ms for up to
        /// 10 seconds, so IsConnected may turn true after Connect returns.
        /// </summary>
        void Connect()
        {
            if (!sdk.IsConnected)
            {
                sdk.InitialiseSDK();
                sdk.Search();
                sdk.Connect();
                var waited = Stopwatch.StartNew();
                while (!sdk.IsConnected && waited.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Thread.Sleep(20);
                }
                Assert.True(sdk.IsConnected);
            }
        }

        /// <summary>
        /// Creates and selects a new bracket, then hands each edit a fresh exposure numbered 1, 2,
        /// 3 in creation order; an edit may overwrite that number.
        /// </summary>
        CustomBracket BracketOf(params Action<Exposure>[] edits)
        {
            database.SelectedCustomBracket = database.CreateNewBracket();
            foreach (var edit in edits)
            {
                edit(database.CreateNewExposure());
            }
            return database.SelectedCustomBracket;
        }

        static void Set(Exposure exposure, string shutterSpeed, string aperture, string iso)
        {
            exposure.shutterSpeed = shutterSpeed;
            exposure.aperture = aperture;
            exposure.iso = iso;
            exposure.delayAfter = 0;
        }

        [Fact]
        public void ConnectFillsTheOptionListsAndDisconnectEmptiesThem()
        {
            // Disconnecting first forces a full connect, so the option lists and selections are
            // read from the indices set just below.
            sdk.Disconnect();
            device.ApertureIndex = 1;
            device.IsoIndex = 3;
            device.ShutterSpeedIndex = 5;
            Connect();

            Assert.Equal(device.ShutterSpeeds, sdk.ShutterSpeedOptions.Select(o => o.Name));
            Assert.Equal(device.Apertures, sdk.ApertureOptions.Select(o => o.Name));
            Assert.Equal(device.Isos, sdk.IsoOptions.Select(o => o.Name));
            // The selected Ids equal the positions in the camera's lists: indices 5, 1, 3 come
            // back unchanged.
            Assert.Equal((5, 1, 3), (sdk.SelectedShutterSpeedId, sdk.SelectedApertureId, sdk.SelectedIsoId));
            // Connecting also puts the camera into card-only storage.
            Assert.True(device.StoreDestinationCardOnly);

            sdk.Disconnect();
            Assert.False(sdk.IsConnected);
            // After a disconnect the lists are null, not empty.
            Assert.Null(sdk.ShutterSpeedOptions);
            Assert.Null(sdk.ApertureOptions);
            Assert.Null(sdk.IsoOptions);
        }

        [Fact]
        public void FocusBracketShootsAndStepsFocusEachImageAndSimulationOnlySteps()
        {
            Connect();
            sdk.NumberOfImages = 3;
            sdk.FocusOffset = 2;
            // Nearer turns the offset of 2 into a move of -2, once for each of the three images.
            sdk.FocusDirection = sdk.FocusDirectionOptions.First(o => o.Name == "Nearer").Id;
            int shots = device.Captures.Count;
            int moves = device.FocusMoves.Count;

            sdk.CaptureFocusBracket(false);
            Assert.Equal(3, device.Captures.Count - shots);
            Assert.Equal(new[] { -2, -2, -2 }, device.FocusMoves.Skip(moves));
            // The message keeps the last count reached.
            Assert.Equal("Capturing 3 of 3", sdk.ProgressMessage);

            // With simulation on, nothing is shot, yet focus still steps three more times, making
            // six moves in all.
            sdk.CaptureFocusBracket(true);
            Assert.Equal(3, device.Captures.Count - shots);
            Assert.Equal(6, device.FocusMoves.Count - moves);
            Assert.False(sdk.IsCapturing);
        }

        [Fact]
        public void CustomBracketSetsAndShootsEachExposureInNumberOrder()
        {
            Connect();
            // Exposures are created as 1, 2, 3 but renumbered 3, 2, 1, so shooting order reverses
            // creation order: the F11 shot comes first and the F4.0 shot last.
            var bracket = BracketOf(
                e => { Set(e, "1/60", "F4.0", "200"); e.number = 3; },
                e => { Set(e, "BULB", "F5.6", "100"); e.isBulb = true; e.bulbTime = 4; e.number = 2; },
                e => { Set(e, "1/250", "F11", "800"); e.focusOffset = 10; e.delayAfterFocusOffset = 0; e.number = 1; });
            sdk.SelectedCustomBracketId = bracket.Id;
            int shots = device.Captures.Count;
            int moves = device.FocusMoves.Count;

            var result = sdk.CaptureCustomBracket(false);
            Assert.True(result.result, result.message);
            // The bulb exposure is captured as kind "bulb" with its bulbTime of 4 as the Time.
            Assert.Equal(new[]
            {
                new SimulatedCapture("single", 0, "1/250", "F11", "800"),
                new SimulatedCapture("bulb", 4, "BULB", "F5.6", "100"),
                new SimulatedCapture("single", 0, "1/60", "F4.0", "200"),
            }, device.Captures.Skip(shots));
            // Only the exposure with a focus offset moves focus, and it does so in a single move.
            Assert.Equal(new[] { 7 }, device.FocusMoves.Skip(moves));

            // A simulated run reports success and adds no captures.
            Assert.True(sdk.CaptureCustomBracket(true).result);
            Assert.Equal(3, device.Captures.Count - shots);
        }

        [Fact]
        public void CustomBracketErrorsAreReportedAndNothingMoreIsShot()
        {
            Connect();
            int shots = device.Captures.Count;

            sdk.SelectedCustomBracketId = null;
            // Each failure comes back as the result's message and is also kept in ErrorMessage.
            Assert.Equal("No custom bracket selected", sdk.CaptureCustomBracket(false).message);

            sdk.SelectedCustomBracketId = BracketOf().Id;
            Assert.Equal("No exposures to process", sdk.CaptureCustomBracket(false).message);

            // F1.0 is not in the camera's aperture list; the message names the exposure by its
            // 1-based position and the rejected value.
            sdk.SelectedCustomBracketId = BracketOf(e => Set(e, "1/60", "F1.0", "200"), e => Set(e, "1/60", "F4.0", "200")).Id;
            var result = sdk.CaptureCustomBracket(false);
            Assert.False(result.result);
            Assert.Equal("Error unable to set aperture, check parameter 1: F1.0", result.message);
            Assert.Equal(result.message, sdk.ErrorMessage);

            sdk.SelectedCustomBracketId = BracketOf(e => { Set(e, "1/60", "F4.0", "200"); e.isBulb = true; e.bulbTime = 5; }).Id;
            result = sdk.CaptureCustomBracket(false);
            Assert.False(result.result);
            Assert.Equal("Error BULB exposure request but shutter speed != BULB, check parameter 1: 1/60", result.message);

            // A null shutter speed is shown as empty text after the colon.
            sdk.SelectedCustomBracketId = BracketOf(e => { Set(e, null, "F4.0", "200"); e.isBulb = true; e.bulbTime = 5; }).Id;
            result = sdk.CaptureCustomBracket(false);
            Assert.False(result.result);
            Assert.Equal("Error BULB exposure request but shutter speed != BULB, check parameter 1: ", result.message);
            Assert.False(sdk.IsCapturing);

            sdk.SelectedCustomBracketId = BracketOf(e => { Set(e, "BULB", "F4.0", "200"); e.isBulb = true; }).Id;
            result = sdk.CaptureCustomBracket(false);
            Assert.False(result.result);
            // A bulb time of 0 fails two checks, and both messages are joined with a newline.
            Assert.Equal("Error BULB exposure request but exposure time == 0 1: BULB\nBulb expsure request but exposure time is < 1 second, check parameter 1: 0", result.message);

            // Validation fails before any exposure is shot, including the valid second exposure in
            // the aperture case.
            Assert.Equal(shots, device.Captures.Count);
        }

        [Fact]
        public void FocusMagnifyScrollAndQualityButtonsReachTheCamera()
        {
            Connect();
            int moves = device.FocusMoves.Count;

            // Offsets reach the camera unchanged and in call order.
            sdk.SetFocusOffset(-7);
            sdk.SetFocusOffset(4);
            Assert.Equal(new[] { -7, 4 }, device.FocusMoves.Skip(moves));

            sdk.Scroll(20, 0);
            sdk.Magnify(2);
            // Magnify places the view at 0, 0, so the scroll before it leaves no trace; the later
            // scrolls add up as relative moves: (20, 0) then (0, -20) gives 20, -20.
            Assert.Equal(2, sdk.Magnification);
            Assert.Equal((2, 0, 0), (device.MagnifierScale, device.MagnifierX, device.MagnifierY));
            sdk.Scroll(20, 0);
            sdk.Scroll(0, -20);
            Assert.Equal((2, 20, -20), (device.MagnifierScale, device.MagnifierX, device.MagnifierY));

            sdk.LiveViewImageQuality = LiveViewQualityOption.High;
            Assert.True(device.LiveViewQualityHigh);
            sdk.LiveViewImageQuality = LiveViewQualityOption.Low;
            Assert.False(device.LiveViewQualityHigh);
        }

        [Fact]
        public void DatabaseCreatesEditsAndRemovesBracketsAndExposures()
        {
            // Counts changes to the bracket collection only: one add and one remove give the 2
            // checked at the end, while exposures change a separate collection.
            int changes = 0;
            ((INotifyCollectionChanged)database.CustomBrackets).CollectionChanged += (s, e) => changes++;
            database.SelectedCustomBracket = null;
            // With no bracket selected, no exposure is created.
            Assert.Null(database.CreateNewExposure());

            var bracket = database.CreateNewBracket();
            Assert.Contains(bracket, database.CustomBrackets);
            database.SelectedCustomBracket = bracket;
            var first = database.CreateNewExposure();
            var second = database.CreateNewExposure();
            Assert.Equal(new[] { first, second }, database.SelectedCustomBracketExposures);
            // Numbers are the highest existing Number plus one, starting from 0 on an empty
            // bracket, so 1 then 2.
            Assert.Equal(new[] { 1, 2 }, bracket.Exposures.Select(e => e.Number));

            var before = DateTimeOffset.UtcNow;
            database.SelectedExposure = second;
            second.name = "Sky";
            second.aperture = "F8.0";
            bracket.name = "Landscape";
            Assert.Equal(("Sky", "F8.0", "Landscape"), (second.Name, second.Aperture, bracket.Name));
            // Edits are expected to stamp TStamp with a time no earlier than before.
            Assert.True(second.TStamp >= before);
            Assert.True(bracket.TStamp >= before);

            database.RemoveSelectedExposure();
            // The exposure is taken out of the bracket that held it, and the selection is cleared.
            Assert.Equal(new[] { first }, bracket.Exposures);
            Assert.Null(database.SelectedExposure);

            database.RemoveSelectedBracket();
            Assert.DoesNotContain(bracket, database.CustomBrackets);
            Assert.Null(database.SelectedCustomBracket);
            Assert.Equal(2, changes);
        }
    }
}
