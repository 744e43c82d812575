/*
 * Maps one of nine size strings to UserPhotoSizeType, comparing the whole text case-sensitively.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class UserPhotoSizeTypeParser
	{
		public static UserPhotoSizeType Parse(string value)
		{
			switch (value)
			{
				// Each name needs the upper-case prefix and a lower-case x, so "HR48X48" and
				// "hr48x48" both fail.
				case "HR48x48":
					return UserPhotoSizeType.HR48x48;
				case "HR64x64":
					return UserPhotoSizeType.HR64x64;
				case "HR96x96":
					return UserPhotoSizeType.HR96x96;
				case "HR120x120":
					return UserPhotoSizeType.HR120x120;
				case "HR240x240":
					return UserPhotoSizeType.HR240x240;
				case "HR360x360":
					return UserPhotoSizeType.HR360x360;
				case "HR432x432":
					return UserPhotoSizeType.HR432x432;
				case "HR504x504":
					return UserPhotoSizeType.HR504x504;
				case "HR648x648":
					return UserPhotoSizeType.HR648x648;
				// Sizes not in the list, such as "HR100x100", throw InvalidOperationException
				// instead of being rounded to a near size. Null input throws too.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'UserPhotoSizeType'.", value));
			}
		}
	}
}
