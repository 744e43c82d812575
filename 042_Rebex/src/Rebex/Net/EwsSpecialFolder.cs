namespace Rebex.Net
{
	/// <summary>
	/// Defines special folders of the mailbox.
	/// </summary>
	public enum EwsSpecialFolder
	{
		/// <summary>
		/// Root folder of the folder tree.
		/// </summary>
		Root = 0,

		/// <summary>
		/// Mailbox inbox folder.
		/// </summary>
		Inbox = 1,

		/// <summary>
		/// Mailbox drafts folder.
		/// </summary>
		Drafts = 2,

		/// <summary>
		/// Mailbox calendar folder.
		/// </summary>
		Calendar = 3,

		/// <summary>
		/// mailbox task folder.
		/// </summary>
		Tasks = 4,

		/// <summary>
		/// Mailbox contacts folder.
		/// </summary>
		Contacts = 5,

		/// <summary>
		/// Mailbox DeletedItems folder.
		/// </summary>
		DeletedItems = 6,

		/// <summary>
		/// Mailbox spam folder.
		/// </summary>
		JunkEmail = 7,

		/// <summary>
		/// Mailbox outbox folder. Message in the folder are in transition.
		/// </summary>
		Outbox = 8,

		/// <summary>
		/// Mailbox sent items folder.
		/// </summary>
		SentItems = 9,

		/// <summary>
		/// Mailbox PublicFolders virtual folder.
		/// </summary>
		PublicFolders = 10,
	}
}
