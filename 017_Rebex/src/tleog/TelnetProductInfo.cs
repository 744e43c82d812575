using tleog;

namespace tleog
{
	/// <summary>
	/// Telnet product information class.
	/// </summary>
	internal static class TelnetProductInfo
	{
		/// <summary>
		/// returns a new <see cref="egksz" /> instance with the product and version values.
		/// </summary>
		/// <returns></returns>
		public static egksz GetInfo()
		{
			// The build number 9313 repeats the last part of the version string "7.0.9313", so
			// both must change together.
			return new egksz((eumlt)8192, "Telnet", 9313, "7.0.9313", ".NET Standard 2.0", (zifvf)1);
		}
	}
}
