namespace ioqcn
{
	/// <summary>
	/// Represents a message read receipt in an Exchange mailbox, e.g. <c>REPORT.IPM.Note.IPNRN</c>.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class ReadReceiptMessage : pyhvi
	{
		/// <summary>
		/// Null unless the server supplied a recipient.
		/// </summary>
		public kmmsu ReceivedBy;
	}
}
