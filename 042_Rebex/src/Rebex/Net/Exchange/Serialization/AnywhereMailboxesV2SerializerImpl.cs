/*
 * Turns the XML of a mail-tips response into a GetMailTipsResponseMessage and its nested
 * configuration objects by walking one XmlReader node by node. Each serializer gets its helpers
 * through a static GetInstance that caches one instance per namespace string in InstanceHash, so
 * later calls reuse them. GetMailTipsResponseMessageSerializer hands each of the four
 * configuration children's subtrees to a nested serializer. It passes every other element to
 * ResponseMessageSerializer with the same result object, and MailTipsConfigurationSerializer does
 * the same with ServiceConfigurationSerializer for names it does not know. Scalar values come from
 * the text node that follows the start tag, and empty elements leave the target property as it
 * was.
 */
namespace Rebex.Net.Exchange.Serialization
{
	using System;
	using System.Collections.Generic;
	using System.Xml.Serialization;
	using System.Xml;
	using Rebex.Net;
	using Rebex.Net.Exchange;

	internal class GetMailTipsResponseMessageSerializer : ExchangeValueSerializer<GetMailTipsResponseMessage> 
	{
		
		/// <summary>
		/// Fetched once in the constructor with a null namespace and used for every element name
		/// not matched in Deserialize, so the shared response fields are written into the same
		/// result object.
		/// </summary>
		private ResponseMessageSerializer m_ResponseMessageSerializer;
		/// <summary>
		/// Reassigned from the instance cache each time a MailTipsConfiguration element is met, as
		/// are the three fields after it for their own elements.
		/// </summary>
		private MailTipsConfigurationSerializer m_MailTipsConfigurationSerializer;
		private UnifiedMessagingConfigurationSerializer m_UnifiedMessagingConfigurationSerializer;
		private ProtectionRulesConfigurationSerializer m_ProtectionRulesConfigurationSerializer;
		private PolicyNudgeRulesConfigurationSerializer m_PolicyNudgeRulesConfigurationSerializer;
		
		/// <summary>
		/// Looks up ns in InstanceHash and only builds and stores a new serializer when that lookup
		/// returns null, so the constructor runs once per cached namespace.
		/// </summary>
		public static GetMailTipsResponseMessageSerializer GetInstance(string ns)
		{
			GetMailTipsResponseMessageSerializer instance = InstanceHash.Get<GetMailTipsResponseMessageSerializer>(ns);
			if (instance == null)
			{
				instance = new GetMailTipsResponseMessageSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		/// <summary>
		/// Only the response-message serializer is fetched up front; the four configuration
		/// serializers are fetched when their elements appear.
		/// </summary>
		public GetMailTipsResponseMessageSerializer(string ns) : base (ns) 
		{
			m_ResponseMessageSerializer = ResponseMessageSerializer.GetInstance(null);
		}
		
		/// <summary>
		/// The do/while runs its body at least once, on the node the reader stands on after
		/// SkipReaderToContent, then repeats while MoveReaderToContent returns true.
		/// </summary>
		public override void Deserialize(XmlReader reader, GetMailTipsResponseMessage result)
		{
			if (this.SkipReaderToContent(reader)) 
            {
                this.MoveReaderToCloseElement(reader);
            }
            do 
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) 
				{
					// Matching uses the local name only, so a namespace prefix on the element does
					// not change which case is taken.
					string name = reader.LocalName;
					switch(name)
					{
						case ("MailTipsConfiguration"):
						{
							// The element name serves as the cache key, so every
							// MailTipsConfiguration element is handled by one shared serializer
							// instance.
							m_MailTipsConfigurationSerializer = MailTipsConfigurationSerializer.GetInstance("MailTipsConfiguration");
							// ReadSubtree keeps the nested serializer inside this element, and
							// MoveReaderToEnd is then called with the same name before the outer
							// loop advances.
							result.MailTipsConfiguration = m_MailTipsConfigurationSerializer.Deserialize(reader.ReadSubtree());
							this.MoveReaderToEnd(reader, "MailTipsConfiguration");
							break;
						}
						case ("UnifiedMessagingConfiguration"):
						{
							m_UnifiedMessagingConfigurationSerializer = UnifiedMessagingConfigurationSerializer.GetInstance("UnifiedMessagingConfiguration");
							result.UnifiedMessagingConfiguration = m_UnifiedMessagingConfigurationSerializer.Deserialize(reader.ReadSubtree());
							this.MoveReaderToEnd(reader, "UnifiedMessagingConfiguration");
							break;
						}
						case ("ProtectionRulesConfiguration"):
						{
							m_ProtectionRulesConfigurationSerializer = ProtectionRulesConfigurationSerializer.GetInstance("ProtectionRulesConfiguration");
							result.ProtectionRulesConfiguration = m_ProtectionRulesConfigurationSerializer.Deserialize(reader.ReadSubtree());
							this.MoveReaderToEnd(reader, "ProtectionRulesConfiguration");
							break;
						}
						case ("PolicyNudgeRulesConfiguration"):
						{
							m_PolicyNudgeRulesConfigurationSerializer = PolicyNudgeRulesConfigurationSerializer.GetInstance("PolicyNudgeRulesConfiguration");
							result.PolicyNudgeRulesConfiguration = m_PolicyNudgeRulesConfigurationSerializer.Deserialize(reader.ReadSubtree());
							this.MoveReaderToEnd(reader, "PolicyNudgeRulesConfiguration");
							break;
						}
						default:
						{
							// Any other name goes to the response-message serializer together with
							// the same result, so fields it knows are set on this message object.
							m_ResponseMessageSerializer.Deserialize(reader, result); break;
						}
					}
				}
				// Checked after every node, whether or not its name matched: a positive count held
				// by the base class makes the loop call MoveReaderToCloseElement before it
				// advances.
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
		}
	}

