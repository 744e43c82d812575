#pragma warning disable U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

namespace rnvax
{
	using System;

	/// <summary>
	/// Arguments of events raised when a banner is received from the peer.
	/// </summary>
	public class SshBannerEventArgs : EventArgs
	{
		private readonly string banner;

        /// <summary>
        /// Banner received from peer.
        /// </summary>
		public string Banner
		{
			get { return this.banner; }
		}

		/// <summary>
		/// The banner is stored as given; null is not rejected.
		/// </summary>
		public SshBannerEventArgs(string banner)
		{
			this.banner = banner;
		}
	}
}

#pragma warning restore U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048
