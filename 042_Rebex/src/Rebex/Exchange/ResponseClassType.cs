/*
 * Defines the success, warning and error outcome classes and converts each to its XML text,
 * through an XmlWriter with Write or as a string with ToXmlString, throwing for any other value.
 */
using System;
using System.Xml;
using System.Xml.Serialization;

namespace Rebex.Exchange {
	/// <summary>
	/// Success is 0 and so the default, meaning an unset field is written as "Success" rather than
	/// failing.
	/// </summary>
	public enum ResponseClassType {
		Success,
		Warning,
		Error,
	}
}

namespace Rebex.Exchange {
	using System.Xml.Serialization;
	
	internal class ResponseClassTypeSerializer {
		public ResponseClassTypeSerializer() {
		}

		public static void Write(System.Xml.XmlWriter writer, ResponseClassType value) {
			switch (value) {
				case ResponseClassType.Success: {
					writer.WriteValue("Success");
					break;
				}
				case ResponseClassType.Warning: {
					writer.WriteValue("Warning");
					break;
				}
				case ResponseClassType.Error: {
					writer.WriteValue("Error");
					break;
				}
				default: {
					// For example, (ResponseClassType)3 throws here.
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
		
		public static string ToXmlString(ResponseClassType value) {
			switch (value) {
				case ResponseClassType.Success: {
					return "Success";
				}
				case ResponseClassType.Warning: {
					return "Warning";
				}
				case ResponseClassType.Error: {
					return "Error";
				}
				default: {
					throw new System.ArgumentOutOfRangeException("value", string.Format("Argument value '{0}' is out of range of valid values.", value));
				}
			}
		}
	}
}
