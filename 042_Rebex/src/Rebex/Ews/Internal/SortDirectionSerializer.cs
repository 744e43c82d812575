/*
 * Turns a SortDirection into its XML text, Ascending or Descending, either by writing it to an
 * XmlWriter or by returning it as a string.
 */
using System;
using System.Xml;

namespace Rebex.Ews.Internal {
	internal class SortDirectionSerializer {
		public static void Write(XmlWriter writer, SortDirection value) {
			switch (value) {
				case SortDirection.Ascending:
					writer.WriteValue("Ascending");
					return;
				case SortDirection.Descending:
					writer.WriteValue("Descending");
					return;
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] {value}));
			}
		}

		/// <summary>
		/// Gives the same text Write emits, and throws the same ArgumentOutOfRangeException for
		/// undefined values such as (SortDirection)5.
		/// </summary>
		public static string ToXmlString(SortDirection value) {
			switch (value) {
				case SortDirection.Ascending:
					return "Ascending";
				case SortDirection.Descending:
					return "Descending";
				default:
					throw new ArgumentOutOfRangeException("value", StringUtil.Format("Argument value '{0}' is out of range of valid values.", new object[] {value}));
			}
		}

	}


}
