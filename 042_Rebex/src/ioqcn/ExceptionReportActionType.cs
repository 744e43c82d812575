namespace ioqcn
{
	/// <summary>
	/// Contains a list of recipients that trigger the action.
	/// </summary>
	internal class ExceptionReportActionType : fufcv
	{
		/// <summary>
		/// Recipients may be null.
		/// </summary>
		public string[] Recipients;
	}
}
