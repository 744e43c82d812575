/*
 * Maps exactly "PrimaryOnly", "ArchiveOnly" or "All" to a yrvio member; any other value, including
 * null or different casing, throws.
 */
using rtuin;

namespace rtuin {
	internal class nahdt {
		public static yrvio xpptz(string value) {
			switch (value) {
			case "PrimaryOnly":
                return yrvio.zlpzw;
			case "ArchiveOnly":
                return yrvio.ccgbk;
			case "All":
                return yrvio.urozt;
			}
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'MailboxSearchLocationType\'.");
		}
	}
}
