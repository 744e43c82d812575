namespace ioqcn
{
	/// <summary>
	/// Represents an operation for creating new voicemail export job.
	/// </summary>
	internal class CreateUMCallDataExportJobType : pyhvi
	{
		/// <summary>
		/// Unique key identifying a block call data export.
		/// </summary>
		public duzzj JobId;

		/// <summary>
		/// Job schedules defining the periods at which batch export should occur.
		/// </summary>
		public itszt[] Schedules;
	}
}
