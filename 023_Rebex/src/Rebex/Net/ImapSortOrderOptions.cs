namespace Rebex.Net
{
	/// <summary>
	/// IMAP SORT order options.
	/// </summary>
	internal class ImapSortOrderOptions
	{
		/// <summary>
		/// Controls if SORT call will be made without verification of support for this extension by current server.
		/// </summary>
		public bool IgnoreCapability { get; set; }

		/// <summary>
		/// Enables or disables client side sorting if server does not support sorting.
		/// </summary>
		public bool ClientSideSortingEnabled { get; set; }

		/// <summary>
		/// Enables or disables paging in case when client side sorting is turned on.
		/// </summary>
		public bool PagingEnabled { get; set; }

		/// <summary>
		/// Enables or disable browsing mode where is allowed additional trip to server to fetch additional information about messages.
		/// </summary>
		public bool BrowsingModeEnabled { get; set; }

		/// <summary>
		/// Preferred sort mechanism.
		/// </summary>
		public ImapSortMechanism PreferredMechanism { get; set; }

		/// <summary>
		/// Fallback sorting mechanism.
		/// </summary>
		public ImapSortMechanism FallbackMechanism { get; set; }

		internal bool InternalOption { get; set; }

		/// <summary>
		/// Internal, so instances come only from this assembly. IgnoreCapability,
		/// BrowsingModeEnabled and InternalOption keep their default of false.
		/// </summary>
		internal ImapSortOrderOptions()
		{
			ClientSideSortingEnabled = true;
			PagingEnabled = true;
			// Server is preferred and Client is the fallback. ClientSideSortingEnabled and
			// PagingEnabled are set true above, so by default the Client fallback is enabled and
			// pages.
			PreferredMechanism = ImapSortMechanism.Server;
			FallbackMechanism = ImapSortMechanism.Client;
		}
	}
}
