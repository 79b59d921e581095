/*
 * Wraps one native camera device pointer and passes connection, live-view, focus, magnifier,
 * capture and exposure calls to NativeMethods. Every call first checks m_camera for null, so once
 * the device is released, later calls do nothing or return false or null. Connect and disconnect
 * notices go through OnConnect and OnDisconnect to an optional listener set with SetDelegate.
 * Dispose(true) releases the device and clears the pointer.
 */
using System;

namespace SonyCR
{
	public partial class Camera : IDisposable
	{
		protected unsafe CameraDevice* m_camera;
		protected long m_device_handle;
		protected bool m_spontaneous_disconnection;
		protected ICameraDelegate @delegate;

		/// <summary>
		/// The pointer is stored as given, and this object later destroys and deletes it when
		/// disposed.
		/// </summary>
		public unsafe Camera(CameraDevice* instance)
		{
			m_camera = instance;
		}

		/// <summary>
		/// Destroys the device and then frees its memory, in that order, then clears m_camera so
		/// that a second call, or any later call, finds no device.
		/// </summary>
		private unsafe void ReleaseDevice()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				NativeMethods.DestroyCameraDevice(camera);
				NativeMethods.Delete(camera, 1128ul);
				m_camera = null;
			}
		}

		/// <summary>
		/// Runs the same destroy, delete and clear steps as ReleaseDevice, but is reached from
		/// Dispose(false).
		/// </summary>
		private unsafe void FinalizeDevice()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				NativeMethods.DestroyCameraDevice(camera);
				NativeMethods.Delete(camera, 1128ul);
				m_camera = null;
			}
		}

		public void SetDelegate(ICameraDelegate @delegate)
		{
			this.@delegate = @delegate;
		}

		public unsafe CameraDevice* GetInstance()
		{
			return m_camera;
		}

		public string GetName()
		{
			// Joins the model and connection type in the form "model (connection)".
			return string.Format("{0} ({1})", GetModel(), GetConnectionType());
		}

		public unsafe bool Connect()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				// An already connected device reports success without connecting again; otherwise
				// it connects in remote control mode.
				if (NativeMethods.IsConnected(camera))
				{
					return true;
				}
				return NativeMethods.ConnectDevice(m_camera, SCRSDK.CrSdkControlMode.CrSdkControlMode_Remote);
			}
			return false;
		}

		public unsafe bool Disconnect()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				// A device that is not connected counts as already disconnected and returns true.
				if (NativeMethods.IsConnected(camera))
				{
					return NativeMethods.DisconnectDevice(m_camera);
				}
				return true;
			}
			// False only when the device has been released or was never given.
			return false;
		}

		public unsafe byte* GetLiveViewImageData(int* bytes_count)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				// bytes_count is passed straight to the native call; when there is no device, null
				// is returned and bytes_count is left untouched.
				return NativeMethods.GetLiveViewImage(camera, bytes_count);
			}
			return null;
		}

		public unsafe void FocusOffset(int offset)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				NativeMethods.SetFocusOffset(camera, offset);
			}
		}

		public unsafe void Magnify(int scale)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				// Magnify passes zero offsets, while Move passes -1 in the scale position with its
				// offsets, so both share this one native call.
				NativeMethods.SetMagnifier(camera, scale, 0, 0);
			}
		}

		public unsafe void Move(int dx, int dy)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				NativeMethods.SetMagnifier(camera, -1, dx, dy);
			}
		}

		public unsafe void CaptureImage()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				NativeMethods.CaptureImage(camera);
			}
		}

		public unsafe void CaptureBracketedImage(int delay)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				NativeMethods.CaptureBracketedImage(camera, delay);
			}
		}

		public unsafe void CaptureBulbImage(int seconds)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				NativeMethods.CaptureBulbImage(camera, seconds);
			}
		}

		public unsafe void SetAperture(int index)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				// The index goes through unchecked, so any range limits rest with the native side.
				NativeMethods.SetAperture(camera, index);
			}
		}

		public unsafe void SetIso(int index)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				NativeMethods.SetIso(camera, index);
			}
		}

		public unsafe void SetShutterSpeed(int index)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				NativeMethods.SetShutterSpeed(camera, index);
			}
		}

		public unsafe bool SetStoreDestinationCardOnly()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				return NativeMethods.SetStoreDestinationCardOnly(camera);
			}
			return false;
		}

		public unsafe bool SetSingleShotMode()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				return NativeMethods.SetSingleShotMode(camera);
			}
			return false;
		}

		public unsafe bool SetLiveViewImageQualityLow()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				return NativeMethods.SetLiveViewImageQualityLow(camera);
			}
			return false;
		}

		public unsafe bool SetLiveViewImageQualityHigh()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				return NativeMethods.SetLiveViewImageQualityHigh(camera);
			}
			return false;
		}

		public void OnConnect()
		{
			// Reads the field into a local once, so the null check and the call use the same
			// listener.
			ICameraDelegate listener = @delegate;
			if (listener != null)
			{
				listener.OnConnect();
			}
		}

		public void OnDisconnect()
		{
			ICameraDelegate listener = @delegate;
			if (listener != null)
			{
				listener.OnDisconnect();
			}
		}

		protected virtual void Dispose(bool disposing)
		{
			// Only Dispose() passes true here, so the managed path always goes through
			// ReleaseDevice.
			if (disposing)
			{
				ReleaseDevice();
			}
			else
			{
				FinalizeDevice();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// The device is already freed, so the finalizer run is skipped.
			GC.SuppressFinalize(this);
		}
	}
}
