/*
 * Turns a permission-level name from text into the matching jeknh member. It throws
 * InvalidOperationException when the text is null or is not one of the twelve known names. Parse
 * builds a name-to-index table on its first call and stores it in the shared static field
 * rjkkm.kxmnj for later calls to reuse. It looks the text up in that table, and a switch turns the
 * index into the enum member.
 */
namespace rtuin
{
	internal class CalendarPermissionLevelTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.jeknh" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.jeknh" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.jeknh Parse(global::System.String value)
		{
			if (value != null)
			{
				if (rjkkm.kxmnj == null)
				{
					// Capacity 12 matches the twelve entries added below, so the table never has
					// to grow. Each key may appear only once, because Add throws on a duplicate.
					global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> dictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32>(12);
					dictionary.Add("None", 0);
					dictionary.Add("Owner", 1);
					dictionary.Add("PublishingEditor", 2);
					dictionary.Add("Editor", 3);
					dictionary.Add("PublishingAuthor", 4);
					dictionary.Add("Author", 5);
					dictionary.Add("NoneditingAuthor", 6);
					dictionary.Add("Reviewer", 7);
					dictionary.Add("Contributor", 8);
					dictionary.Add("FreeBusyTimeOnly", 9);
					dictionary.Add("FreeBusyTimeAndSubjectAndLocation", 10);
					dictionary.Add("Custom", 11);
					rjkkm.kxmnj = dictionary;
				}

				global::System.Int32 index;
				// The lookup is exact and case-sensitive. "Editor" yields index 3 and so ihjbw,
				// while "editor" or an empty string finds nothing and falls through to the throw.
				if (rjkkm.kxmnj.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return global::rtuin.jeknh.bauxl;
					case 1:
						return global::rtuin.jeknh.yzvpc;
					case 2:
						return global::rtuin.jeknh.xomik;
					case 3:
						return global::rtuin.jeknh.ihjbw;
					case 4:
						return global::rtuin.jeknh.uwewu;
					case 5:
						return global::rtuin.jeknh.gjagz;
					case 6:
						return global::rtuin.jeknh.dqker;
					case 7:
						return global::rtuin.jeknh.yvgrk;
					case 8:
						return global::rtuin.jeknh.vvucb;
					case 9:
						return global::rtuin.jeknh.rmags;
					case 10:
						return global::rtuin.jeknh.eakge;
					case 11:
						return global::rtuin.jeknh.djibt;
					}
				}
			}

			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'CalendarPermissionLevelType\'.", (global::System.Object)value));
		}
	}
}