	internal class ServiceConfigurationSerializer : ExchangeValueSerializer<ServiceConfiguration> 
	{
		
		public static ServiceConfigurationSerializer GetInstance(string ns)
		{
			ServiceConfigurationSerializer instance = InstanceHash.Get<ServiceConfigurationSerializer>(ns);
			if (instance == null)
			{
				instance = new ServiceConfigurationSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public ServiceConfigurationSerializer(string ns) : base (ns) 
		{
		}
		
		public override void Deserialize(XmlReader reader, ServiceConfiguration result)
		{
			// There are no name cases here, so no property of result is assigned and the loop only
			// advances the reader until MoveReaderToContent returns false.
			if (this.SkipReaderToContent(reader)) 
            {
                this.MoveReaderToCloseElement(reader);
            }
            do 
			{
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
		}
	}

	internal class MailTipsConfigurationSerializer : ExchangeValueSerializer<MailTipsConfiguration> 
	{
		
		private ServiceConfigurationSerializer m_ServiceConfigurationSerializer;
		private DomainNameSerializer m_DomainNameSerializer;
		
		public static MailTipsConfigurationSerializer GetInstance(string ns)
		{
			MailTipsConfigurationSerializer instance = InstanceHash.Get<MailTipsConfigurationSerializer>(ns);
			if (instance == null)
			{
				instance = new MailTipsConfigurationSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public MailTipsConfigurationSerializer(string ns) : base (ns) 
		{
			// Fetched once with a null namespace; it receives every element name not listed in
			// Deserialize below.
			m_ServiceConfigurationSerializer = ServiceConfigurationSerializer.GetInstance(null);
		}
		
		public override void Deserialize(XmlReader reader, MailTipsConfiguration result)
		{
			if (this.SkipReaderToContent(reader)) 
            {
                this.MoveReaderToCloseElement(reader);
            }
            do 
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) 
				{
					string name = reader.LocalName;
					switch(name)
					{
						case ("MailTipsEnabled"):
						{
							// An empty element such as <MailTipsEnabled/> has no text node, so the
							// break keeps the earlier value instead of letting Read move to the
							// next sibling.
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp2 = reader.Value;
							// Convert.ToBoolean accepts "true" or "false" in any letter case and
							// throws FormatException on other text, including "1".
							result.MailTipsEnabled = Convert.ToBoolean(tmp2);
							break;
						}
						case ("MaxRecipientsPerGetMailTipsRequest"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp3 = reader.Value;
							// Convert.ToInt32 throws FormatException on non-numeric text and
							// OverflowException past Int32.MaxValue, so "3000000000" fails here.
							result.MaxRecipientsPerGetMailTipsRequest = Convert.ToInt32(tmp3);
							break;
						}
						case ("MaxMessageSize"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp4 = reader.Value;
							result.MaxMessageSize = Convert.ToInt32(tmp4);
							break;
						}
						case ("LargeAudienceThreshold"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp5 = reader.Value;
							result.LargeAudienceThreshold = Convert.ToInt32(tmp5);
							break;
						}
						case ("ShowExternalRecipientCount"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp6 = reader.Value;
							result.ShowExternalRecipientCount = Convert.ToBoolean(tmp6);
							break;
						}
						case ("InternalDomains"):
						{
							// Each Domain child is read from its own subtree and other children
							// are skipped, so a container with no Domain children yields an empty
							// array, not null.
							XmlReader localReader = reader.ReadSubtree();
							List<DomainName> localList = new List<DomainName>();
							while (this.MoveSubtreeReaderToContent(localReader))
							{
								if (localReader.NodeType == XmlNodeType.Element && localReader.LocalName == "Domain")
								{
									// Cached under the "Domain" key, so one DomainNameSerializer
									// handles every entry in the list.
									m_DomainNameSerializer = DomainNameSerializer.GetInstance("Domain");
									localList.Add(m_DomainNameSerializer.Deserialize(localReader.ReadSubtree()));
									this.MoveReaderToEnd(reader, "Domain");
								}
								this.MoveReaderToCloseElement(localReader);
							}
							result.InternalDomains = localList.ToArray();
							break;
						}
						case ("PolicyTipsEnabled"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp8 = reader.Value;
							result.PolicyTipsEnabled = Convert.ToBoolean(tmp8);
							break;
						}
						case ("LargeAudienceCap"):
						{
							if (reader.IsEmptyElement) {
								break;
							}
							reader.Read();
							string tmp9 = reader.Value;
							result.LargeAudienceCap = Convert.ToInt32(tmp9);
							break;
						}
						default:
						{
							m_ServiceConfigurationSerializer.Deserialize(reader, result); break;
						}
					}
				}
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
		}
	}

	internal class DomainNameSerializer : ExchangeValueSerializer<DomainName> 
	{
		
		public static DomainNameSerializer GetInstance(string ns)
		{
			DomainNameSerializer instance = InstanceHash.Get<DomainNameSerializer>(ns);
			if (instance == null)
			{
				instance = new DomainNameSerializer(ns);
				InstanceHash.Set(instance);
			}
			return instance;
		}
		
		public DomainNameSerializer(string ns) : base (ns) 
		{
		}
		
		/// <summary>
		/// Attributes are matched as well as elements, and ReadContentAs reads the value of the
		/// current node; names other than Name and IncludeSubdomains have no default case and
		/// change nothing.
		/// </summary>
		public override void Deserialize(XmlReader reader, DomainName result)
		{
			if (this.SkipReaderToContent(reader)) 
            {
                this.MoveReaderToCloseElement(reader);
            }
            do 
			{
				if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute) 
				{
					string name = reader.LocalName;
					switch(name)
					{
						case ("Name"):
						{
							result.Name = (String)(reader.ReadContentAsString());
							break;
						}
						case ("IncludeSubdomains"):
						{
							// ReadContentAsBoolean follows xs:boolean, so "true", "false", "1" and
							// "0" are all accepted; the Specified flag is raised only after that
							// read succeeds.
							result.IncludeSubdomains = reader.ReadContentAsBoolean();
								result.IncludeSubdomainsSpecified = true;
							break;
						}
					}
				}
				if (this.m_UnknownAttributesCount > 0) 
				{
					this.MoveReaderToCloseElement(reader);
				}
			} while (this.MoveReaderToContent(reader));
		}
	}

}
