/*
 * Accepts the same five spellings as rkule.hkuuf yet returns kwpuv members, so "And" yields
 * kwpuv.gqxkp here; text outside them, null included, throws InvalidOperationException.
 */
using rtuin;

namespace rtuin {
	internal class vhznk {
		public static kwpuv eyisc(string value) {
			switch (value) {
			case "AllInternal":
                return kwpuv.vrpep;
			case "And":
                return kwpuv.gqxkp;
			case "RecipientIs":
                return kwpuv.cjksm;
			case "SenderDepartments":
                return kwpuv.cgxvi;
			case "True":
                return kwpuv.gxzaw;
			}
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'ItemChoiceType\'.");
		}
	}
}
