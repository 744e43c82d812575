/*
 * Deserializes a GetInboxRules response from XML into GetInboxRulesResponseType, and serRuleType
 * fills one RuleType for each Rule element. Both readers walk the current element's attributes and
 * children in one do/while loop. They dispatch on the local name and write parsed values straight
 * onto the target object. The response reader hands any child name it does not handle to a shared
 * base-response serializer, and reads each nested Rule through a sub-reader scoped to that
 * element. Serializer instances come from the shared s_creator registry through Instance, keyed by
 * element name.
 */
namespace Rebex.Net.Servers.EwsService.Interop.GetInboxRules
{
    using System;
    using System.Xml;
    using System.Collections.Generic;
    using Rebex.Net.Servers.EwsService.Interop;
    
    
    // 'GetInboxRulesResponse' (complex type).
    internal class serGetInboxRulesResponseType : Rebex.Net.Servers.EwsService.Interop.GetInboxRules.serComplexType<Rebex.Net.Servers.EwsService.Interop.GetInboxRulesResponseType>
    {
        /// <summary>
        /// Handles every child name the response reader does not match, so the base serializer
        /// fills those fields on the same object. It is created once per instance in the
        /// constructor, with no element name.
        /// </summary>
        private serBaseResponseMessageType _baseSerializer;

        /// <summary>
        /// Holds the Rule serializer last fetched while reading InboxRules. It is reassigned from
        /// Instance for each Rule element rather than kept between reads.
        /// </summary>
        private serRuleType _inboxRulesRule;
        
        /// <summary>
        /// Returns the instance s_creator yields for this element name. When that is null, a new
        /// serializer is built and added to s_creator, so lookup and registration both go through
        /// this one method.
        /// </summary>
        public static serGetInboxRulesResponseType Instance(string elementName)
        {
            serGetInboxRulesResponseType result = s_creator.Create<serGetInboxRulesResponseType>(elementName);
            if (result == null)
            {
                result = new serGetInboxRulesResponseType(elementName);
                s_creator.Add(result);
            }
            return result;
        }
        
        public serGetInboxRulesResponseType(string elementName) 
            : base(elementName)
        {
            _baseSerializer = serBaseResponseMessageType.Instance(null);
        }

