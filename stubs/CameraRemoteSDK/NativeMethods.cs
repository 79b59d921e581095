// Stand-in for the camera maker's remote SDK and the native half of the SonyCR wrapper, which
// can't be had here: the calls that Camera and SDKWrapper make, run against SimulatedCamera.
using System;
using System.Runtime.InteropServices;

namespace SCRSDK
{
	public enum CrSdkControlMode
	{
		CrSdkControlMode_Remote
	}

	/// <summary>
	/// Receives a device's connection events; SonyCR.Camera is one.
	/// </summary>
	public interface IDeviceCallback
	{
		void OnConnect();
		void OnDisconnect();
	}
}

namespace SonyCR
{
	/// <summary>
	/// One session with the camera, allocated in unmanaged memory with the native size.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 1128)]
	public struct CameraDevice
	{
		internal int connected;
		internal IntPtr callback;
		internal IntPtr liveView;
	}

	public static unsafe class NativeMethods
	{
		private static bool initialised;

		private static SimulatedCamera Camera
		{
			get { return SimulatedCamera.Instance; }
		}

		public static bool Init(uint logType)
		{
			initialised = true;
			return true;
		}

		public static bool Release()
		{
			initialised = false;
			return true;
		}

		public static uint GetSDKVersion()
		{
			return 0x01020304;
		}

		/// <summary>
		/// The number of cameras found: the simulated one, once the SDK is initialised.
		/// </summary>
		public static int EnumCameraObjects()
		{
			return initialised ? 1 : 0;
		}

		public static CameraDevice* CreateCameraDevice(int index)
		{
			return (CameraDevice*)NativeMemory.AllocZeroed((nuint)sizeof(CameraDevice));
		}

		/// <summary>
		/// Binds the device to the object that its connection events go to.
		/// </summary>
		public static void SetDeviceCallback(CameraDevice* device, SCRSDK.IDeviceCallback callback)
		{
			device->callback = GCHandle.ToIntPtr(GCHandle.Alloc(callback));
		}

		public static void DestroyCameraDevice(CameraDevice* device)
		{
			if (device->callback != IntPtr.Zero)
			{
				GCHandle.FromIntPtr(device->callback).Free();
				device->callback = IntPtr.Zero;
			}
			NativeMemory.Free((void*)device->liveView);
			device->liveView = IntPtr.Zero;
		}

		public static void Delete(void* block, ulong size)
		{
			NativeMemory.Free(block);
		}

		public static string GetModel(CameraDevice* device)
		{
			return Camera.Model;
		}

		public static string GetConnectionType(CameraDevice* device)
		{
			return Camera.ConnectionType;
		}

		public static bool IsConnected(CameraDevice* device)
		{
			return device->connected != 0;
		}

		public static bool ConnectDevice(CameraDevice* device, SCRSDK.CrSdkControlMode mode)
		{
			device->connected = 1;
			Callback(device)?.OnConnect();
			return true;
		}

		public static bool DisconnectDevice(CameraDevice* device)
		{
			device->connected = 0;
			Callback(device)?.OnDisconnect();
			return true;
		}

		private static SCRSDK.IDeviceCallback Callback(CameraDevice* device)
		{
			return device->callback == IntPtr.Zero ? null : (SCRSDK.IDeviceCallback)GCHandle.FromIntPtr(device->callback).Target;
		}

		/// <summary>
		/// The frame stays in the device's memory until the next call; null while not connected.
		/// </summary>
		public static byte* GetLiveViewImage(CameraDevice* device, int* bytes_count)
		{
			if (device->connected == 0)
			{
				return null;
			}
			byte[] frame = Camera.LiveViewFrame();
			NativeMemory.Free((void*)device->liveView);
			device->liveView = (IntPtr)NativeMemory.Alloc((nuint)frame.Length);
			Marshal.Copy(frame, 0, device->liveView, frame.Length);
			*bytes_count = frame.Length;
			return (byte*)device->liveView;
		}

		public static string[] GetShutterSpeedOptions(CameraDevice* device, int* index)
		{
			*index = Camera.ShutterSpeedIndex;
			return (string[])Camera.ShutterSpeeds.Clone();
		}

		public static string[] GetIsoOptions(CameraDevice* device, int* index)
		{
			*index = Camera.IsoIndex;
			return (string[])Camera.Isos.Clone();
		}

		public static string[] GetApertureOptions(CameraDevice* device, int* index)
		{
			*index = Camera.ApertureIndex;
			return (string[])Camera.Apertures.Clone();
		}

		/// <summary>
		/// The settings below take effect only while connected, and an index only within its list.
		/// </summary>
		public static void SetShutterSpeed(CameraDevice* device, int index)
		{
			if (device->connected != 0 && index >= 0 && index < Camera.ShutterSpeeds.Length)
			{
				Camera.ShutterSpeedIndex = index;
			}
		}

		public static void SetAperture(CameraDevice* device, int index)
		{
			if (device->connected != 0 && index >= 0 && index < Camera.Apertures.Length)
			{
				Camera.ApertureIndex = index;
			}
		}

		public static void SetIso(CameraDevice* device, int index)
		{
			if (device->connected != 0 && index >= 0 && index < Camera.Isos.Length)
			{
				Camera.IsoIndex = index;
			}
		}

		public static void SetFocusOffset(CameraDevice* device, int offset)
		{
			if (device->connected != 0)
			{
				Camera.FocusPosition += offset;
				Camera.FocusMoves.Add(offset);
			}
		}

		/// <summary>
		/// A scale of -1 moves the magnified view by dx and dy; any other scale sets the scale and
		/// places the view at dx, dy.
		/// </summary>
		public static void SetMagnifier(CameraDevice* device, int scale, int dx, int dy)
		{
			if (device->connected == 0)
			{
				return;
			}
			if (scale == -1)
			{
				Camera.MagnifierX += dx;
				Camera.MagnifierY += dy;
			}
			else
			{
				Camera.MagnifierScale = scale;
				Camera.MagnifierX = dx;
				Camera.MagnifierY = dy;
			}
		}

		public static void CaptureImage(CameraDevice* device)
		{
			if (device->connected != 0)
			{
				Camera.Capture("single", 0);
			}
		}

		public static void CaptureBracketedImage(CameraDevice* device, int delay)
		{
			if (device->connected != 0)
			{
				Camera.Capture("bracketed", delay);
			}
		}

		public static void CaptureBulbImage(CameraDevice* device, int seconds)
		{
			if (device->connected != 0)
			{
				Camera.Capture("bulb", seconds);
			}
		}

		public static bool SetStoreDestinationCardOnly(CameraDevice* device)
		{
			if (device->connected == 0)
			{
				return false;
			}
			Camera.StoreDestinationCardOnly = true;
			return true;
		}

		public static bool SetSingleShotMode(CameraDevice* device)
		{
			if (device->connected == 0)
			{
				return false;
			}
			Camera.SingleShotMode = true;
			return true;
		}

		public static bool SetLiveViewImageQualityLow(CameraDevice* device)
		{
			return SetLiveViewImageQuality(device, false);
		}

		public static bool SetLiveViewImageQualityHigh(CameraDevice* device)
		{
			return SetLiveViewImageQuality(device, true);
		}

		private static bool SetLiveViewImageQuality(CameraDevice* device, bool high)
		{
			if (device->connected == 0)
			{
				return false;
			}
			Camera.LiveViewQualityHigh = high;
			return true;
		}
	}
}
