/*
 * Maps one of four service-configuration names onto an sshsu member, one value per call, by exact
 * string comparison.
 */
using System;
using Rebex;
using Rebex.Mail.Ews;

namespace sfpmj
{
	internal class ServiceConfigurationTypeParser
	{
		public static sshsu Parse(string value)
		{
			string text = value;
			switch (text)
			{
			case "MailTips":
				return sshsu.hmgkk;
			case "UnifiedMessagingConfiguration":
				return sshsu.wwtfp;
			case "ProtectionRules":
				return sshsu.ifstn;
			case "PolicyNudges":
				return sshsu.auzsd;
			// A combined list such as "MailTips PolicyNudges" matches no case and throws.
			default:
				throw new InvalidOperationException(njxjd.gdgwo("Could not parse string enum value '{0}' to enum type 'ServiceConfigurationType'.", new object[] { value }));
			}
		}
	}
}
