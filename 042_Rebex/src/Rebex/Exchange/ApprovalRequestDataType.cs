/*
 * Approval state of a message; each bool, int or DateTime has a Specified flag, because a value
 * type cannot be null.
 */
namespace Rebex.Exchange
{
	internal class ApprovalRequestDataType
	{
		public bool IsUndecidedApprovalRequest;

		public bool IsUndecidedApprovalRequestSpecified;

		public int ApprovalDecision;

		public bool ApprovalDecisionSpecified;

		public string ApprovalDecisionMaker;

		public System.DateTime ApprovalDecisionTime;

		public bool ApprovalDecisionTimeSpecified;
	}
}
