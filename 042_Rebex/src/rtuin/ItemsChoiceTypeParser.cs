/*
 * Converts an event-kind name such as "NewMailEvent" into the matching afdhr member. A dictionary
 * of the eight accepted names, each tied to an index from 0 to 7, is built on the first non-null
 * call and kept in the static field rjkkm.gqzzu. Later calls only look names up in it, and the
 * index found selects the enum member in the switch.
 */
namespace rtuin
{
	internal class ItemsChoiceTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.afdhr" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.afdhr" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.afdhr Parse(global::System.String value)
		{
			// A null value skips the lookup, since TryGetValue would throw ArgumentNullException
			// on a null key. It goes straight to the InvalidOperationException at the end instead.
			if (value != null)
			{
				if (rjkkm.gqzzu == null)
				{
					global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> dictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32>(8);
					dictionary.Add("CopiedEvent", 0);
					dictionary.Add("CreatedEvent", 1);
					dictionary.Add("DeletedEvent", 2);
					dictionary.Add("FreeBusyChangedEvent", 3);
					dictionary.Add("ModifiedEvent", 4);
					dictionary.Add("MovedEvent", 5);
					dictionary.Add("NewMailEvent", 6);
					dictionary.Add("StatusEvent", 7);
					rjkkm.gqzzu = dictionary;
				}

				global::System.Int32 index;
				if (rjkkm.gqzzu.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return global::rtuin.afdhr.lnzud;
					case 1:
						return global::rtuin.afdhr.gzqao;
					case 2:
						return global::rtuin.afdhr.zsvyn;
					case 3:
						return global::rtuin.afdhr.cipqh;
					case 4:
						return global::rtuin.afdhr.iaapy;
					case 5:
						return global::rtuin.afdhr.grtnn;
					case 6:
						return global::rtuin.afdhr.tltqm;
					case 7:
						return global::rtuin.afdhr.spilz;
					}
				}
			}

			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ItemsChoiceType\'.", (global::System.Object)value));
		}
	}
}
