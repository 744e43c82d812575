namespace ioqcn
{
	/// <summary>
	/// Base class of responses to item and folder operations.
	/// </summary>
	internal abstract class ResponseMessageBase : pyhvi
	{
		public kmmsu Mailbox;

		/// <summary>
		/// Abstract so only concrete response types are created.
		/// </summary>
		protected ResponseMessageBase()
		{
		}
	}
}
