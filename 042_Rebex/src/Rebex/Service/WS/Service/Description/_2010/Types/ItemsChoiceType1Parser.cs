/*
 * Turns "Create", "Delete" or "Update" into the ItemsChoiceType1 member of the same name, and
 * throws for any other string.
 */
using System;
using System.Xml.Serialization;
using Rebex.Security.Cryptography;
using Rebex.Xml.Serialization;

namespace Rebex.Service.WS.Service.Description._2010.Types {
	internal class ItemsChoiceType1Parser {
		
		public static ItemsChoiceType1 Parse(string value) {
			switch (value) {
				case "Create":
					return ItemsChoiceType1.Create;
				case "Delete":
					return ItemsChoiceType1.Delete;
				case "Update":
					return ItemsChoiceType1.Update;
			}
			// Null, empty or differently cased input reaches this throw.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ItemsChoiceType1'.", value));
		}
	}
}
