/*
 * Maps the seven tonyt members to action words, from None through PermanentlyDelete and
 * MoveToArchive. Write emits the word through an XmlWriter and ToText returns it; the two switches
 * must list the same pairs.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace alvodor
{
	internal class RetentionActionFormatter
	{
		public static void Write(XmlWriter xw, tonyt value)
		{
			switch (value)
			{
				// None is a real member with its own text, so Write outputs the word None rather
				// than skipping the value.
				case tonyt.gjirk:
					xw.WriteValue("None");
					break;
				case tonyt.huhus:
					xw.WriteValue("MoveToDeletedItems");
					break;
				case tonyt.wfkaw:
					xw.WriteValue("MoveToFolder");
					break;
				case tonyt.znmnr:
					xw.WriteValue("DeleteAndAllowRecovery");
					break;
				case tonyt.yvzrv:
					xw.WriteValue("PermanentlyDelete");
					break;
				case tonyt.hsfum:
					xw.WriteValue("MarkAsPastRetentionLimit");
					break;
				case tonyt.xocex:
					xw.WriteValue("MoveToArchive");
					break;
				default:
					// Any other tonyt value throws before any output.
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
		/// <summary>
		/// Returns what Write would write and throws for the same values.
		/// </summary>
		public static string ToText(tonyt value)
		{
			switch (value)
			{
				case tonyt.gjirk:
					return "None";
				case tonyt.huhus:
					return "MoveToDeletedItems";
				case tonyt.wfkaw:
					return "MoveToFolder";
				case tonyt.znmnr:
					return "DeleteAndAllowRecovery";
				case tonyt.yvzrv:
					return "PermanentlyDelete";
				case tonyt.hsfum:
					return "MarkAsPastRetentionLimit";
				case tonyt.xocex:
					return "MoveToArchive";
				default:
					throw new ArgumentOutOfRangeException("value", bhyyi.koaov("Argument value '{0}' is out of range of valid values.", value));
			}
		}
	}
}
