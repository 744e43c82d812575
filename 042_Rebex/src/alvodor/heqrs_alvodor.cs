/*
 * Writes response objects to an XmlWriter, one nchqh<T> subclass per element type, each overriding
 * jsriw to emit the target's members in a fixed order. Every class gets its instances through a
 * GetInstance that asks cilai.uohqr for the key nameSpace + "/" + elementName and only on a miss
 * builds one and hands it to cilai.mmgtf. Outer serializers hand nested values to the GetInstance
 * of the inner class, so a call on ews_resp_responsemessages descends through ews_resp_response,
 * the configuration serializers, protection rules, conditions, nested And groups and actions. Null
 * nested objects and lists are skipped, and each list gets an "m" or "t" wrapper element around
 * its entries.
 */
using alvodor;
using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace alvodor
{	
	///<summary>
	///<para> Representes the messages element </para>
	/// </summary>
	internal class ews_resp_messages : nchqh<qflba>
	{
		
		/// <summary>
		/// Writes the content this element shares with other response messages; it is called
		/// between this element's start and end tags, before any of the element's own members.
		/// </summary>
		private drkfl messageSerializer;
		/// <summary>
		/// Reassigned on every pass of the tracking-results loop, so it only holds the last
		/// serializer returned by GetInstance.
		/// </summary>
		private ews_type_messagetrackingsearchresult trackingResultSerializer;
		private bwdmn errorSerializer;
		private cgutr propertySerializer;
		/// <summary>
		/// Returns the serializer found under nameSpace + "/" + elementName, building and
		/// registering a new one only when cilai.uohqr returns null. For namespace N and name
		/// "Messages" the key is N + "/Messages"; a null elementName concatenates as empty, giving
		/// N + "/", the same key an empty name gives.
		/// </summary>
		public static ews_resp_messages GetInstance( string elementName, string nameSpace ) {
			ews_resp_messages created = cilai.uohqr<ews_resp_messages>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_resp_messages( elementName, nameSpace );
				// The new instance is passed to cilai.mmgtf before it is returned; this method
				// keeps no other reference to it.
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_resp_messages( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
			// Obtained with a null element name, so it is looked up under nameSpace + "/" and
			// shares the namespace of this element.
			messageSerializer = drkfl.mprvm( null, nameSpace );
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, qflba target ) {
			// The wrapper is written only when uhbjz is set; by the XmlWriter overload used, uhbjz
			// is the local name, tjnea the namespace and ugqqb.kaynr(tjnea) the prefix. With uhbjz
			// null, the members below go straight into whatever element the caller has open.
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// Inherited content goes first, so it precedes Diagnostics and everything after it in
			// the output.
			messageSerializer.jsriw( writer, target );
			// A null list leaves out Diagnostics entirely, while an empty list still writes an
			// empty Diagnostics element; the same rule holds for every list wrapper below.
			if( target.xpysf != null ) {
				writer.WriteStartElement( "m", "Diagnostics", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				foreach( string t in target.xpysf ) {
					// Each string becomes its own String element in the types namespace, in list
					// order, inside the Diagnostics element of the messages namespace.
					nvzew.ahnxp( writer, t, "String", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
				}
				writer.WriteEndElement();
			}
			if( target.dhltn != null ) {
				writer.WriteStartElement( "m", "MessageTrackingSearchResults", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				foreach( nxixu t in target.dhltn ) {
					// Looked up again for every result, always with the same name and namespace,
					// so each pass asks for the same key.
					trackingResultSerializer = ews_type_messagetrackingsearchresult.GetInstance( "MessageTrackingSearchResult", "http://schemas.microsoft.com/exchange/services/2006/types" );
					trackingResultSerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			// ExecutedSearchScope is passed to nvzew.ahnxp with no null check in this method, and
			// it sits between the tracking results and Errors in the output.
			nvzew.ahnxp( writer, target.vphcs, "ExecutedSearchScope", "http://schemas.microsoft.com/exchange/services/2006/messages", bitfo.rnoyk );
			if( target.amlxs != null ) {
				writer.WriteStartElement( "m", "Errors", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				foreach( vferb t in target.amlxs ) {
					// Error entries are fetched with an empty element name, so the lookup key is
					// the types namespace followed by a slash.
					errorSerializer = bwdmn.iinxj( "", "http://schemas.microsoft.com/exchange/services/2006/types" );
					errorSerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			if( target.vlhab != null ) {
				writer.WriteStartElement( "m", "Properties", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				foreach( beqns t in target.vlhab ) {
					// Each property is written as a TrackingPropertyType element in the types
					// namespace, while the enclosing Properties element is in the messages
					// namespace.
					propertySerializer = cgutr.guvan( "TrackingPropertyType",
						"http://schemas.microsoft.com/exchange/services/2006/types" );
					propertySerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			// Closes the wrapper opened at the top; testing uhbjz the same way at both ends keeps
			// start and end tags balanced.
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the messagetrackingsearchresult element </para>
	/// </summary>
	internal class ews_type_messagetrackingsearchresult : nchqh<nxixu>
	{
		/// <summary>
		/// Shared by the Sender, PurportedSender and Mailbox writes; each use fetches a serializer
		/// for a different element name, so the field holds whichever was fetched last.
		/// </summary>
		private awaij participantSerializer;
		private cgutr propertySerializer;
		public static ews_type_messagetrackingsearchresult GetInstance( string elementName, string nameSpace ) {
			ews_type_messagetrackingsearchresult created = cilai.uohqr<ews_type_messagetrackingsearchresult>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_messagetrackingsearchresult( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_messagetrackingsearchresult( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, nxixu target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// Subject is written first and without a null check here, before the optional sender
			// elements.
			nvzew.ahnxp( writer, target.nequd, "Subject", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			if( target.awzfa != null ) {
				// Sender and PurportedSender are separate optional elements of the same
				// participant type, told apart only by the element name passed to awaij.umwlp.
				participantSerializer = awaij.umwlp( "Sender", "http://schemas.microsoft.com/exchange/services/2006/types" );
				participantSerializer.jsriw( writer, target.awzfa );
			}
			if( target.jwysp != null ) {
				participantSerializer = awaij.umwlp( "PurportedSender", "http://schemas.microsoft.com/exchange/services/2006/types" );
				participantSerializer.jsriw( writer, target.jwysp );
			}
			if( target.domwc != null ) {
				// Recipients wraps one Mailbox element per entry, in list order.
				writer.WriteStartElement( "t", "Recipients", "http://schemas.microsoft.com/exchange/services/2006/types" );
				foreach( scuaw t in target.domwc ) {
					participantSerializer = awaij.umwlp( "Mailbox", "http://schemas.microsoft.com/exchange/services/2006/types" );
					participantSerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			// SubmittedTime goes through nvzew.alceg, a different helper from the one used for the
			// string members around it.
			nvzew.alceg( writer, target.qwaix, "SubmittedTime", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.ahnxp( writer, target.sdgcq, "MessageTrackingReportId", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.ahnxp( writer, target.ozeei, "PreviousHopServer", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.ahnxp( writer, target.vlncn, "FirstHopServer", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			// Unlike the Properties list in ews_resp_messages, this wrapper is in the types
			// namespace with prefix "t".
			if( target.lwhxc != null ) {
				writer.WriteStartElement( "t", "Properties", "http://schemas.microsoft.com/exchange/services/2006/types" );
				foreach( beqns t in target.lwhxc ) {
					propertySerializer = cgutr.guvan( "TrackingPropertyType",
						"http://schemas.microsoft.com/exchange/services/2006/types" );
					propertySerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the response element </para>
	/// </summary>
	internal class ews_resp_response : nchqh<appyk>
	{
		
		private drkfl messageSerializer;
		/// <summary>
		/// Each of these four fields is assigned only when the matching configuration member of the
		/// target is non-null.
		/// </summary>
		private ews_resp_mailtips mailTipsSerializer;
		private ews_resp_unifiedmessaging unifiedMessagingSerializer;
		private ews_resp_protectionrules protectionRulesSerializer;
		private ews_resp_policynudgerules policyNudgeRulesSerializer;
		public static ews_resp_response GetInstance( string elementName, string nameSpace ) {
			ews_resp_response created = cilai.uohqr<ews_resp_response>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_resp_response( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_resp_response( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
			messageSerializer = drkfl.mprvm( null, nameSpace );
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, appyk target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// The shared message content comes before the optional configuration blocks.
			messageSerializer.jsriw( writer, target );
			// The four blocks are independent: any of them may be null and only the non-null ones
			// are written, in the fixed order MailTipsConfiguration,
			// UnifiedMessagingConfiguration, ProtectionRulesConfiguration,
			// PolicyNudgeRulesConfiguration.
			if( target.pxzmd != null ) {
				mailTipsSerializer = ews_resp_mailtips.GetInstance( "MailTipsConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				mailTipsSerializer.jsriw( writer, target.pxzmd );
			}
			if( target.kllle != null ) {
				unifiedMessagingSerializer = ews_resp_unifiedmessaging.GetInstance( "UnifiedMessagingConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				unifiedMessagingSerializer.jsriw( writer, target.kllle );
			}
			if( target.ptowf != null ) {
				protectionRulesSerializer = ews_resp_protectionrules.GetInstance( "ProtectionRulesConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				protectionRulesSerializer.jsriw( writer, target.ptowf );
			}
			if( target.qqeer != null ) {
				policyNudgeRulesSerializer = ews_resp_policynudgerules.GetInstance( "PolicyNudgeRulesConfiguration", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				policyNudgeRulesSerializer.jsriw( writer, target.qqeer );
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the responseobject element </para>
	/// </summary>
	internal class ews_type_responseobject : nchqh<jkzaw>
	{
		public static ews_type_responseobject GetInstance( string elementName, string nameSpace ) {
			ews_type_responseobject created = cilai.uohqr<ews_type_responseobject>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_responseobject( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_responseobject( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, jkzaw target ) {
			// No member of target is read, so the output is just a start and end tag when uhbjz is
			// set and nothing when it is null. ews_resp_mailtips, ews_resp_protectionrules and
			// ews_resp_unifiedmessaging fetch this serializer with a null element name.
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the mailtipsconfiguration element </para>
	/// </summary>
	internal class ews_resp_mailtips : nchqh<qxnro>
	{
		
		/// <summary>
		/// Fetched with a null element name in the constructor and called first in jsriw with the
		/// whole target.
		/// </summary>
		private ews_type_responseobject responseObjectSerializer;
		private ews_type_audiencedomain domainSerializer;
		public static ews_resp_mailtips GetInstance( string elementName, string nameSpace ) {
			ews_resp_mailtips created = cilai.uohqr<ews_resp_mailtips>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_resp_mailtips( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_resp_mailtips( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
			responseObjectSerializer = ews_type_responseobject.GetInstance( null, nameSpace );
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, qxnro target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// This compiles only because qxnro converts to jkzaw, so one object supplies both the
			// inherited part and the members written below.
			responseObjectSerializer.jsriw( writer, target );
			// Scalar settings go out through nvzew.faipr or nvzew.xyxyo, all with bitfo.rnoyk; the
			// helper chosen for each member has to accept that member's type.
			nvzew.faipr( writer, target.xkgbl, "MailTipsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.xyxyo( writer, target.fiuqu, "MaxRecipientsPerGetMailTipsRequest", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.xyxyo( writer, target.svcqc, "MaxMessageSize", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.xyxyo( writer, target.kixpx, "LargeAudienceThreshold", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.faipr( writer, target.dgmsw, "ShowExternalRecipientCount", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			// InternalDomains wraps one Domain element per entry, in list order.
			if( target.jjctv != null ) {
				writer.WriteStartElement( "t", "InternalDomains", "http://schemas.microsoft.com/exchange/services/2006/types" );
				foreach( avnxt t in target.jjctv ) {
					// The same ews_type_audiencedomain serializer writes the InternalDomains list
					// of ews_resp_protectionrules, so both lists produce Domain elements of the
					// same shape.
					domainSerializer = ews_type_audiencedomain.GetInstance( "Domain", "http://schemas.microsoft.com/exchange/services/2006/types" );
					domainSerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			// PolicyTipsEnabled and LargeAudienceCap come after InternalDomains; moving these
			// calls changes the element order in the output.
			nvzew.faipr( writer, target.nggsf, "PolicyTipsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.xyxyo( writer, target.pveam, "LargeAudienceCap", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the audiencedomainbasetype element </para>
	/// </summary>
	internal class ews_type_audiencedomain : nchqh<avnxt>
	{
		public static ews_type_audiencedomain GetInstance( string elementName, string nameSpace ) {
			ews_type_audiencedomain created = cilai.uohqr<ews_type_audiencedomain>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_audiencedomain( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_audiencedomain( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, avnxt target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// Name is written with bitfo.uspwn, not the bitfo.rnoyk used by most members in the
			// response serializers.
			nvzew.ahnxp( writer, target.ppbdu, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );
			// sgkvq decides whether IncludeSubdomains appears at all. For example, wmwgt true with
			// sgkvq false yields a Domain holding only Name.
			if( target.sgkvq ) {
				nvzew.faipr( writer, target.wmwgt, "IncludeSubdomains", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the protectionrulesconfiguration element </para>
	/// </summary>
	internal class ews_resp_protectionrules : nchqh<kespd>
	{
		
		private ews_type_responseobject responseObjectSerializer;
		private ews_type_protectionrule ruleSerializer;
		private ews_type_audiencedomain domainSerializer;
		public static ews_resp_protectionrules GetInstance( string elementName, string nameSpace ) {
			ews_resp_protectionrules created = cilai.uohqr<ews_resp_protectionrules>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_resp_protectionrules( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_resp_protectionrules( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
			// Same null element name pattern as ews_resp_mailtips: it is looked up under nameSpace
			// + "/".
			responseObjectSerializer = ews_type_responseobject.GetInstance( null, nameSpace );
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, kespd target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// The inherited part comes first, then RefreshInterval, Rules and InternalDomains in
			// that order.
			responseObjectSerializer.jsriw( writer, target );
			nvzew.xyxyo( writer, target.jibts, "RefreshInterval", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );
			if( target.yimzq != null ) {
				// Rules holds one Rule element per entry, and each rule in turn writes its own
				// Condition and Action.
				writer.WriteStartElement( "t", "Rules", "http://schemas.microsoft.com/exchange/services/2006/types" );
				foreach( ifmiu t in target.yimzq ) {
					ruleSerializer = ews_type_protectionrule.GetInstance( "Rule", "http://schemas.microsoft.com/exchange/services/2006/types" );
					ruleSerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			if( target.rrutp != null ) {
				writer.WriteStartElement( "t", "InternalDomains", "http://schemas.microsoft.com/exchange/services/2006/types" );
				foreach( avnxt t in target.rrutp ) {
					domainSerializer = ews_type_audiencedomain.GetInstance( "Domain", "http://schemas.microsoft.com/exchange/services/2006/types" );
					domainSerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the protectionrule element </para>
	/// </summary>
	internal class ews_type_protectionrule : nchqh<ifmiu>
	{
		
		private ews_type_condition conditionSerializer;
		private ews_type_action actionSerializer;
		public static ews_type_protectionrule GetInstance( string elementName, string nameSpace ) {
			ews_type_protectionrule created = cilai.uohqr<ews_type_protectionrule>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_protectionrule( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_protectionrule( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, ifmiu target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// Name, UserOverridable and Priority are written unconditionally, in that order,
			// before the optional Condition and Action.
			nvzew.ahnxp( writer, target.dkdce, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );
			nvzew.faipr( writer, target.jxalx, "UserOverridable", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );
			nvzew.xyxyo( writer, target.edkhh, "Priority", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );
			// Condition and Action are independent: either may be null and is then left out.
			if( target.hjxss != null ) {
				conditionSerializer = ews_type_condition.GetInstance( "Condition", "http://schemas.microsoft.com/exchange/services/2006/types" );
				conditionSerializer.jsriw( writer, target.hjxss );
			}
			if( target.lcdng != null ) {
				actionSerializer = ews_type_action.GetInstance( "Action", "http://schemas.microsoft.com/exchange/services/2006/types" );
				actionSerializer.jsriw( writer, target.lcdng );
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the condition element </para>
	/// </summary>
	internal class ews_type_condition : nchqh<uhwei>
	{
		
		private ews_type_recipientis recipientIsSerializer;
		private ews_type_senderdepartments senderDepartmentsSerializer;
		private ews_type_and andSerializer;
		public static ews_type_condition GetInstance( string elementName, string nameSpace ) {
			ews_type_condition created = cilai.uohqr<ews_type_condition>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_condition( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_condition( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, uhwei target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// A null logob leaves the element empty. Otherwise hjosb chooses both the element name
			// and the type logob must have. A hjosb value outside the five cases below writes
			// nothing and raises no error.
			if( target.logob != null ) {
				// Example: hjosb = kqxzb.angsw with a ktmef in logob writes an And element; the
				// same hjosb with a string throws InvalidOperationException, and the wrapper start
				// written above stays open in the writer.
				switch( target.hjosb ) {
				case kqxzb.rnyhp:
				if( !( target.logob is string ) ) {
					throw new System.InvalidOperationException( "Element name does not match its type." );
				}
				// AllInternal and True both carry a string value and differ only in the element
				// name that hjosb selects.
				nvzew.ahnxp( writer, (string) target.logob, "AllInternal", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
				break;
				case kqxzb.angsw:
				if( !( target.logob is ktmef ) ) {
					throw new System.InvalidOperationException( "Element name does not match its type." );
				}
				// Uses the same name and namespace as the nested case in ews_type_and, so both ask
				// for the same cache key.
				andSerializer = ews_type_and.GetInstance( "And", "http://schemas.microsoft.com/exchange/services/2006/types" );
				andSerializer.jsriw( writer, (ktmef) target.logob );
				break;
				case kqxzb.hbzxw:
				if( !( target.logob is imjmi ) ) {
					throw new System.InvalidOperationException( "Element name does not match its type." );
				}
				recipientIsSerializer = ews_type_recipientis.GetInstance( "RecipientIs", "http://schemas.microsoft.com/exchange/services/2006/types" );
				recipientIsSerializer.jsriw( writer, (imjmi) target.logob );
				break;
				case kqxzb.abncj:
				if( !( target.logob is cxjyu ) ) {
					throw new System.InvalidOperationException( "Element name does not match its type." );
				}
				senderDepartmentsSerializer = ews_type_senderdepartments.GetInstance( "SenderDepartments", "http://schemas.microsoft.com/exchange/services/2006/types" );
				senderDepartmentsSerializer.jsriw( writer, (cxjyu) target.logob );
				break;
				case kqxzb.rkdgu:
				if( !( target.logob is string ) ) {
					throw new System.InvalidOperationException( "Element name does not match its type." );
				}
				nvzew.ahnxp( writer, (string) target.logob, "True", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
				break;
				}
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the and element </para>
	/// </summary>
	internal class ews_type_and : nchqh<ktmef>
	{
		
		/// <summary>
		/// Holds the serializer for an And nested inside this one; it comes from this class's own
		/// GetInstance, so nested groups are written recursively as deep as the data goes.
		/// </summary>
		private ews_type_and andSerializer;
		private ews_type_senderdepartments senderDepartmentsSerializer;
		private ews_type_recipientis recipientIsSerializer;
		/// <summary>
		/// ews_type_condition and the nested case in jsriw both call this with "And" and the types
		/// namespace, giving one shared key.
		/// </summary>
		public static ews_type_and GetInstance( string elementName, string nameSpace ) {
			ews_type_and created = cilai.uohqr<ews_type_and>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_and( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_and( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, ktmef target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// deaiz holds the child values and lwwmh, at the same index, the choice that says
			// which element each value becomes. Whenever deaiz is set, lwwmh must also be
			// non-null, because its Length is read.
			if( target.deaiz != null ) {
				// A length mismatch throws before any child is written, although the wrapper start
				// above has already been written.
				if( target.deaiz.Length != target.lwwmh.Length ) {
					throw new System.InvalidOperationException( "Element and its metadata element have different lengths." );
				}
				// Children are written in index order. Example: deaiz = { "x", inner } and lwwmh =
				// { hxeyi.cogrh, hxeyi.spvrk } give an AllInternal element with value x followed
				// by a nested And written from inner.
				for( int i = 0; i < target.deaiz.Length; i++ ) {
					// A choice value outside the five cases skips that index silently. A value of
					// the wrong type for its choice throws InvalidOperationException and stops the
					// loop partway through.
					switch( target.lwwmh[ i ] ) {
					case hxeyi.cogrh:
					if( !( target.deaiz[ i ] is string ) ) {
						throw new System.InvalidOperationException( "Element name does not match its type." );
					}
					nvzew.ahnxp( writer, (string) target.deaiz[ i ], "AllInternal", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
					break;
					case hxeyi.spvrk:
					if( !( target.deaiz[ i ] is ktmef ) ) {
						throw new System.InvalidOperationException( "Element name does not match its type." );
					}
					// Recursion: the nested group goes through the instance registered for "And"
					// in the types namespace, the same lookup ews_type_condition makes.
					andSerializer = GetInstance( "And", "http://schemas.microsoft.com/exchange/services/2006/types" );
					andSerializer.jsriw( writer, (ktmef) target.deaiz[ i ] );
					break;
					case hxeyi.aiuzh:
					if( !( target.deaiz[ i ] is imjmi ) ) {
						throw new System.InvalidOperationException( "Element name does not match its type." );
					}
					recipientIsSerializer = ews_type_recipientis.GetInstance( "RecipientIs", "http://schemas.microsoft.com/exchange/services/2006/types" );
					recipientIsSerializer.jsriw( writer, (imjmi) target.deaiz[ i ] );
					break;
					case hxeyi.fvkjk:
					if( !( target.deaiz[ i ] is cxjyu ) ) {
						throw new System.InvalidOperationException( "Element name does not match its type." );
					}
					senderDepartmentsSerializer = ews_type_senderdepartments.GetInstance( "SenderDepartments", "http://schemas.microsoft.com/exchange/services/2006/types" );
					senderDepartmentsSerializer.jsriw( writer, (cxjyu) target.deaiz[ i ] );
					break;
					case hxeyi.hxdpm:
					if( !( target.deaiz[ i ] is string ) ) {
						throw new System.InvalidOperationException( "Element name does not match its type." );
					}
					nvzew.ahnxp( writer, (string) target.deaiz[ i ], "True", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
					break;
					}
				}
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the recipientis element </para>
	/// </summary>
	internal class ews_type_recipientis : nchqh<imjmi>
	{
		public static ews_type_recipientis GetInstance( string elementName, string nameSpace ) {
			ews_type_recipientis created = cilai.uohqr<ews_type_recipientis>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_recipientis( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_recipientis( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, imjmi target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// Each entry of vgfob becomes its own Value element, in list order; a null vgfob
			// leaves the element empty.
			if( target.vgfob != null ) {
				foreach( string t in target.vgfob ) {
					if( t.GetType() == typeof( string ) ) {
						nvzew.ahnxp( writer, t, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
					}
				}
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the senderdepartments element </para>
	/// </summary>
	internal class ews_type_senderdepartments : nchqh<cxjyu>
	{
		public static ews_type_senderdepartments GetInstance( string elementName, string nameSpace ) {
			ews_type_senderdepartments created = cilai.uohqr<ews_type_senderdepartments>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_senderdepartments( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_senderdepartments( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, cxjyu target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// Same shape as ews_type_recipientis: one Value element per entry of dvdmp, and none
			// when dvdmp is null.
			if( target.dvdmp != null ) {
				foreach( string t in target.dvdmp ) {
					if( t.GetType() == typeof( string ) ) {
						nvzew.ahnxp( writer, t, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
					}
				}
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the actionbase element </para>
	/// </summary>
	internal class ews_type_action : nchqh<uaram>
	{
		/// <summary>
		/// Reassigned for every argument that passes the type test; it holds only the last one
		/// fetched.
		/// </summary>
		private ews_type_actionargument argumentSerializer;
		public static ews_type_action GetInstance( string elementName, string nameSpace ) {
			ews_type_action created = cilai.uohqr<ews_type_action>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_action( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_action( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, uaram target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// Name is written through nvzew.cnbca, the only call to that helper among these
			// serializers.
			nvzew.cnbca( writer, target.qffht, "Name", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );
			if( target.jdbhh != null ) {
				foreach( mjwoi t in target.jdbhh ) {
					// The test compares exact runtime types, so an entry whose type derives from
					// mjwoi is skipped without error instead of being written as an Argument.
					if( typeof( mjwoi ) == t.GetType() ) {
						argumentSerializer = ews_type_actionargument.GetInstance( "Argument", "http://schemas.microsoft.com/exchange/services/2006/types" );
						argumentSerializer.jsriw( writer, t );
					}
				}
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Represents the actionargument element </para>
	/// </summary>
	internal class ews_type_actionargument : nchqh<mjwoi>
	{
		public static ews_type_actionargument GetInstance( string elementName, string nameSpace ) {
			ews_type_actionargument created = cilai.uohqr<ews_type_actionargument>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_type_actionargument( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_type_actionargument( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, mjwoi target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// An argument writes a single Value element, with bitfo.uspwn.
			nvzew.ahnxp( writer, target.lmhhb, "Value", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.uspwn );
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Represents the unifiedmessagingconfiguration element </para>
	/// </summary>
	internal class ews_resp_unifiedmessaging : nchqh<ensya>
	{
		private ews_type_responseobject responseObjectSerializer;
		public static ews_resp_unifiedmessaging GetInstance( string elementName, string nameSpace ) {
			ews_resp_unifiedmessaging created = cilai.uohqr<ews_resp_unifiedmessaging>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_resp_unifiedmessaging( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_resp_unifiedmessaging( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
			// Fetched with a null element name, as in the other configuration serializers.
			responseObjectSerializer = ews_type_responseobject.GetInstance( null, nameSpace );
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, ensya target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// The inherited part comes first, then UmEnabled, PlayOnPhoneDialString and
			// PlayOnPhoneEnabled in that order.
			responseObjectSerializer.jsriw( writer, target );
			nvzew.faipr( writer, target.leepf, "UmEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.ahnxp( writer, target.myxhy, "PlayOnPhoneDialString", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			nvzew.faipr( writer, target.utumm, "PlayOnPhoneEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", bitfo.rnoyk );
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the policynudgerulesconfiguration element </para>
	/// </summary>
	internal class ews_resp_policynudgerules : nchqh<hdzym>
	{
		public static ews_resp_policynudgerules GetInstance( string elementName, string nameSpace ) {
			ews_resp_policynudgerules created = cilai.uohqr<ews_resp_policynudgerules>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_resp_policynudgerules( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_resp_policynudgerules( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, hdzym target ) {
			// As in ews_type_responseobject, nothing is read from target: the output is an empty
			// element, or nothing when uhbjz is null.
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the ResponseMessages element </para>
	/// </summary>
	internal class ews_resp_responsemessages : nchqh<bhqli>
	{
		
		private drkfl messageSerializer;
		private ews_resp_response responseSerializer;
		public static ews_resp_responsemessages GetInstance( string elementName, string nameSpace ) {
			ews_resp_responsemessages created = cilai.uohqr<ews_resp_responsemessages>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_resp_responsemessages( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_resp_responsemessages( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
			messageSerializer = drkfl.mprvm( null, nameSpace );
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, bhqli target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// The shared message content is written before the ResponseMessages list.
			messageSerializer.jsriw( writer, target );
			// ResponseMessages wraps one response per entry of ylwsw, each passed to
			// ews_resp_response, which adds its own optional configuration blocks.
			if( target.ylwsw != null ) {
				writer.WriteStartElement( "m", "ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				foreach( appyk t in target.ylwsw ) {
					// Fetched with an empty element name and the messages namespace, so the lookup
					// key is that namespace followed by a slash.
					responseSerializer = ews_resp_response.GetInstance( "", "http://schemas.microsoft.com/exchange/services/2006/messages" );
					responseSerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the ResponseMessages element </para>
	/// </summary>
	internal class ews_resp_updateditemids : nchqh<ghbix>
	{
		
		private drkfl messageSerializer;
		private iiudt itemIdSerializer;
		public static ews_resp_updateditemids GetInstance( string elementName, string nameSpace ) {
			ews_resp_updateditemids created = cilai.uohqr<ews_resp_updateditemids>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_resp_updateditemids( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_resp_updateditemids( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
			messageSerializer = drkfl.mprvm( null, nameSpace );
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, ghbix target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// The shared message content comes before UpdatedItemIds.
			messageSerializer.jsriw( writer, target );
			if( target.tqsjk != null ) {
				writer.WriteStartElement( "m", "UpdatedItemIds", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				foreach( ioliu t in target.tqsjk ) {
					// Each entry becomes an ItemId element in the types namespace, fetched through
					// iiudt.zoecq on every pass.
					itemIdSerializer = iiudt.zoecq( "ItemId", "http://schemas.microsoft.com/exchange/services/2006/types" );
					itemIdSerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
	
	///<summary>
	///<para> Representes the GetRemindersResponse element </para>
	/// </summary>
	internal class ews_resp_getremindersresponse : nchqh<vbwfr>
	{
		
		private drkfl messageSerializer;
		private xdxjr reminderSerializer;
		public static ews_resp_getremindersresponse GetInstance( string elementName, string nameSpace ) {
			ews_resp_getremindersresponse created = cilai.uohqr<ews_resp_getremindersresponse>( nameSpace + "/" + elementName );
			if( created == null ) {
				created = new ews_resp_getremindersresponse( elementName, nameSpace );
				cilai.mmgtf( created );
			}
			return created;
		}
		///<summary>
		///<para> Xml type constructor </para>
		///</summary>
		public ews_resp_getremindersresponse( string elementName, string nameSpace ) : base( elementName, nameSpace ) {
			messageSerializer = drkfl.mprvm( null, nameSpace );
		}
		///<summary>
		///<para> Renders the object to XML stream </para>
		///</summary>
		public override void jsriw( XmlWriter writer, vbwfr target ) {
			if( uhbjz != null ) {
				writer.WriteStartElement( ugqqb.kaynr( tjnea ), uhbjz, tjnea );
			}
			// The shared message content comes before Reminders.
			messageSerializer.jsriw( writer, target );
			if( target.tvkyp != null ) {
				writer.WriteStartElement( "m", "Reminders", "http://schemas.microsoft.com/exchange/services/2006/messages" );
				foreach( sfwtx t in target.tvkyp ) {
					// Each entry becomes a Reminder element in the types namespace, through the
					// serializer returned by xdxjr.mxtwh on that pass.
					reminderSerializer = xdxjr.mxtwh( "Reminder", "http://schemas.microsoft.com/exchange/services/2006/types" );
					reminderSerializer.jsriw( writer, t );
				}
				writer.WriteEndElement();
			}
			if( uhbjz != null ) {
				writer.WriteEndElement();
			}
		}
	}
}
