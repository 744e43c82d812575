/*
 * Reads a permission-level name into the matching gcozo member, using a dictionary cached in
 * rjkkm.yhrsz and a switch on the index it returns. This table is separate from the calendar
 * permission-level one: it holds ten names, lacks the two free/busy levels, and gives "Custom"
 * index 9 rather than 11. Null or unrecognised input raises InvalidOperationException.
 */
namespace rtuin
{
	internal class PermissionLevelTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.gcozo" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.gcozo" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.gcozo Parse(global::System.String value)
		{
			if (value != null)
			{
				// The table is built only while this field is null. Because the cache is distinct
				// from rjkkm.kxmnj, a name such as "FreeBusyTimeOnly" that the calendar parser
				// accepts is rejected here.
				if (rjkkm.yhrsz == null)
				{
					global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> dictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32>(10);
					dictionary.Add("None", 0);
					dictionary.Add("Owner", 1);
					dictionary.Add("PublishingEditor", 2);
					dictionary.Add("Editor", 3);
					dictionary.Add("PublishingAuthor", 4);
					dictionary.Add("Author", 5);
					dictionary.Add("NoneditingAuthor", 6);
					dictionary.Add("Reviewer", 7);
					dictionary.Add("Contributor", 8);
					dictionary.Add("Custom", 9);
					rjkkm.yhrsz = dictionary;
				}

				global::System.Int32 index;
				if (rjkkm.yhrsz.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return global::rtuin.gcozo.mxknm;
					case 1:
						return global::rtuin.gcozo.lmzkr;
					case 2:
						return global::rtuin.gcozo.atoqk;
					case 3:
						return global::rtuin.gcozo.vhzfo;
					case 4:
						return global::rtuin.gcozo.medgu;
					case 5:
						return global::rtuin.gcozo.tpnie;
					case 6:
						return global::rtuin.gcozo.wzvqw;
					case 7:
						return global::rtuin.gcozo.lpwhc;
					case 8:
						return global::rtuin.gcozo.fjhfl;
					case 9:
						return global::rtuin.gcozo.ogkgi;
					}
				}
			}

			// Any name outside the ten-entry table ends here, including a known name written with
			// different capitalisation.
			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'PermissionLevelType\'.", (global::System.Object)value));
		}
	}
}
