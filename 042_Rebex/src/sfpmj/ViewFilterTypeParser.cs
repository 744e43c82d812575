/*
 * Maps one of ten view-filter strings, covering message, task and clutter filters, onto the
 * corresponding ccpqy member by exact string match.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class ViewFilterTypeParser
	{
		public static ccpqy Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "All":
				return ccpqy.ilxyx;
			case "Flagged":
				return ccpqy.icaad;
			case "HasAttachment":
				return ccpqy.hqvmc;
			case "ToOrCcMe":
				return ccpqy.kwyas;
			case "Unread":
				return ccpqy.laotr;
			case "TaskActive":
				return ccpqy.ipeyl;
			case "TaskOverdue":
				return ccpqy.lowed;
			case "TaskCompleted":
				return ccpqy.cvlou;
			case "NoClutter":
				return ccpqy.lvjmx;
			case "Clutter":
				return ccpqy.audvq;
			// Null, empty or unlisted filter names throw InvalidOperationException with the value
			// in the message, so no default filter is chosen.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ViewFilterType'.", new object[] { value }));
			}
		}
	}
}
