/*
 * Converts the six TaskDelegateState values handled by its switches into XML tokens with the same
 * spelling. Write emits the token as text through the XmlWriter and ToValueString returns it. Both
 * switches list the same cases, and any value without a case throws ArgumentOutOfRangeException
 * for the parameter "value".
 */
using System;

using System.Xml;



namespace Ews.Infrastructure
{
	internal class TaskDelegateStateConverter
	{
		/// <summary>
		/// Each case writes one token. The default branch throws without using the writer, so a
		/// rejected state leaves no partial text.
		/// </summary>
		public static void Write(XmlWriter writer, TaskDelegateState value)
		{
			TaskDelegateState state = value;
			switch (state)
			{
			case TaskDelegateState.NoMatch:
				writer.WriteValue("NoMatch");
				break;
			case TaskDelegateState.OwnNew:
				writer.WriteValue("OwnNew");
				break;
			case TaskDelegateState.Owned:
				writer.WriteValue("Owned");
				break;
			case TaskDelegateState.Accepted:
				writer.WriteValue("Accepted");
				break;
			case TaskDelegateState.Declined:
				writer.WriteValue("Declined");
				break;
			// Max is handled like the other members and written as the token "Max"; it is not
			// treated as a bound or rejected.
			case TaskDelegateState.Max:
				writer.WriteValue("Max");
				break;
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
		}

		/// <summary>
		/// For example, TaskDelegateState.Declined returns "Declined", and an unmapped state throws
		/// rather than returning "NoMatch".
		/// </summary>
		public static string ToValueString(TaskDelegateState value)
		{
			TaskDelegateState state = value;
			string result;
			switch (state)
			{
			case TaskDelegateState.NoMatch:
				result = "NoMatch";
				break;
			case TaskDelegateState.OwnNew:
				result = "OwnNew";
				break;
			case TaskDelegateState.Owned:
				result = "Owned";
				break;
			case TaskDelegateState.Accepted:
				result = "Accepted";
				break;
			case TaskDelegateState.Declined:
				result = "Declined";
				break;
			case TaskDelegateState.Max:
				result = "Max";
				break;
			default:
				throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", value));
			}
			return result;
		}
	}
}
