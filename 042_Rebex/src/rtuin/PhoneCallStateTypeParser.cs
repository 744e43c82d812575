/*
 * Converts a phone-call state name such as "Connected" or "Forwarding" into its thpmd member. On
 * the first call with non-null text, Parse fills a dictionary of the eight state names, indexed 0
 * to 7, and saves it in the static field rjkkm.wbowy for later calls to reuse. The index found
 * there chooses the enum member in a switch.
 */
namespace rtuin
{
	internal class PhoneCallStateTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.thpmd" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.thpmd" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.thpmd Parse(global::System.String value)
		{
			if (value != null)
			{
				if (rjkkm.wbowy == null)
				{
					global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> dictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32>(8);
					dictionary.Add("Idle", 0);
					dictionary.Add("Connecting", 1);
					dictionary.Add("Alerted", 2);
					dictionary.Add("Connected", 3);
					dictionary.Add("Disconnected", 4);
					dictionary.Add("Incoming", 5);
					dictionary.Add("Transferring", 6);
					dictionary.Add("Forwarding", 7);
					rjkkm.wbowy = dictionary;
				}

				global::System.Int32 index;
				// "Disconnected" yields 4 and so eyzrd. Text outside the eight keys, which are
				// compared case-sensitively, skips the switch and falls to the throw.
				if (rjkkm.wbowy.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return global::rtuin.thpmd.bxwsk;
					case 1:
						return global::rtuin.thpmd.fffbw;
					case 2:
						return global::rtuin.thpmd.ackvw;
					case 3:
						return global::rtuin.thpmd.vqczm;
					case 4:
						return global::rtuin.thpmd.eyzrd;
					case 5:
						return global::rtuin.thpmd.ljmwt;
					case 6:
						return global::rtuin.thpmd.zgqvw;
					case 7:
						return global::rtuin.thpmd.ktspc;
					}
				}
			}

			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'PhoneCallStateType\'.", (global::System.Object)value));
		}
	}
}
