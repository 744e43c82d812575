/*
 * Maps the five TaskItemStatus values handled by its switches to XML tokens spelled like the
 * members. Write emits the token as text content and ToValueString returns it. The two switches
 * must hold the same cases, and any other value throws ArgumentOutOfRangeException for the
 * parameter "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class TaskItemStatusConverter
	{
		/// <summary>
		/// Writes one token per call. Unmapped statuses throw before the writer is touched, so
		/// nothing is emitted for them.
		/// </summary>
		public static void Write(XmlWriter writer, TaskItemStatus value)
		{
			TaskItemStatus status = value;
			switch (status)
			{
			case TaskItemStatus.NotStarted:
				writer.WriteValue("NotStarted");
				break;
			case TaskItemStatus.InProgress:
				writer.WriteValue("InProgress");
				break;
			case TaskItemStatus.Completed:
				writer.WriteValue("Completed");
				break;
			case TaskItemStatus.WaitingOnOthers:
				writer.WriteValue("WaitingOnOthers");
				break;
			case TaskItemStatus.Deferred:
				writer.WriteValue("Deferred");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// For example, TaskItemStatus.WaitingOnOthers returns "WaitingOnOthers". There is no
		/// fallback token, so an unknown status throws.
		/// </summary>
		public static string ToValueString(TaskItemStatus value)
		{
			TaskItemStatus status = value;
			string result;
			switch (status)
			{
			case TaskItemStatus.NotStarted:
				result = "NotStarted";
				break;
			case TaskItemStatus.InProgress:
				result = "InProgress";
				break;
			case TaskItemStatus.Completed:
				result = "Completed";
				break;
			case TaskItemStatus.WaitingOnOthers:
				result = "WaitingOnOthers";
				break;
			case TaskItemStatus.Deferred:
				result = "Deferred";
				break;
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
			return result;
		}
	}
}
