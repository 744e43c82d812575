/*
 * One call data record: strings for identities, gateways, numbers and mailbox names, an integer
 * CallDuration and nested AudioQualityType metrics. No field has a Specified flag, so a missing
 * CallStartTime, CreationTime or CallDuration cannot be told apart from its default value.
 */
using System;

namespace Rebex.Exchange
{
	internal class CDRDataType
	{
		public DateTime CallStartTime;

		public string CallType;

		public string CallIdentity;

		public string ParentCallIdentity;

		public string UMServerName;

		public string DialPlanGuid;

		public string DialPlanName;

		public int CallDuration;

		public string IPGatewayAddress;

		public string IPGatewayName;

		public string GatewayGuid;

		public string CalledPhoneNumber;

		public string CallerPhoneNumber;

		public string OfferResult;

		public string DropCallReason;

		public string ReasonForCall;

		public string TransferredNumber;

		public string DialedString;

		public string CallerMailboxAlias;

		public string CalleeMailboxAlias;

		public string CallerLegacyExchangeDN;

		public string CalleeLegacyExchangeDN;

		public string AutoAttendantName;

		public AudioQualityType AudioQualityMetrics;

		public DateTime CreationTime;
	}
}
