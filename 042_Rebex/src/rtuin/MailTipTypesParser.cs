/*
 * Parses one mail-tip kind name, from "All" through "Scope", into its klpps member. The eleven
 * names and their indexes 0 to 10 live in a dictionary that Parse creates when the static field
 * rjkkm.oouor is still null, and that all later calls share. A failed lookup or a null argument
 * ends in an InvalidOperationException whose message names the type MailTipTypes.
 */
namespace rtuin
{
	internal class MailTipTypesParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.klpps" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.klpps" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.klpps Parse(global::System.String value)
		{
			if (value != null)
			{
				if (rjkkm.oouor == null)
				{
					global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> dictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32>(11);
					dictionary.Add("All", 0);
					dictionary.Add("OutOfOfficeMessage", 1);
					dictionary.Add("MailboxFullStatus", 2);
					dictionary.Add("CustomMailTip", 3);
					dictionary.Add("ExternalMemberCount", 4);
					dictionary.Add("TotalMemberCount", 5);
					dictionary.Add("MaxMessageSize", 6);
					dictionary.Add("DeliveryRestriction", 7);
					dictionary.Add("ModerationStatus", 8);
					dictionary.Add("InvalidRecipient", 9);
					dictionary.Add("Scope", 10);
					rjkkm.oouor = dictionary;
				}

				global::System.Int32 index;
				// For example, "MaxMessageSize" is stored with index 6, and case 6 returns htfxz.
				// Adding a name means adding both a table entry and a matching case, or the new
				// name would reach the throw.
				if (rjkkm.oouor.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return global::rtuin.klpps.hapdz;
					case 1:
						return global::rtuin.klpps.lvjtp;
					case 2:
						return global::rtuin.klpps.mxrbs;
					case 3:
						return global::rtuin.klpps.xgtje;
					case 4:
						return global::rtuin.klpps.zdjna;
					case 5:
						return global::rtuin.klpps.upcoh;
					case 6:
						return global::rtuin.klpps.htfxz;
					case 7:
						return global::rtuin.klpps.xtnag;
					case 8:
						return global::rtuin.klpps.czohu;
					case 9:
						return global::rtuin.klpps.whiwt;
					case 10:
						return global::rtuin.klpps.poccr;
					}
				}
			}

			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'MailTipTypes\'.", (global::System.Object)value));
		}
	}
}
