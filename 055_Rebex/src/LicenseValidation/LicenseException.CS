using System;

namespace LicenseValidation
{
	internal class LicenseException: Exception
	{
		public LicenseException(LicenseError error):base(GetMessage(error)){
		
		}

		public LicenseException(LicenseError error, Exception inner):base(GetMessage(error), inner){
		
		}

		private static string GetMessage(LicenseError error){
			LicenseError value = error;
			switch (value)
			{
				case LicenseError.KeyNotSigned:
					return "The license key is not signed.";
				case LicenseError.InvalidKey:
					return "The license key is invalid.";
				case LicenseError.UnableToRead:
					return "The license key cannot be read.";
				case LicenseError.InvalidDate:
					return "Your trial period has not started yet. Please contact Rebex.";
				default:
					return "The license key cannot be validated.";
			}
		}
	}
}
