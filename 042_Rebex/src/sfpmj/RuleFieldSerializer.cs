/*
 * Converts each kdphg member into the XML token that names a rule field. The set has five bare
 * names, 34 Condition: tokens, 34 Exception: tokens with the same suffixes in the same order, 13
 * Action: tokens, and four more bare names at the end. Write sends the token as text through an
 * XmlWriter that the caller has already positioned in an element or attribute; ToXmlString returns
 * the identical string. The two switches carry one mapping between them, so any member that is
 * added, renamed or re-spelled must be changed in both.
 */
using System;
using System.Xml;

namespace sfpmj
{
	internal class RuleFieldSerializer
	{
		/// <summary>
		/// Writes exactly one token per call with WriteValue and opens or closes no element itself.
		/// For a listed member the output is the literal string with its exact case; for anything
		/// else the call throws without writing.
		/// </summary>
		public static void Write(XmlWriter xmlWriter, kdphg value)
		{
			switch (value) {
			// RuleId, DisplayName, Priority and IsNotSupported carry no prefix and are written as
			// bare words.
			case kdphg.wkxik:
				xmlWriter.WriteValue("RuleId");
				break;
			case kdphg.atcpk:
				xmlWriter.WriteValue("DisplayName");
				break;
			case kdphg.pdzni:
				xmlWriter.WriteValue("Priority");
				break;
			case kdphg.wbias:
				xmlWriter.WriteValue("IsNotSupported");
				break;
			case kdphg.gwxrh:
				// Actions is a bare token, separate from every Action:-prefixed one below. For
				// example, gwxrh gives Actions and niwvp gives Action:AssignCategories, so a check
				// for the text Action without the colon would match both.
				xmlWriter.WriteValue("Actions");
				break;
			// The Condition: prefix and its colon are part of the literal text that WriteValue
			// emits, so the content reads, for example, Condition:Categories.
			case kdphg.sknwl:
				xmlWriter.WriteValue("Condition:Categories");
				break;
			// The six Contains*Strings tokens run Body, Header, Recipient, Sender, SubjectOrBody,
			// Subject; the order of the cases has no effect on what is written.
			case kdphg.iitie:
				xmlWriter.WriteValue("Condition:ContainsBodyStrings");
				break;
			case kdphg.kllvt:
				xmlWriter.WriteValue("Condition:ContainsHeaderStrings");
				break;
			case kdphg.imtet:
				xmlWriter.WriteValue("Condition:ContainsRecipientStrings");
				break;
			case kdphg.imrum:
				xmlWriter.WriteValue("Condition:ContainsSenderStrings");
				break;
			case kdphg.yenqt:
				xmlWriter.WriteValue("Condition:ContainsSubjectOrBodyStrings");
				break;
			case kdphg.mkyah:
				xmlWriter.WriteValue("Condition:ContainsSubjectStrings");
				break;
			case kdphg.kmacq:
				xmlWriter.WriteValue("Condition:FlaggedForAction");
				break;
			case kdphg.gpobh:
				xmlWriter.WriteValue("Condition:FromAddresses");
				break;
			case kdphg.vifzy:
				xmlWriter.WriteValue("Condition:FromConnectedAccounts");
				break;
			case kdphg.iovnf:
				xmlWriter.WriteValue("Condition:HasAttachments");
				break;
			case kdphg.hslhx:
				xmlWriter.WriteValue("Condition:Importance");
				break;
			// From IsApprovalRequest to IsVoicemail the tokens have Is after the colon, and IsNDR
			// keeps NDR in capitals exactly as written.
			case kdphg.fbssz:
				xmlWriter.WriteValue("Condition:IsApprovalRequest");
				break;
			case kdphg.yydak:
				xmlWriter.WriteValue("Condition:IsAutomaticForward");
				break;
			case kdphg.lzpje:
				xmlWriter.WriteValue("Condition:IsAutomaticReply");
				break;
			case kdphg.ksury:
				xmlWriter.WriteValue("Condition:IsEncrypted");
				break;
			case kdphg.pmbcq:
				xmlWriter.WriteValue("Condition:IsMeetingRequest");
				break;
			case kdphg.ifaar:
				xmlWriter.WriteValue("Condition:IsMeetingResponse");
				break;
			case kdphg.hwhhy:
				xmlWriter.WriteValue("Condition:IsNDR");
				break;
			case kdphg.hamom:
				xmlWriter.WriteValue("Condition:IsPermissionControlled");
				break;
			case kdphg.exitk:
				xmlWriter.WriteValue("Condition:IsReadReceipt");
				break;
			case kdphg.uggsl:
				xmlWriter.WriteValue("Condition:IsSigned");
				break;
			case kdphg.vhhmd:
				xmlWriter.WriteValue("Condition:IsVoicemail");
				break;
			case kdphg.jijaf:
				xmlWriter.WriteValue("Condition:ItemClasses");
				break;
			case kdphg.elqhe:
				xmlWriter.WriteValue("Condition:MessageClassifications");
				break;
			// The six Sent tokens, NotSentToMe through SentToOrCcMe, differ by only a few letters,
			// so each string must be copied exactly when cases are edited.
			case kdphg.sxcns:
				xmlWriter.WriteValue("Condition:NotSentToMe");
				break;
			case kdphg.boxba:
				xmlWriter.WriteValue("Condition:SentCcMe");
				break;
			case kdphg.ezzcj:
				xmlWriter.WriteValue("Condition:SentOnlyToMe");
				break;
			case kdphg.fityv:
				xmlWriter.WriteValue("Condition:SentToAddresses");
				break;
			case kdphg.xljnx:
				xmlWriter.WriteValue("Condition:SentToMe");
				break;
			case kdphg.szkrz:
				xmlWriter.WriteValue("Condition:SentToOrCcMe");
				break;
			case kdphg.mktwo:
				xmlWriter.WriteValue("Condition:Sensitivity");
				break;
			case kdphg.libdm:
				xmlWriter.WriteValue("Condition:WithinDateRange");
				break;
			// WithinSizeRange is the last Condition: token; the next case starts the Exception:
			// block.
			case kdphg.arfol:
				xmlWriter.WriteValue("Condition:WithinSizeRange");
				break;
			// The Exception: block repeats the 34 Condition: suffixes in the same order. sknwl
			// writes Condition:Categories and ecxbr writes Exception:Categories, so only the
			// prefix tells the two members apart in the output.
			case kdphg.ecxbr:
				xmlWriter.WriteValue("Exception:Categories");
				break;
			case kdphg.xajqu:
				xmlWriter.WriteValue("Exception:ContainsBodyStrings");
				break;
			case kdphg.lrfht:
				xmlWriter.WriteValue("Exception:ContainsHeaderStrings");
				break;
			case kdphg.yfsvc:
				xmlWriter.WriteValue("Exception:ContainsRecipientStrings");
				break;
			case kdphg.jugxx:
				xmlWriter.WriteValue("Exception:ContainsSenderStrings");
				break;
			case kdphg.xhwcy:
				xmlWriter.WriteValue("Exception:ContainsSubjectOrBodyStrings");
				break;
			case kdphg.dubob:
				xmlWriter.WriteValue("Exception:ContainsSubjectStrings");
				break;
			case kdphg.pxgvb:
				xmlWriter.WriteValue("Exception:FlaggedForAction");
				break;
			case kdphg.bjrqd:
				xmlWriter.WriteValue("Exception:FromAddresses");
				break;
			case kdphg.jzyek:
				xmlWriter.WriteValue("Exception:FromConnectedAccounts");
				break;
			case kdphg.hvdmk:
				xmlWriter.WriteValue("Exception:HasAttachments");
				break;
			case kdphg.gmxwp:
				xmlWriter.WriteValue("Exception:Importance");
				break;
			case kdphg.qkois:
				xmlWriter.WriteValue("Exception:IsApprovalRequest");
				break;
			case kdphg.cclwl:
				xmlWriter.WriteValue("Exception:IsAutomaticForward");
				break;
			case kdphg.zcehr:
				xmlWriter.WriteValue("Exception:IsAutomaticReply");
				break;
			case kdphg.nxedy:
				xmlWriter.WriteValue("Exception:IsEncrypted");
				break;
			case kdphg.aulqu:
				xmlWriter.WriteValue("Exception:IsMeetingRequest");
				break;
			case kdphg.eujef:
				xmlWriter.WriteValue("Exception:IsMeetingResponse");
				break;
			case kdphg.zaeht:
				xmlWriter.WriteValue("Exception:IsNDR");
				break;
			case kdphg.zrqhk:
				xmlWriter.WriteValue("Exception:IsPermissionControlled");
				break;
			case kdphg.xaqwx:
				xmlWriter.WriteValue("Exception:IsReadReceipt");
				break;
			case kdphg.centa:
				xmlWriter.WriteValue("Exception:IsSigned");
				break;
			case kdphg.qiuva:
				xmlWriter.WriteValue("Exception:IsVoicemail");
				break;
			case kdphg.zpfzu:
				xmlWriter.WriteValue("Exception:ItemClasses");
				break;
			case kdphg.ubgkq:
				xmlWriter.WriteValue("Exception:MessageClassifications");
				break;
			// Exception:NotSentToMe through Exception:SentToOrCcMe match the Condition: Sent
			// tokens one for one.
			case kdphg.cebik:
				xmlWriter.WriteValue("Exception:NotSentToMe");
				break;
			case kdphg.wsuqc:
				xmlWriter.WriteValue("Exception:SentCcMe");
				break;
			case kdphg.swjtg:
				xmlWriter.WriteValue("Exception:SentOnlyToMe");
				break;
			case kdphg.qqkkw:
				xmlWriter.WriteValue("Exception:SentToAddresses");
				break;
			case kdphg.qxilt:
				xmlWriter.WriteValue("Exception:SentToMe");
				break;
			case kdphg.psbmj:
				xmlWriter.WriteValue("Exception:SentToOrCcMe");
				break;
			case kdphg.ulrxo:
				xmlWriter.WriteValue("Exception:Sensitivity");
				break;
			case kdphg.oyqax:
				xmlWriter.WriteValue("Exception:WithinDateRange");
				break;
			// WithinSizeRange closes the Exception: block; the Action: tokens follow.
			case kdphg.wnssu:
				xmlWriter.WriteValue("Exception:WithinSizeRange");
				break;
			// There are 13 Action: tokens. Delete and PermanentDelete are separate tokens, as are
			// ForwardToRecipients, ForwardAsAttachmentToRecipients and RedirectToRecipients.
			case kdphg.niwvp:
				xmlWriter.WriteValue("Action:AssignCategories");
				break;
			case kdphg.faphd:
				xmlWriter.WriteValue("Action:CopyToFolder");
				break;
			case kdphg.goccl:
				xmlWriter.WriteValue("Action:Delete");
				break;
			case kdphg.eiyww:
				xmlWriter.WriteValue("Action:ForwardAsAttachmentToRecipients");
				break;
			case kdphg.twiba:
				xmlWriter.WriteValue("Action:ForwardToRecipients");
				break;
			case kdphg.gzafb:
				xmlWriter.WriteValue("Action:MarkImportance");
				break;
			case kdphg.qtlyz:
				xmlWriter.WriteValue("Action:MarkAsRead");
				break;
			case kdphg.hemtn:
				xmlWriter.WriteValue("Action:MoveToFolder");
				break;
			case kdphg.cwsoz:
				xmlWriter.WriteValue("Action:PermanentDelete");
				break;
			case kdphg.wwujg:
				xmlWriter.WriteValue("Action:RedirectToRecipients");
				break;
			// SendSMSAlertToRecipients spells SMS in capitals, unlike the Sms tokens in
			// IconIndexSerializer; each string is emitted verbatim with no case change.
			case kdphg.ehdvv:
				xmlWriter.WriteValue("Action:SendSMSAlertToRecipients");
				break;
			case kdphg.askvf:
				xmlWriter.WriteValue("Action:ServerReplyWithMessage");
				break;
			case kdphg.imvjb:
				xmlWriter.WriteValue("Action:StopProcessingRules");
				break;
			// The table ends with four more bare tokens. Conditions and Exceptions, like Actions,
			// are distinct from the singular prefixed forms: rbmzg writes Conditions, while sknwl
			// writes Condition:Categories.
			case kdphg.rxtbu:
				xmlWriter.WriteValue("IsEnabled");
				break;
			case kdphg.dmxlr:
				xmlWriter.WriteValue("IsInError");
				break;
			case kdphg.rbmzg:
				xmlWriter.WriteValue("Conditions");
				break;
			case kdphg.icdiu:
				xmlWriter.WriteValue("Exceptions");
				break;
			// Reached only by a kdphg value outside the listed members, such as one cast from an
			// integer. The exception names the parameter value and passes the offending value and
			// a message template to njxjd.gdgwo; nothing is written first.
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}

		/// <summary>
		/// Returns the same token Write would stream for the member, for places that need the text
		/// as a string; for example kdphg.faphd yields Action:CopyToFolder from both methods.
		/// </summary>
		public static string ToXmlString(kdphg value)
		{
			switch (value) {
			// The cases follow the same order as in Write, so the two switches can be compared
			// line by line when one is edited.
			case kdphg.wkxik:
				return "RuleId";
			case kdphg.atcpk:
				return "DisplayName";
			case kdphg.pdzni:
				return "Priority";
			case kdphg.wbias:
				return "IsNotSupported";
			case kdphg.gwxrh:
				return "Actions";
			// The Condition: strings here must match those in Write character for character,
			// including the colon.
			case kdphg.sknwl:
				return "Condition:Categories";
			case kdphg.iitie:
				return "Condition:ContainsBodyStrings";
			case kdphg.kllvt:
				return "Condition:ContainsHeaderStrings";
			case kdphg.imtet:
				return "Condition:ContainsRecipientStrings";
			case kdphg.imrum:
				return "Condition:ContainsSenderStrings";
			case kdphg.yenqt:
				return "Condition:ContainsSubjectOrBodyStrings";
			case kdphg.mkyah:
				return "Condition:ContainsSubjectStrings";
			case kdphg.kmacq:
				return "Condition:FlaggedForAction";
			case kdphg.gpobh:
				return "Condition:FromAddresses";
			case kdphg.vifzy:
				return "Condition:FromConnectedAccounts";
			case kdphg.iovnf:
				return "Condition:HasAttachments";
			case kdphg.hslhx:
				return "Condition:Importance";
			case kdphg.fbssz:
				return "Condition:IsApprovalRequest";
			case kdphg.yydak:
				return "Condition:IsAutomaticForward";
			case kdphg.lzpje:
				return "Condition:IsAutomaticReply";
			case kdphg.ksury:
				return "Condition:IsEncrypted";
			case kdphg.pmbcq:
				return "Condition:IsMeetingRequest";
			case kdphg.ifaar:
				return "Condition:IsMeetingResponse";
			case kdphg.hwhhy:
				return "Condition:IsNDR";
			case kdphg.hamom:
				return "Condition:IsPermissionControlled";
			case kdphg.exitk:
				return "Condition:IsReadReceipt";
			case kdphg.uggsl:
				return "Condition:IsSigned";
			case kdphg.vhhmd:
				return "Condition:IsVoicemail";
			case kdphg.jijaf:
				return "Condition:ItemClasses";
			case kdphg.elqhe:
				return "Condition:MessageClassifications";
			case kdphg.sxcns:
				return "Condition:NotSentToMe";
			case kdphg.boxba:
				return "Condition:SentCcMe";
			case kdphg.ezzcj:
				return "Condition:SentOnlyToMe";
			case kdphg.fityv:
				return "Condition:SentToAddresses";
			case kdphg.xljnx:
				return "Condition:SentToMe";
			case kdphg.szkrz:
				return "Condition:SentToOrCcMe";
			case kdphg.mktwo:
				return "Condition:Sensitivity";
			case kdphg.libdm:
				return "Condition:WithinDateRange";
			case kdphg.arfol:
				return "Condition:WithinSizeRange";
			// The Exception: strings start here, again mirroring the Condition: block above.
			case kdphg.ecxbr:
				return "Exception:Categories";
			case kdphg.xajqu:
				return "Exception:ContainsBodyStrings";
			case kdphg.lrfht:
				return "Exception:ContainsHeaderStrings";
			case kdphg.yfsvc:
				return "Exception:ContainsRecipientStrings";
			case kdphg.jugxx:
				return "Exception:ContainsSenderStrings";
			case kdphg.xhwcy:
				return "Exception:ContainsSubjectOrBodyStrings";
			case kdphg.dubob:
				return "Exception:ContainsSubjectStrings";
			case kdphg.pxgvb:
				return "Exception:FlaggedForAction";
			case kdphg.bjrqd:
				return "Exception:FromAddresses";
			case kdphg.jzyek:
				return "Exception:FromConnectedAccounts";
			case kdphg.hvdmk:
				return "Exception:HasAttachments";
			case kdphg.gmxwp:
				return "Exception:Importance";
			case kdphg.qkois:
				return "Exception:IsApprovalRequest";
			case kdphg.cclwl:
				return "Exception:IsAutomaticForward";
			case kdphg.zcehr:
				return "Exception:IsAutomaticReply";
			case kdphg.nxedy:
				return "Exception:IsEncrypted";
			case kdphg.aulqu:
				return "Exception:IsMeetingRequest";
			case kdphg.eujef:
				return "Exception:IsMeetingResponse";
			case kdphg.zaeht:
				return "Exception:IsNDR";
			case kdphg.zrqhk:
				return "Exception:IsPermissionControlled";
			case kdphg.xaqwx:
				return "Exception:IsReadReceipt";
			case kdphg.centa:
				return "Exception:IsSigned";
			case kdphg.qiuva:
				return "Exception:IsVoicemail";
			case kdphg.zpfzu:
				return "Exception:ItemClasses";
			case kdphg.ubgkq:
				return "Exception:MessageClassifications";
			case kdphg.cebik:
				return "Exception:NotSentToMe";
			case kdphg.wsuqc:
				return "Exception:SentCcMe";
			case kdphg.swjtg:
				return "Exception:SentOnlyToMe";
			case kdphg.qqkkw:
				return "Exception:SentToAddresses";
			case kdphg.qxilt:
				return "Exception:SentToMe";
			case kdphg.psbmj:
				return "Exception:SentToOrCcMe";
			case kdphg.ulrxo:
				return "Exception:Sensitivity";
			case kdphg.oyqax:
				return "Exception:WithinDateRange";
			case kdphg.wnssu:
				return "Exception:WithinSizeRange";
			// The Action: tokens follow; SendSMSAlertToRecipients keeps its capitalised SMS.
			case kdphg.niwvp:
				return "Action:AssignCategories";
			case kdphg.faphd:
				return "Action:CopyToFolder";
			case kdphg.goccl:
				return "Action:Delete";
			case kdphg.eiyww:
				return "Action:ForwardAsAttachmentToRecipients";
			case kdphg.twiba:
				return "Action:ForwardToRecipients";
			case kdphg.gzafb:
				return "Action:MarkImportance";
			case kdphg.qtlyz:
				return "Action:MarkAsRead";
			case kdphg.hemtn:
				return "Action:MoveToFolder";
			case kdphg.cwsoz:
				return "Action:PermanentDelete";
			case kdphg.wwujg:
				return "Action:RedirectToRecipients";
			case kdphg.ehdvv:
				return "Action:SendSMSAlertToRecipients";
			case kdphg.askvf:
				return "Action:ServerReplyWithMessage";
			case kdphg.imvjb:
				return "Action:StopProcessingRules";
			// The trailing bare tokens match the end of the table in Write.
			case kdphg.rxtbu:
				return "IsEnabled";
			case kdphg.dmxlr:
				return "IsInError";
			case kdphg.rbmzg:
				return "Conditions";
			case kdphg.icdiu:
				return "Exceptions";
			// Rejects the same inputs as the default branch in Write, so both methods fail the
			// same way on an out-of-range value.
			default:
				throw new ArgumentOutOfRangeException("value", njxjd.gdgwo("Argument value '{0}' is out of range of valid values.", new object[] {
					value
				}));
			}
		}
	}
}
