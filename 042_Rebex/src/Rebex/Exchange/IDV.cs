/*
 * Fills an LMT object from XML read through an XmlReader. JB walks the reader node by node,
 * switches on each node's local name and writes the converted text into the matching LMT member.
 * Every non-string scalar value also sets a companion flag to true, while plain string values get
 * no flag. Companies and Contacts are collected from their String children into arrays, and
 * Recurrence goes to a UDV parser over a subtree reader. Any name not listed goes to the GTV
 * parser held in L, with the same reader and target. SB returns an instance for a given element
 * name, building one only when FO.B returns null.
 */
using System; 
using System.Xml; 
using System.Collections.Generic; 
using Rebex.Exchange.Contracts;

namespace Rebex.Exchange
{
	/// <summary>
	/// Parser bound to LMT through RO&lt;LMT&gt;. The element-specific cases live in JB, and every
	/// other element is forwarded to L.
	/// </summary>
	internal class IDV : RO<LMT> 
	{ 
		/// <summary>
		/// Fallback parser for element names that JB does not match. It is assigned once in the
		/// constructor and shared by every JB call on this instance.
		/// </summary>
		private GTV L;
		/// <summary>
		/// Reassigned from UDV.SB each time a Recurrence element is met, and used only within that
		/// case.
		/// </summary>
		private UDV ED;

		#region Constructor
		/// <summary>
		/// Hands XName to the RO base and resolves the GTV fallback with a null name. L is not
		/// reassigned anywhere else in the class.
		/// </summary>
		public IDV(string XName) : base(XName)
		{ 
			this.L = GTV.SB(null); 
		} 
		
		
		/// <summary>
		/// Returns what FO.B yields for XName. When that is null, it returns a newly built IDV that
		/// is first passed to FO.N, so the result is never null.
		/// </summary>
		public static IDV SB(string XName)
		{ 
			IDV returnValue = (IDV)FO.B<IDV>(XName);
			if (returnValue == null) 
			{
				returnValue = new IDV(XName);
				FO.N(returnValue);
			}
			return returnValue;
		}
		#endregion

