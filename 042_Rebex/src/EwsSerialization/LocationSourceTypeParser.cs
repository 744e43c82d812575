/*
 * Maps a location-source token, from "None" to "Resource", onto LocationSourceType by exact
 * comparison, and throws InvalidOperationException for unknown text.
 */
using System;

namespace EwsSerialization {

	internal class LocationSourceTypeParser {
		
		public static global::LocationSourceType Parse(string p0) {
			// "None" is a real input token mapped to LocationSourceType.None; null or the empty
			// string is not treated as None and reaches the throw.
			if (p0 == "None") {
				return global::LocationSourceType.None;
			}
			if (p0 == "LocationServices") {
				return global::LocationSourceType.LocationServices;
			}
			if (p0 == "PhonebookServices") {
				return global::LocationSourceType.PhonebookServices;
			}
			if (p0 == "Device") {
				return global::LocationSourceType.Device;
			}
			if (p0 == "Contact") {
				return global::LocationSourceType.Contact;
			}
			if (p0 == "Resource") {
				return global::LocationSourceType.Resource;
			}
			throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'LocationSourceType'.", new object[] {p0}));
		}
	}
}
