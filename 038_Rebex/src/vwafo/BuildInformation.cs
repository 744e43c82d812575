namespace vwafo
{
	/// <summary>
	/// Provides the build information of this component.
	/// </summary>
	internal static class BuildInformation
	{

		/// <summary>
		/// Builds a new identity record on each call; all fields are fixed constants.
		/// </summary>
		public static global::vwafo.cdeqk Create()
		{
			// Build number 9313 matches the version's last part, "7.0.9313".
			return new global::vwafo.cdeqk(global::vwafo.tggrz.vfnop, "Common", 9313, "7.0.9313", ".NET 7", global::vwafo.sxazd.ezqkb);
		}
	}
}
