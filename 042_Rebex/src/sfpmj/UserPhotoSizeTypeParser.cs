/*
 * Converts a photo-size string of the form "HR<n>x<n>" into one of nine zhnia members, from 48x48
 * up to 648x648.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class UserPhotoSizeTypeParser
	{
		public static zhnia Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "HR48x48":
				return zhnia.zegyt;
			case "HR64x64":
				return zhnia.wflcy;
			case "HR96x96":
				return zhnia.xjrfu;
			case "HR120x120":
				return zhnia.utset;
			case "HR240x240":
				return zhnia.bshqr;
			case "HR360x360":
				return zhnia.tspqk;
			case "HR432x432":
				return zhnia.kmqvv;
			case "HR504x504":
				return zhnia.nyjbn;
			case "HR648x648":
				return zhnia.gjcyh;
			// An unlisted size such as "HR100x100" is not rounded to a neighbouring member, and it
			// throws like any other unmatched text.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'UserPhotoSizeType'.", new object[] { value }));
			}
		}
	}
}
