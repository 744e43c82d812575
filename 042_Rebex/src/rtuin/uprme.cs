/*
 * Maps exactly "Default" or "Anonymous" to a pnoqt member; other casings, other text and null all
 * throw InvalidOperationException.
 */
using rtuin;

namespace rtuin {
	internal class uprme {
		public static pnoqt ggmhy(string value) {
			switch (value) {
			case "Default":
                return pnoqt.sysoc;
			case "Anonymous":
                return pnoqt.xoaox;
			}
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'DistinguishedUserType\'.");
		}
	}
}
