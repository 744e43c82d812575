/*
 * Maps four sort-order strings, tree or date order each ascending or descending, onto cqtxb
 * members through a case-sensitive switch.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class ConversationNodeSortOrderParser
	{
		public static cqtxb Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "TreeOrderAscending":
				return cqtxb.rjycv;
			case "TreeOrderDescending":
				return cqtxb.bppbe;
			case "DateOrderAscending":
				return cqtxb.fpsgl;
			case "DateOrderDescending":
				return cqtxb.temjt;
			// Input is not trimmed, so "DateOrderAscending " with a trailing space matches nothing
			// and throws.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ConversationNodeSortOrder'.", new object[] { value }));
			}
		}
	}
}
