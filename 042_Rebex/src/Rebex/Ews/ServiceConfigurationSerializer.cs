/*
 * Converts a ServiceConfiguration into its XML text: MailTips, UnifiedMessagingConfiguration,
 * ProtectionRules or PolicyNudges. Write emits the text through XmlWriter.WriteValue and
 * ToXmlString returns it; both accept only these four members.
 */
using System;
using System.Xml;

namespace Rebex.Ews
{
	internal class ServiceConfigurationSerializer
	{
		public static void Write(XmlWriter writer, ServiceConfiguration value)
		{
			ServiceConfiguration option = value;
			switch (option)
			{
			case ServiceConfiguration.MailTips:
				writer.WriteValue("MailTips");
				return;
			case ServiceConfiguration.UnifiedMessagingConfiguration:
				writer.WriteValue("UnifiedMessagingConfiguration");
				return;
			case ServiceConfiguration.ProtectionRules:
				writer.WriteValue("ProtectionRules");
				return;
			case ServiceConfiguration.PolicyNudges:
				writer.WriteValue("PolicyNudges");
				return;
			}
			// A value matching none of the four cases throws ArgumentOutOfRangeException before
			// anything is written.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}

		public static string ToXmlString(ServiceConfiguration value)
		{
			ServiceConfiguration option = value;
			switch (option)
			{
			case ServiceConfiguration.MailTips:
				return "MailTips";
			case ServiceConfiguration.UnifiedMessagingConfiguration:
				return "UnifiedMessagingConfiguration";
			case ServiceConfiguration.ProtectionRules:
				return "ProtectionRules";
			case ServiceConfiguration.PolicyNudges:
				return "PolicyNudges";
			}
			// ToXmlString fails the same way, so neither method ever yields empty or null text.
			throw new ArgumentOutOfRangeException("value", TextHelper.Format("Argument value '{0}' is out of range of valid values.", value));
		}
	}
}
