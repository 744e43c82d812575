/*
 * Maps one of eight comparison-mode names to its rymsx member. A name-to-index dictionary is
 * created lazily in the static field rjkkm.omzqa and reused by every later call, and the index it
 * returns picks the result in a switch. Null input, and any text not among the eight keys, ends at
 * the InvalidOperationException.
 */
namespace rtuin
{
	internal class ContainmentComparisonTypeParser
	{
		/// <summary>
		/// Converts string into enum of type <see cref="global::rtuin.rymsx" />.
		/// </summary>
		/// <param name="value">String value to convert.</param>
		/// <returns>Enum value of type <see cref="global::rtuin.rymsx" />.</returns>
		/// <exception cref="System.InvalidOperationException">The attempted conversion is not valid.</exception>
		public static global::rtuin.rymsx Parse(global::System.String value)
		{
			if (value != null)
			{
				if (rjkkm.omzqa == null)
				{
					global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32> dictionary = new global::System.Collections.Generic.Dictionary<global::System.String, global::System.Int32>(8);
					dictionary.Add("Exact", 0);
					dictionary.Add("IgnoreCase", 1);
					dictionary.Add("IgnoreNonSpacingCharacters", 2);
					dictionary.Add("Loose", 3);
					dictionary.Add("IgnoreCaseAndNonSpacingCharacters", 4);
					dictionary.Add("LooseAndIgnoreCase", 5);
					dictionary.Add("LooseAndIgnoreNonSpace", 6);
					dictionary.Add("LooseAndIgnoreCaseAndIgnoreNonSpace", 7);
					rjkkm.omzqa = dictionary;
				}

				global::System.Int32 index;
				// Matching is ordinal and case-sensitive, so "Loose" gives 3 and gdlbn, but
				// "loose" throws. The numbers stored in the table must stay in step with the case
				// labels below.
				if (rjkkm.omzqa.TryGetValue(value, out index))
				{
					switch (index)
					{
					case 0:
						return global::rtuin.rymsx.urjsm;
					case 1:
						return global::rtuin.rymsx.jrevw;
					case 2:
						return global::rtuin.rymsx.zeqpz;
					case 3:
						return global::rtuin.rymsx.gdlbn;
					case 4:
						return global::rtuin.rymsx.bdfbw;
					case 5:
						return global::rtuin.rymsx.gohwq;
					case 6:
						return global::rtuin.rymsx.qqzdw;
					case 7:
						return global::rtuin.rymsx.konlz;
					}
				}
			}

			throw new global::System.InvalidOperationException(global::rtuin.hhbsn.ojryw("Could not parse string enum value \'{0}\' to enum type \'ContainmentComparisonType\'.", (global::System.Object)value));
		}
	}
}
