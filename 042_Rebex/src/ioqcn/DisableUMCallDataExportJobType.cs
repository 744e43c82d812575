namespace ioqcn
{
	/// <summary>
	/// Represents an operation for disabling a voicemail export job using job identifier.
	/// </summary>
	internal class DisableUMCallDataExportJobType : pyhvi
	{
		/// <summary>
		/// Both the job id and the mailbox identify which export job to disable.
		/// </summary>
		public duzzj JobId;

		public kmmsu Mailbox;
	}
}
