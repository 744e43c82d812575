namespace ioqcn
{
	/// <summary>
	/// Represents an operation for getting all the mailbox statistics in an organization that match the input options.
	/// </summary>
	internal class FindMailboxStatisticsByMailboxesType : pyhvi
	{
		public ielem[] Mailboxes;

		/// <summary>
		/// Scope is always sent; it has no Specified flag.
		/// </summary>
		public xqcyd Scope;
	}
}
