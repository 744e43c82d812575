/*
 * Maps one of four exact strings, "LatestReply", "Other", "Subject" or "Signature", to a member of
 * svpjr. Any other text falls through to InvalidOperationException.
 */
using System;

namespace kdtpl
{
	internal class EmailPositionTypeParser
	{
		public static svpjr Parse(String value)
		{
			if ((value == "LatestReply"))
			{
				return svpjr.ywqsy;
			}
			if ((value == "Other"))
			{
				return svpjr.ikhju;
			}
			if ((value == "Subject"))
			{
				return svpjr.znhuv;
			}
			if ((value == "Signature"))
			{
				return svpjr.qiseu;
			}
			throw new System.InvalidOperationException(qualo.jdzth("Could not parse string enum value \'{0}\' to enum type \'EmailPositionType\'.", (object) value));
		}
	}
}
