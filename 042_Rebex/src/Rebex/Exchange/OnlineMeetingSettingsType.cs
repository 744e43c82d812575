namespace Rebex.Exchange
{
	/// <summary>
	/// Online meeting options; each enum field has no Specified flag and reads as its default when
	/// absent.
	/// </summary>
	internal class OnlineMeetingSettingsType
	{
		public LobbyBypassType LobbyBypass;

		/// <summary>
		/// This property defines who gets access to an online meeting without any intervention from the lobby.
		/// </summary>
		public OnlineMeetingAccessLevelType AccessLevel;

		/// <summary>
		/// This property specifies who are permitted to present in the meeting.
		/// </summary>
		public PresentersType Presenters;
	}
}
