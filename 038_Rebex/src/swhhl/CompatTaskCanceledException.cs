/*
 * Exception for canceled CompatTasks; Wait throws it wrapped in a ygwpe when the task's status is
 * Canceled. The protected constructor restores an instance through standard serialization.
 */
using swhhl;
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
namespace swhhl
{
	[Serializable]
	[DebuggerStepThrough]
	internal class CompatTaskCanceledException : OperationCanceledException
	{
		public CompatTaskCanceledException() : base("A task was canceled.")
		{
		}
		public CompatTaskCanceledException(string message) : base(message)
		{
		}
		public CompatTaskCanceledException(string message, Exception innerException) : base(message, innerException)
		{
		}
		protected CompatTaskCanceledException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
