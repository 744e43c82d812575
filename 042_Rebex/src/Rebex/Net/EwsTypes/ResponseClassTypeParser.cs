/*
 * Turns a response class string into one of three ResponseClassType members: Success, Warning or
 * Error.
 */
using System;
using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace Rebex.Net.EwsTypes
{
	// ResponseClassType
	internal class ResponseClassTypeParser
	{
		public static ResponseClassType Parse(string value)
		{
			switch (value)
			{
				case "Success":
					return ResponseClassType.Success;

				case "Warning":
					return ResponseClassType.Warning;

				case "Error":
					return ResponseClassType.Error;

			}
			// Any other text, including null or a different casing, throws here.
			throw new InvalidOperationException(StringUtil.Format("Could not parse string enum value '{0}' to enum type 'ResponseClassType'.", value));
		}
	}
}