		/// <summary>
		/// Fills JO in place, one node per loop pass. Members whose elements are missing or empty
		/// keep whatever value JO already had.
		/// </summary>
		public override void JB(XmlReader XR, LMT JO)
		{
            if (LB(XR)) GB(XR);
            do
            {
                // Only element and attribute nodes are matched by name. Text, whitespace and
                // end-tag nodes bypass the switch.
                if (XR.NodeType == XmlNodeType.Element || XR.NodeType == XmlNodeType.Attribute)
                {
                    switch (XR.LocalName)
                    {
                        case "ActualWork":
                            // An empty ActualWork element has no text node to step into, so it is
                            // skipped and YC and LC stay unchanged.
                            if (!XR.IsEmptyElement)
                            {
                                // Steps from the start tag onto its text, so an ActualWork element
                                // holding 120 gives YC = 120 and LC = true. Text such as 1.5
                                // throws FormatException, and a number beyond the Int32 range
                                // throws OverflowException.
                                XR.Read();
                                string ActualWork = XR.Value;
                                JO.YC = Convert.ToInt32(ActualWork);
                                // The flag is written only after the conversion succeeds, so a
                                // throw leaves both YC and LC as they were. Every non-string
                                // scalar below follows this order.
                                JO.LC = true;
                            }
                            break;
                        case "AssignedTime":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string AssignedTime = XR.Value;
                                // Convert.ToDateTime parses with the current thread culture, so
                                // the same text can parse differently or fail under another
                                // culture. The same holds for CompleteDate, DueDate and StartDate.
                                JO.GC = Convert.ToDateTime(AssignedTime);
                                JO.QC = true;
                            }
                            break;
                        case "BillingInformation":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string BillingInformation = XR.Value;
                                // String members take the raw text and have no companion flag, so
                                // afterwards an empty element and an absent one leave the same
                                // state.
                                JO.HC = BillingInformation;
                            }
                            break;
                        case "ChangeCount":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string ChangeCount = XR.Value;
                                JO.FC = Convert.ToInt32(ChangeCount);
                                JO.MC = true;
                            }
                            break;
                        // Collects the text of each String child into JO.FL and ignores other
                        // child names. With no String children, FL still becomes an empty array
                        // rather than null.
                        case "Companies":
                            // The subtree reader covers only Companies and its descendants, so the
                            // loop cannot run on into the following sibling elements.
                            XmlReader ReaderString_D8 = XR.ReadSubtree();
                            List<string> Companies_Array = new List<string>();
                            while (HB(ReaderString_D8))
                            {
                                if (XR.NodeType == XmlNodeType.Element)
                                {
                                    switch (ReaderString_D8.LocalName)
                                    {
                                        case "String":
                                            ReaderString_D8.Read();
                                            string Companies_Element = ReaderString_D8.Value;
                                            Companies_Array.Add(Companies_Element);
                                            break;
                                    }
                                }
                                GB(ReaderString_D8);
                            }
                            JO.FL = Companies_Array.ToArray();
                            break;
                        case "CompleteDate":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string CompleteDate = XR.Value;
                                JO.BC = Convert.ToDateTime(CompleteDate);
                                JO.SC = true;
                            }
                            break;
                        // Same collection as Companies, with the String children stored in JO.RC.
                        case "Contacts":
                            XmlReader ReaderString_D9 = XR.ReadSubtree();
                            List<string> Contacts_Array = new List<string>();
                            while (HB(ReaderString_D9))
                            {
                                if (XR.NodeType == XmlNodeType.Element)
                                {
                                    switch (ReaderString_D9.LocalName)
                                    {
                                        case "String":
                                            ReaderString_D9.Read();
                                            string Contacts_Element = ReaderString_D9.Value;
                                            Contacts_Array.Add(Contacts_Element);
                                            break;
                                    }
                                }
                                GB(ReaderString_D9);
                            }
                            JO.RC = Contacts_Array.ToArray();
                            break;
                        case "DelegationState":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string DelegationState = XR.Value;
                                // GKE.D turns the text into the DelegationState value, and NC is
                                // set only if that call returns.
                                JO.PC = GKE.D(DelegationState);
                                JO.NC = true;
                            }
                            break;
                        case "Delegator":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string Delegator = XR.Value;
                                JO.XC = Delegator;
                            }
                            break;
                        case "DueDate":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string DueDate = XR.Value;
                                JO.IC = Convert.ToDateTime(DueDate);
                                JO.UC = true;
                            }
                            break;
                        case "IsAssignmentEditable":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string IsAssignmentEditable = XR.Value;
                                // Parsed as an integer, not a boolean, so text such as true or
                                // false makes Convert.ToInt32 throw FormatException.
                                JO.ZC = Convert.ToInt32(IsAssignmentEditable);
                                JO.AC = true;
                            }
                            break;
                        case "IsComplete":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string IsComplete = XR.Value;
                                // Convert.ToBoolean accepts true or false in any letter case and
                                // ignores surrounding whitespace. Text of 1 or 0 throws
                                // FormatException.
                                JO.OC = Convert.ToBoolean(IsComplete);
                                JO.KQ = true;
                            }
                            break;
                        case "IsRecurring":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string IsRecurring = XR.Value;
                                JO.RD = Convert.ToBoolean(IsRecurring);
                                JO.PD = true;
                            }
                            break;
                        case "IsTeamTask":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string IsTeamTask = XR.Value;
                                JO.VQ = Convert.ToBoolean(IsTeamTask);
                                JO.EQ = true;
                            }
                            break;
                        case "Mileage":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string Mileage = XR.Value;
                                JO.IL = Mileage;
                            }
                            break;
                        case "Owner":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string Owner = XR.Value;
                                JO.TQ = Owner;
                            }
                            break;
                        case "PercentComplete":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string PercentComplete = XR.Value;
                                // Uses the invariant culture, so 62.5 reads as sixty-two and a
                                // half whatever the thread culture is. The date cases use the
                                // current culture instead.
                                JO.WQ = Convert.ToDouble(PercentComplete,
                                    System.Globalization.CultureInfo.InvariantCulture);
                                JO.DQ = true;
                            }
                            break;
                        case "Recurrence":
                            ED = UDV.SB("Recurrence");
                            // ReadSubtree bounds the UDV parser to this element, so it cannot
                            // consume nodes that belong to JO's later elements.
                            JO.PJ = ED.JB(XR.ReadSubtree());
                            QB(XR, "Recurrence");
                            break;
                        case "StartDate":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string StartDate = XR.Value;
                                JO.JQ = Convert.ToDateTime(StartDate);
                                JO.YQ = true;
                            }
                            break;
                        case "Status":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string Status = XR.Value;
                                // CKE.D maps the Status text, and GQ is set only when that call
                                // returns.
                                JO.LQ = CKE.D(Status);
                                JO.GQ = true;
                            }
                            break;
                        case "StatusDescription":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string StatusDescription = XR.Value;
                                JO.CQ = StatusDescription;
                            }
                            break;
                        case "TotalWork":
                            if (!XR.IsEmptyElement)
                            {
                                XR.Read();
                                string TotalWork = XR.Value;
                                JO.QQ = Convert.ToInt32(TotalWork);
                                JO.HQ = true;
                            }
                            break;
                        default:
							// Any name not listed above goes to L.JB with the same reader and the
							// same JO, instead of being skipped.
							L.JB(XR, JO);
                            break;
                    }
                }
                if (YB) GB(XR);
            } while (FB(XR));
		}
	}
} 
