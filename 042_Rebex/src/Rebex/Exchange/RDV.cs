/*
 * Fills a WMT object from XML. JB switches on each element's local name and stores start, end,
 * location, calendar item type and proposed times. It hands Recurrence to an EWV parser and
 * EnhancedLocation to a YDV parser over subtree readers. Names not listed go to the BDV parser in
 * L, with the same reader and target.
 */
using System; 
using System.Xml; 
using Rebex.Exchange.Contracts;

namespace Rebex.Exchange
{
	internal class RDV : RO<WMT> 
	{ 
		private BDV L;
		private EWV AT;
		private YDV TW;

		#region Constructor
		public RDV(string XName) : base(XName)
		{ 
			this.L = BDV.SB(null); 
		} 
		
		
		public static RDV SB(string XName)
		{ 
			RDV returnValue = (RDV)FO.B<RDV>(XName);
			if (returnValue == null) 
			{ 
				returnValue = new RDV(XName); 
				FO.N(returnValue); 
			}
			return returnValue;
		} 
		#endregion

		public override void JB(XmlReader XR, WMT JO) 
		{ 
			if (LB(XR)) GB(XR);
			do 
			{
				if (XR.NodeType == XmlNodeType.Element || XR.NodeType == XmlNodeType.Attribute)
				{
					switch(XR.LocalName)
					{
						case "Start":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string Start = XR.Value; 
							JO.VD = Convert.ToDateTime(Start);
							JO.ED = true;
							break;
						case "End":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string End = XR.Value; 
							JO.TD = Convert.ToDateTime(End);
							JO.WD = true;
							break;
						case "Location":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string Location = XR.Value; 
							JO.QD = Location;
							break;
						case "Recurrence":
							AT =  EWV.SB("Recurrence"); 
							JO.PJ = AT.JB(XR.ReadSubtree()); 
							QB(XR, "Recurrence"); 
							break;
						case "CalendarItemType":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string CalendarItemType = XR.Value; 
							// CalendarItemType stays a raw string with no flag, unlike PDV, which
							// converts it with POV.D.
							JO.KC = CalendarItemType;
							break;
						case "ProposedStart":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string ProposedStart = XR.Value; 
							// XmlConvert with RoundtripKind keeps the offset information. A
							// trailing Z gives Kind Utc, an explicit offset gives a Local time,
							// and no offset gives Unspecified. Start and End above use
							// Convert.ToDateTime with the current culture instead.
							JO.PW = XmlConvert.ToDateTime(
								ProposedStart, XmlDateTimeSerializationMode.RoundtripKind);
							JO.NW = true;
							break;
						case "ProposedEnd":
                            if (XR.IsEmptyElement) break;
							XR.Read(); 
							string ProposedEnd = XR.Value; 
							JO.XW = XmlConvert.ToDateTime(
								ProposedEnd, XmlDateTimeSerializationMode.RoundtripKind);
							JO.IW = true;
							break;
						case "EnhancedLocation":
							TW =  YDV.SB("EnhancedLocation"); 
							JO.LY = TW.JB(XR.ReadSubtree()); 
							QB(XR, "EnhancedLocation"); 
							break;
						default:
							L.JB(XR, JO);
                            break;
					}
				}
				if (YB) GB(XR);
			} while (FB(XR));
		}

	} 
}