        public override void Read(XmlReader reader, Rebex.Net.Servers.EwsService.Interop.GetInboxRulesResponseType obj)
        {
            // Init decides whether this call opened the element, and only then is the reader
            // stepped once with ToNextItem before the loop looks at node names.
            bool startedHere = Init(reader);
            if (startedHere)
                ToNextItem(reader);

            do
            {
                // Only element and attribute nodes are dispatched; text, whitespace or end nodes
                // reached here fall through to the advance step.
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "OutlookRuleBlobExists":
                            // An empty element such as <OutlookRuleBlobExists/> leaves both the
                            // value and its Specified flag untouched, so the flag stays false
                            // unless text was present.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Convert.ToBoolean accepts "true" or "False" in any letter case
                                // and throws FormatException on other text such as "1".
                                obj.OutlookRuleBlobExists = System.Convert.ToBoolean(value);
                                obj.OutlookRuleBlobExistsSpecified = true;
                            }
                            break;

                        case "InboxRules":
                            {
                                // Each Rule child is read through its own subtree reader, so the
                                // Rule serializer stays inside that element. Children with other
                                // names are stepped over without being parsed.
                                XmlReader subReader = reader.ReadSubtree();
                                List<Rebex.Net.Servers.EwsService.Interop.RuleType> inboxRulesItems = new List<Rebex.Net.Servers.EwsService.Interop.RuleType>();
                                while (ToNextElementIn(subReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        if (subReader.LocalName == "Rule")
                                        {
                                            _inboxRulesRule = Rebex.Net.Servers.EwsService.Interop.GetInboxRules.serRuleType.Instance("Rule");
                                            inboxRulesItems.Add(_inboxRulesRule.Read(subReader.ReadSubtree()));
                                            Skip(reader, "Rule");
                                        }
                                    }
                                    ToNextItem(subReader);
                                }
                                // The list is always turned into an array, so an InboxRules
                                // element with no Rule children yields a zero-length array rather
                                // than null. If InboxRules is absent, the property keeps whatever
                                // it held.
                                obj.InboxRules = inboxRulesItems.ToArray();
                                break;
                            }

                        default:
                            // Any other name goes to the base serializer with the same reader and
                            // object, so this reader needs cases only for the two names above.
                            _baseSerializer.Read(reader, obj);
                            break;
                    }
                }
                // _advance controls whether the reader steps forward here, and the loop continues
                // while HasMoreAttrAndSibling reports further attributes or siblings.
                if (_advance)
                    ToNextItem(reader);
            }
            while (HasMoreAttrAndSibling(reader));
        }
    }
    
    
    // 'Rule' (complex type).
    internal class serRuleType : Rebex.Net.Servers.EwsService.Interop.GetInboxRules.serComplexType<Rebex.Net.Servers.EwsService.Interop.RuleType>
    {
        /// <summary>
        /// Shared by the Conditions and Exceptions cases, which use the same predicate serializer
        /// type fetched under the element name being read.
        /// </summary>
        private serRulePredicates _predicates;

        private serRuleActions _actionsAction;
        
        public static serRuleType Instance(string elementName)
        {
            serRuleType result = s_creator.Create<serRuleType>(elementName);
            if (result == null)
            {
                result = new serRuleType(elementName);
                s_creator.Add(result);
            }
            return result;
        }
        
        public serRuleType(string elementName) 
            : base(elementName)
        {}

        /// <summary>
        /// Fills a RuleType in place from a Rule element, using the same Init, dispatch and advance
        /// loop as the response reader. Names with no case here are ignored rather than forwarded
        /// to another serializer.
        /// </summary>
        public override void Read(XmlReader reader, Rebex.Net.Servers.EwsService.Interop.RuleType obj)
        {
            bool startedHere = Init(reader);
            if (startedHere)
                ToNextItem(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "RuleId":
                            // An empty RuleId or DisplayName element leaves the property as it
                            // was; otherwise the Value of the first child node is stored
                            // unchanged.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                obj.RuleId = value;
                            }
                            break;

                        case "DisplayName":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                obj.DisplayName = value;
                            }
                            break;

                        case "Priority":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // Convert.ToInt32 turns text such as "3" into 3, throws
                                // FormatException on non-numeric text and OverflowException
                                // outside the Int32 range. Priority and IsEnabled have no
                                // Specified flag, unlike IsNotSupported and IsInError.
                                obj.Priority = System.Convert.ToInt32(value);
                            }
                            break;

                        case "IsEnabled":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                obj.IsEnabled = System.Convert.ToBoolean(value);
                            }
                            break;

                        case "IsNotSupported":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                obj.IsNotSupported = System.Convert.ToBoolean(value);
                                // The Specified flag records that the element was present, which a
                                // false value alone could not show.
                                obj.IsNotSupportedSpecified = true;
                            }
                            break;

                        case "IsInError":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                obj.IsInError = System.Convert.ToBoolean(value);
                                obj.IsInErrorSpecified = true;
                            }
                            break;

                        case "Conditions":
                            // Each nested block is read from its own subtree, and then Skip is
                            // called with the element name on the outer reader before the next
                            // sibling is examined.
                            _predicates = Rebex.Net.Servers.EwsService.Interop.GetInboxRules.serRulePredicates.Instance("Conditions");
                            obj.Conditions = _predicates.Read(reader.ReadSubtree());
                            Skip(reader, "Conditions");
                            break;

                        case "Exceptions":
                            _predicates = Rebex.Net.Servers.EwsService.Interop.GetInboxRules.serRulePredicates.Instance("Exceptions");
                            obj.Exceptions = _predicates.Read(reader.ReadSubtree());
                            Skip(reader, "Exceptions");
                            break;

                        case "Actions":
                            _actionsAction = Rebex.Net.Servers.EwsService.Interop.GetInboxRules.serRuleActions.Instance("Actions");
                            // The Actions element fills the property named Action.
                            obj.Action = _actionsAction.Read(reader.ReadSubtree());
                            Skip(reader, "Actions");
                            break;
                    }
                }
                if (_advance)
                    ToNextItem(reader);
            }
            while (HasMoreAttrAndSibling(reader));
        }
    }
}
