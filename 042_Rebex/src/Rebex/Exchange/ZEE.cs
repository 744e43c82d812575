/*
 * Maps a photo-size token to the UserPhotoSizeType member of the same name through an exact string
 * switch, and throws InvalidOperationException for anything not listed.
 */
using System;
using System.Xml.Serialization;
using Rebex.Networking;

namespace Rebex.Exchange
{
	class ZEE
	{
		public ZEE()
		{
		}
		
		public static UserPhotoSizeType D(string value)
		{
			switch (value) 
			{
				// Labels copy the member names exactly, including the HR prefix and the lower-case
				// x, so "48x48" or "HR48X48" match nothing.
				case "HR48x48" :
					return UserPhotoSizeType.HR48x48;
				case "HR64x64" :
					return UserPhotoSizeType.HR64x64;
				case "HR96x96" :
					return UserPhotoSizeType.HR96x96;
				case "HR120x120" :
					return UserPhotoSizeType.HR120x120;
				case "HR240x240" :
					return UserPhotoSizeType.HR240x240;
				case "HR360x360" :
					return UserPhotoSizeType.HR360x360;
				case "HR432x432" :
					return UserPhotoSizeType.HR432x432;
				case "HR504x504" :
					return UserPhotoSizeType.HR504x504;
				case "HR648x648" :
					return UserPhotoSizeType.HR648x648;
			}
            // Only these nine sizes parse; any size not listed, or null, ends here.
            throw new InvalidOperationException(string.Format("Could not parse string enum value '{0}' to enum type 'UserPhotoSizeType'.", value));
        }
	}
}
