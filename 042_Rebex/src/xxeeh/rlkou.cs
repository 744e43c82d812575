/*
 * Declares the three send-prompt values for serialization in the Exchange types namespace, and a
 * parser that accepts only their exact names: None, Send and VotingOption.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace xxeeh
{
	[XmlTypeAttribute(AnonymousType = true, Namespace = "http://schemas.microsoft.com/exchange/services/2006/typ" +
	    "es")]
	[DataContractAttribute(Namespace = "http://schemas.microsoft.com/exchange/services/2006/types")]
	public enum SendPromptType
	{
		/// <summary>
		/// None is the first member, value 0, so an unset field holds it; Send is 1 and
		/// VotingOption is 2.
		/// </summary>
		None,

		Send,

		VotingOption,
	} // end enum SendPromptType

	internal class SendPromptTypeParser
	{
		public static SendPromptType Parse(string value)
		{
			switch (value)
			{
				case "None":
					return SendPromptType.None;
				case "Send":
					return SendPromptType.Send;
				case "VotingOption":
					return SendPromptType.VotingOption;
				default:
					throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'SendPromptType'.", value));
			}
		}
	}
}
