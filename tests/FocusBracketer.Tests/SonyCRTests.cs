/*
 * Exercises the SonyCR wrapper against the simulated camera. Each test builds an SDKWrapper,
 * initialises it and searches to obtain a Camera. It then checks the wrapper's state strings,
 * delegate callbacks, the captures that SimulatedCamera.Instance records, and live view data. The
 * SDK and the device are shared, so tests compare only what they change.
 */
using System.Linq;
using SonyCR;
using Xunit;

// SDK.Instance, Database.Instance and the simulated camera are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FocusBracketer.Tests
{
    public class SonyCRTests
    {
        /// <summary>
        /// Counts callbacks so tests can check that repeated Connect or Disconnect calls notify the
        /// delegate only once.
        /// </summary>
        class Listener : ICameraDelegate
        {
            public int Connects;
            public int Disconnects;

            public void OnConnect()
            {
                Connects++;
            }

            public void OnDisconnect()
            {
                Disconnects++;
            }
        }

        /// <summary>
        /// Init must come before Search, as the search test shows, for Camera to be set.
        /// </summary>
        static Camera FindCamera()
        {
            var wrapper = new SDKWrapper();
            wrapper.Init();
            wrapper.Search();
            return wrapper.Camera;
        }

        [Fact]
        public void InitThenGetVersionGivesTheTopThreeBytes()
        {
            var wrapper = new SDKWrapper();
            wrapper.Init();
            wrapper.GetVersion();

            Assert.Equal("Initialised", wrapper.State);
            Assert.Equal("1.2.3", wrapper.Version);
        }

        [Fact]
        public void SearchFindsTheCameraOnlyOnceTheSdkIsInitialised()
        {
            var wrapper = new SDKWrapper();
            // Releasing first makes the search run on an uninitialised SDK even if an earlier test
            // left it initialised.
            wrapper.Release();
            wrapper.Search();
            Assert.Null(wrapper.Camera);
            Assert.Equal("No camera found", wrapper.State);

            wrapper.Init();
            wrapper.Search();
            Assert.NotNull(wrapper.Camera);
            Assert.Equal("Simulated Camera (USB)", wrapper.CameraName);
        }

        [Fact]
        public unsafe void ConnectAndDisconnectReachTheDelegateOnce()
        {
            var camera = FindCamera();
            var listener = new Listener();
            camera.SetDelegate(listener);

            Assert.True(camera.Connect());
            // The second Connect still returns true but must not raise a second OnConnect.
            Assert.True(camera.Connect());
            Assert.Equal(1, listener.Connects);

            Assert.True(camera.Disconnect());
            Assert.True(camera.Disconnect());
            Assert.Equal(1, listener.Disconnects);

            // Once disposed, the camera holds no device: a second Dispose and later calls are safe.
            camera.Dispose();
            Assert.True(camera.GetInstance() == null);
            camera.Dispose();
            Assert.False(camera.Connect());
            Assert.Equal(1, listener.Connects);
        }

        [Fact]
        public void CapturesAndApertureChangeReachTheDevice()
        {
            var camera = FindCamera();
            var device = SimulatedCamera.Instance;
            camera.Connect();
            // Captures keeps entries from earlier tests on the shared device, so only entries
            // after this count are compared.
            int shots = device.Captures.Count;

            camera.SetAperture(3);
            camera.CaptureImage();
            camera.CaptureBulbImage(5);
            camera.Disconnect();

            // SetAperture(3) is expected to read back as F8.0 on both shots; the single capture
            // records time 0, the bulb capture its 5.
            Assert.Equal(new[] { ("single", 0, "F8.0"), ("bulb", 5, "F8.0") }, device.Captures.Skip(shots).Select(c => (c.Kind, c.Time, c.Aperture)));
        }

        [Fact]
        public unsafe void LiveViewDataIsThereOnlyWhileConnected()
        {
            var camera = FindCamera();
            int size = 0;
            // With no connection the call returns null, so size is only checked once connected.
            Assert.True(camera.GetLiveViewImageData(&size) == null);

            camera.Connect();
            Assert.True(camera.GetLiveViewImageData(&size) != null);
            Assert.True(size > 0);

            camera.Disconnect();
            Assert.True(camera.GetLiveViewImageData(&size) == null);
        }
    }
}
