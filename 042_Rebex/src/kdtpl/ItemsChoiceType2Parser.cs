/*
 * Converts "Create", "Update", "Delete" or "ReadFlagChange" into the matching kvunf member, and
 * throws for any other string.
 */
using System;
using System.Xml.Serialization;

namespace kdtpl {
	internal class ItemsChoiceType2Parser {
		public static kvunf Parse(string value) {
			switch (value) {
				case "Create":
					return kvunf.drilg;
				case "Update":
					return kvunf.wjhoi;
				case "Delete":
					return kvunf.dbcfn;
				case "ReadFlagChange":
					return kvunf.ztsna;
				default:
					// Case differences, null and empty input all reach this throw.
					throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType2'.", value));
			}
		}
	}
}
