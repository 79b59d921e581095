using System;

namespace SonyCR
{
	/// <summary>
	/// The camera's description and option lists. The device reports its connection events
	/// through OnConnect and OnDisconnect.
	/// </summary>
	public partial class Camera : SCRSDK.IDeviceCallback
	{
		public unsafe string GetModel()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				return NativeMethods.GetModel(camera);
			}
			return "";
		}

		public unsafe string GetConnectionType()
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				return NativeMethods.GetConnectionType(camera);
			}
			return "";
		}

		/// <summary>
		/// Returns the option names in the camera's order and writes the current index through
		/// index. GetIsoOptions and GetApertureOptions work the same way.
		/// </summary>
		public unsafe string[] GetShutterSpeedOptions(int* index)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				return NativeMethods.GetShutterSpeedOptions(camera, index);
			}
			return Array.Empty<string>();
		}

		public unsafe string[] GetIsoOptions(int* index)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				return NativeMethods.GetIsoOptions(camera, index);
			}
			return Array.Empty<string>();
		}

		public unsafe string[] GetApertureOptions(int* index)
		{
			CameraDevice* camera = m_camera;
			if (camera != null)
			{
				return NativeMethods.GetApertureOptions(camera, index);
			}
			return Array.Empty<string>();
		}
	}
}
