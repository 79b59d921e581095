/*
 * Holds the SDK status strings and the camera that was found. Init and Search record their outcome
 * only as text in State, and GetVersion unpacks the packed SDK version into Version. Search binds
 * the first enumerated device to a new Camera and registers that Camera as the device's callback
 * target. Release and Dispose both call the native Release.
 */
using System;

namespace SonyCR
{
	public class SDKWrapper : IDisposable
	{
		private string state;
		private string version;
		private string cameraName;
		private Camera camera;

		public string State
		{
			get
			{
				return state;
			}
			set
			{
				state = value;
			}
		}

		public string Version
		{
			get
			{
				return version;
			}
			set
			{
				version = value;
			}
		}

		public string CameraName
		{
			get
			{
				return cameraName;
			}
			set
			{
				cameraName = value;
			}
		}

		public Camera Camera
		{
			get
			{
				return camera;
			}
			set
			{
				camera = value;
			}
		}

		public SDKWrapper()
		{
		}

		public void Init()
		{
			if (NativeMethods.Init(0u))
			{
				state = "Initialised";
			}
			else
			{
				state = "Failed to initialise";
			}
		}

		public void Release()
		{
			NativeMethods.Release();
		}

		public void GetVersion()
		{
			uint sdkVersion = NativeMethods.GetSDKVersion();
			// Top byte is major, next minor, next patch, low byte dropped: 0x01020300 gives
			// "1.2.3".
			version = string.Format("{0}.{1}.{2}", sdkVersion >> 24, (sdkVersion >> 16) & 255, (sdkVersion >> 8) & 255);
		}

		/// <summary>
		/// Takes the first camera found and binds it to its device. When none is found, Camera
		/// stays as it was and State says so.
		/// </summary>
		public unsafe void Search()
		{
			if (NativeMethods.EnumCameraObjects() > 0)
			{
				CameraDevice* device = NativeMethods.CreateCameraDevice(0);
				camera = new Camera(device);
				// The new Camera is handed to the native side as this device's callback target.
				NativeMethods.SetDeviceCallback(device, camera);
				cameraName = camera.GetName();
				state = "Camera found";
			}
			else
			{
				state = "No camera found";
			}
		}

		private void FinalizeSdk()
		{
			NativeMethods.Release();
		}

		protected virtual void Dispose(bool disposing)
		{
			// Dispose(false) does nothing; only the managed path releases the SDK.
			if (disposing)
			{
				NativeMethods.Release();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
