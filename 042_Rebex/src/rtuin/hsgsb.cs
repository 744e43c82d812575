/*
 * Maps exactly "StatisticsOnly" or "PreviewOnly" to a syjjm member; any other text, null included,
 * throws InvalidOperationException.
 */
using rtuin;

namespace rtuin {
	internal class hsgsb {
		public static syjjm pgzsd(string value) {
			switch (value) {
			case "StatisticsOnly":
                return syjjm.obdek;
			case "PreviewOnly":
                return syjjm.ssppr;
			}
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'SearchResultType\'.");
		}
	}
}
