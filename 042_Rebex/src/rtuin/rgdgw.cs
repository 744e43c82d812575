/*
 * Maps five fixed spellings to oaahr members by exact match.
 */
using rtuin;

namespace rtuin {
	internal class rgdgw {
		public static oaahr anupd(string value) {
			switch (value) {
			case "None":
                return oaahr.buutu;
			case "Editor":
                return oaahr.wdfcd;
			case "Reviewer":
                return oaahr.rvnlh;
			case "Author":
                return oaahr.mttte;
			case "Custom":
                return oaahr.cyobm;
			}
			// "None" is a valid input returning oaahr.buutu; only text outside the five spellings,
			// or null, reaches this exception.
			throw new System.InvalidOperationException("Could not parse string enum value \'" + value + "\' to enum type \'DelegateFolderPermissionLevelType\'.");
		}
	}
}
