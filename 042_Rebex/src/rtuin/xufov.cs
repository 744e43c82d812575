/*
 * Maps exactly "Calendar" or "Task" to a gzdmr member; any other text, including null, throws.
 */
using rtuin;

namespace rtuin {
	internal class xufov {
		public static gzdmr yoshj(string value) {
			switch (value) {
			case "Calendar":
                return gzdmr.kdvck;
			case "Task":
                return gzdmr.ykprd;
			}
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'ReminderGroupType\'.");
		}
	}
}
