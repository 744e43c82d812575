/*
 * Maps "Create", "Update" and "Remove" onto the three wgipo members using exact, case-sensitive
 * comparison.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class HoldActionTypeParser
	{
		public static wgipo Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "Create":
				return wgipo.yftpu;
			case "Update":
				return wgipo.fcfgu;
			case "Remove":
				return wgipo.istuy;
			// Any other spelling, such as "create", throws with the value in the message.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'HoldActionType'.", new object[] { value }));
			}
		}
	}
}
