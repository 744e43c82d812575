/*
 * Converts one of four service-configuration names into ServiceConfigurationType, matching the
 * full text case-sensitively.
 */
using System;

namespace Rebex.Ews.Schema
{
	internal class ServiceConfigurationTypeParser
	{
		public static ServiceConfigurationType Parse(string value)
		{
			switch (value)
			{
				case "MailTips":
					return ServiceConfigurationType.MailTips;
				case "UnifiedMessagingConfiguration":
					return ServiceConfigurationType.UnifiedMessagingConfiguration;
				case "ProtectionRules":
					return ServiceConfigurationType.ProtectionRules;
				case "PolicyNudges":
					return ServiceConfigurationType.PolicyNudges;
				// A null, empty or unlisted name throws InvalidOperationException. A
				// space-separated list of names is not split, so it throws too.
				default:
					throw new System.InvalidOperationException(StringHelper.Format("Could not parse string enum value '{0}' to enum type 'ServiceConfigurationType'.", value));
			}
		}
	}
}
