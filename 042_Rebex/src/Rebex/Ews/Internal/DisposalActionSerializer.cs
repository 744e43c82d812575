/*
 * Turns a DisposalAction into its XML text, Delete or Archive, either by writing it to an
 * XmlWriter or by returning it as a string.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal {
	internal class DisposalActionSerializer {
		public static void Write(XmlWriter writer, DisposalAction value) {
			switch (value) {
				case DisposalAction.Delete:
					writer.WriteValue("Delete");
					return;
				case DisposalAction.Archive:
					writer.WriteValue("Archive");
					return;
				default:
					// Values outside the two named members, such as a cast integer, throw here, so
					// nothing is written for them.
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] {value}));
			}
		}

		public static string ToXmlString(DisposalAction value) {
			switch (value) {
				case DisposalAction.Delete:
					return "Delete";
				case DisposalAction.Archive:
					return "Archive";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] {value}));
			}
		}

	}


}
