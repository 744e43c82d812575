using Rebex;
using Rebex.Net;


namespace bxolu
{
	/// <summary>
	/// Assembly information.
	/// </summary>
	static internal class TelnetVersion
	{
		/// <summary>
		/// Gets release information of the current Telnet component.
		/// </summary>
		static public utvln GetReleaseInfo()
		{
			// The serial number and the version's last part must match; platforms are stated as
			// plain text.
			return new utvln(
				meoul.Telnet,
				"Telnet",
				9119,
				"7.0.9119",
				".NET Framework 4.0-4.8",
				ymdhw.None
			);
		}
	}
}
