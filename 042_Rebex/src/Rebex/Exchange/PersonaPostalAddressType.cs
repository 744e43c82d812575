/*
 * Postal address with its address parts as strings and its geolocation as doubles. Latitude,
 * Longitude, Accuracy, Altitude, AltitudeAccuracy and LocationSource each pair with a Specified
 * flag, because a double or enum cannot be null, so 0.0 alone cannot mean absent.
 */
using System.Xml.Serialization;

namespace Rebex.Exchange
{
	internal class PersonaPostalAddressType
	{
		public string Street;

		public string City;

		public string State;

		public string Country;

		public string PostalCode;

		public string PostOfficeBox;

		public string Type;

		public double Latitude;

		public bool LatitudeSpecified;

		public double Longitude;

		public bool LongitudeSpecified;

		public double Accuracy;

		public bool AccuracySpecified;

		public double Altitude;

		public bool AltitudeSpecified;

		public double AltitudeAccuracy;

		public bool AltitudeAccuracySpecified;

		public string FormattedAddress;

		public string LocationUri;

		public LocationSourceType LocationSource;

		public bool LocationSourceSpecified;
	}
}
