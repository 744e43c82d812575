namespace Rebex.Net
{
	/// <summary>
	/// Written from its one caller, ImapSortOrderOptions, with the members it names.
	/// </summary>
	internal enum ImapSortMechanism
	{
		Server,
		Client,
	}
}
