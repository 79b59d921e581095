// Stand-in for the camera that the maker's remote SDK drives: one simulated camera, kept in
// memory, whose state NativeMethods reads and changes.
using System.Collections.Generic;
using System.IO;

namespace SonyCR
{
	/// <summary>
	/// One shot as the camera took it. Kind is "single", "bracketed" or "bulb"; Time is the bracket
	/// delay or the bulb seconds.
	/// </summary>
	public record SimulatedCapture(string Kind, int Time, string ShutterSpeed, string Aperture, string Iso);

	public class SimulatedCamera
	{
		public static SimulatedCamera Instance { get; } = new SimulatedCamera();

		public string Model = "Simulated Camera";
		public string ConnectionType = "USB";
		public string[] ShutterSpeeds = { "BULB", "30\"", "1\"", "1/60", "1/125", "1/250" };
		public string[] Apertures = { "F2.8", "F4.0", "F5.6", "F8.0", "F11" };
		public string[] Isos = { "100", "200", "400", "800" };
		public int ShutterSpeedIndex = 4;
		public int ApertureIndex = 2;
		public int IsoIndex = 1;
		public int FocusPosition;
		public List<int> FocusMoves = new List<int>();
		public int MagnifierScale;
		public int MagnifierX;
		public int MagnifierY;
		public bool LiveViewQualityHigh;
		public bool StoreDestinationCardOnly;
		public bool SingleShotMode;
		public List<SimulatedCapture> Captures = new List<SimulatedCapture>();

		internal void Capture(string kind, int time)
		{
			Captures.Add(new SimulatedCapture(kind, time, ShutterSpeeds[ShutterSpeedIndex], Apertures[ApertureIndex], Isos[IsoIndex]));
		}

		/// <summary>
		/// A 24-bit BMP of 160x120 pixels, 80x60 at low quality, whose colours follow the focus
		/// position and the magnifier.
		/// </summary>
		internal byte[] LiveViewFrame()
		{
			int width = LiveViewQualityHigh ? 160 : 80;
			int height = width * 3 / 4;
			int stride = (width * 3 + 3) & ~3;
			var stream = new MemoryStream();
			var bmp = new BinaryWriter(stream);
			bmp.Write((ushort)0x4D42);
			bmp.Write(54 + stride * height);
			bmp.Write(0);
			bmp.Write(54);
			bmp.Write(40);
			bmp.Write(width);
			bmp.Write(height);
			bmp.Write((ushort)1);
			bmp.Write((ushort)24);
			bmp.Write(new byte[24]);
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					bmp.Write((byte)(FocusPosition * 16));
					bmp.Write((byte)((y + MagnifierY) << MagnifierScale));
					bmp.Write((byte)((x + MagnifierX) << MagnifierScale));
				}
				bmp.Write(new byte[stride - width * 3]);
			}
			return stream.ToArray();
		}
	}
}
