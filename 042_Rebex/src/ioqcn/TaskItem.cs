namespace ioqcn
{
	/// <summary>
	/// Represents a task item the Exchange mailbox.
	/// </summary>
	/// <threadsafety static="true" instance="false"/>
	/// <preliminary/>
	internal class TaskItem : pyhvi
	{
		/// <summary>
		/// Task details are kept as an opaque payload.
		/// </summary>
		public jbkni TaskData;
	}
}
