/*
 * Turns protection-rules XML into an object graph. A configuration holds rules and internal SMTP
 * domains, each rule holds a condition and an action, and a condition holds one operand that may
 * be an And group nesting more operands. Every ReadProperties uses the same cursor loop from the
 * ElementSerializer base: BeginElement and Advance position the reader, a do-while dispatches on
 * the current node's local name, and AdvanceRequired and ContinueReading decide when to step and
 * when to stop. Child objects are read by a cached serializer through Deserialize on a ReadSubtree
 * reader, followed by FinishElement on the outer reader.
 */
namespace Rebex.Ews.Serialization
{
    using System;
    using System.Xml;
    
    /// <summary>
    /// ProtectionRulesConfiguration class handles serialization and deserialization of corresponding bits of XML.
    /// </summary>
    internal class ProtectionRulesConfigurationSerializer : ElementSerializer<ProtectionRulesConfiguration>
    {
        /// <summary>
        /// Built once in the constructor with a null element name. It receives every child element
        /// that ReadProperties does not name, together with the same reader and configuration
        /// object.
        /// </summary>
        private ResponseMessageSerializer responseSerializer;

        /// <summary>
        /// Reassigned from the serializer cache each time a Rule element is met, so it only holds
        /// the last serializer fetched; domainSerializer below is handled the same way for Domain
        /// elements.
        /// </summary>
        private ProtectionRuleSerializer ruleSerializer;

        private SmtpDomainSerializer domainSerializer;

        /// <summary>
        /// Looks up a serializer of this type for the element name and, on the first request,
        /// creates and registers one. Later calls with the same name return that shared instance,
        /// so its child-serializer fields are shared by every caller of it.
        /// </summary>
        public static ProtectionRulesConfigurationSerializer GetSerializer(string elementName)
        {
            ProtectionRulesConfigurationSerializer serializer = SerializerCache.Get<ProtectionRulesConfigurationSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ProtectionRulesConfigurationSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public ProtectionRulesConfigurationSerializer(string elementName)
            : base(elementName)
        {
            // Fetched once here rather than per element, because the fallback branch may run for
            // many children of a single configuration.
            this.responseSerializer = ResponseMessageSerializer.GetSerializer(null);
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, ProtectionRulesConfiguration value)
        {
            // When BeginElement reports true, the reader is stepped once more before the loop
            // examines any node.
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            do
            {
                // Only element and attribute nodes are dispatched by name. Other node kinds, such
                // as text, whitespace and end tags, go straight to the conditional advance at the
                // bottom of the loop.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    if (name == "Rules")
                    {
                        // The Rules children are walked through a subtree reader, and each Rule is
                        // deserialized from its own nested subtree. The collected array replaces
                        // value.Rules rather than adding to it. For example,
                        // <Rules><Rule/><Rule/></Rules> yields an array of two rules, and an empty
                        // Rules element yields an empty array, not null.
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        System.Collections.Generic.List<ProtectionRule> rules = new System.Collections.Generic.List<ProtectionRule>();
                        while (this.ReadNext(subtree))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                if (subtree.LocalName == "Rule")
                                {
                                    this.ruleSerializer = ProtectionRuleSerializer.GetSerializer("Rule");
                                    rules.Add(this.ruleSerializer.Deserialize(subtree.ReadSubtree()));
                                    this.FinishElement(reader, "Rule");
                                }
                            }

                            // The subtree is stepped after every node, whether or not it matched,
                            // so that ReadNext moves through the whole Rules content.
                            this.Advance(subtree);
                        }

                        value.Rules = rules.ToArray();
                    }
                    else if (name == "InternalDomains")
                    {
                        // Follows the same pattern as Rules, collecting SmtpDomain objects from
                        // Domain children. The resulting array replaces any earlier
                        // value.InternalDomains.
                        System.Xml.XmlReader subtree = reader.ReadSubtree();
                        System.Collections.Generic.List<SmtpDomain> domains = new System.Collections.Generic.List<SmtpDomain>();
                        while (this.ReadNext(subtree))
                        {
                            if (reader.NodeType == System.Xml.XmlNodeType.Element)
                            {
                                if (subtree.LocalName == "Domain")
                                {
                                    this.domainSerializer = SmtpDomainSerializer.GetSerializer("Domain");
                                    domains.Add(this.domainSerializer.Deserialize(subtree.ReadSubtree()));
                                    this.FinishElement(reader, "Domain");
                                }
                            }

                            this.Advance(subtree);
                        }

                        value.InternalDomains = domains.ToArray();
                    }
                    else if (name == "RefreshInterval")
                    {
                        // ReadContentAsInt parses the content as an XML int, so text that is not a
                        // valid integer throws instead of leaving the previous interval in place.
                        value.RefreshInterval = reader.ReadContentAsInt();
                    }
                    else
                    {
                        // Any other name is offered to the response-message serializer with the
                        // same reader and object, so response-level fields of the configuration
                        // are filled there.
                        this.responseSerializer.ReadProperties(reader, value);
                    }
                }

                // The base class's AdvanceRequired decides whether to step here. The loop then
                // repeats for as long as ContinueReading holds for the reader.
                if (this.AdvanceRequired)
                {
                    this.Advance(reader);
                }
            }
            while (this.ContinueReading(reader));
        }
    }

    /// <summary>
    /// Reads one Rule. Condition and Action become child objects through their own serializers,
    /// while Name, UserOverridable and Priority are read as typed content. A repeated child
    /// overwrites the value set by the earlier one.
    /// </summary>
    internal class ProtectionRuleSerializer : ElementSerializer<ProtectionRule>
    {
        private ProtectionRuleConditionSerializer conditionSerializer;

        private ProtectionRuleActionSerializer actionSerializer;

        public static ProtectionRuleSerializer GetSerializer(string elementName)
        {
            ProtectionRuleSerializer serializer = SerializerCache.Get<ProtectionRuleSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ProtectionRuleSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public ProtectionRuleSerializer(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, ProtectionRule value)
        {
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            do
            {
                // Unlike the configuration serializer, this class has no fallback, so unrecognised
                // children are skipped without being stored anywhere.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    // The condition is read from a subtree reader by the cached Condition
                    // serializer, and FinishElement is then called on the outer reader with the
                    // same element name. The Action branch below repeats this sequence.
                    if (name == "Condition")
                    {
                        this.conditionSerializer = ProtectionRuleConditionSerializer.GetSerializer("Condition");
                        value.Condition = this.conditionSerializer.Deserialize(reader.ReadSubtree());
                        this.FinishElement(reader, "Condition");
                    }
                    else if (name == "Action")
                    {
                        this.actionSerializer = ProtectionRuleActionSerializer.GetSerializer("Action");
                        value.Action = this.actionSerializer.Deserialize(reader.ReadSubtree());
                        this.FinishElement(reader, "Action");
                    }
                    else if (name == "Name")
                    {
                        // Name, UserOverridable and Priority use the XmlReader ReadContentAs
                        // methods.
                        value.Name = reader.ReadContentAsString();
                    }
                    else if (name == "UserOverridable")
                    {
                        // ReadContentAsBoolean follows XML boolean rules: "true", "false", "1" and
                        // "0" are accepted, while other text such as "True" or "yes" throws.
                        value.UserOverridable = reader.ReadContentAsBoolean();
                    }
                    else if (name == "Priority")
                    {
                        // Priority must be valid integer text or the read throws; the priority
                        // value is stored as given, with no range check.
                        value.Priority = reader.ReadContentAsInt();
                    }
                }

                if (this.AdvanceRequired)
                {
                    this.Advance(reader);
                }
            }
            while (this.ContinueReading(reader));
        }
    }

    /// <summary>
    /// Reads a condition into a single operand slot. Item carries the data and ItemType records
    /// which kind it is, so code that reads Item has to switch on ItemType first. When several
    /// operand elements appear, each assignment overwrites the previous one, and the last operand
    /// read is kept.
    /// </summary>
    internal class ProtectionRuleConditionSerializer : ElementSerializer<ProtectionRuleCondition>
    {
        private ProtectionRuleRecipientIsSerializer recipientIsSerializer;

        private ProtectionRuleSenderDepartmentsSerializer senderDepartmentsSerializer;

        private ProtectionRuleAndSerializer andSerializer;

        public static ProtectionRuleConditionSerializer GetSerializer(string elementName)
        {
            ProtectionRuleConditionSerializer serializer = SerializerCache.Get<ProtectionRuleConditionSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ProtectionRuleConditionSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public ProtectionRuleConditionSerializer(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, ProtectionRuleCondition value)
        {
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    // RecipientIs, SenderDepartments and And are read by child serializers into
                    // typed objects. ItemType is set only after Deserialize has returned and Item
                    // has been stored.
                    if (name == "RecipientIs")
                    {
                        this.recipientIsSerializer = ProtectionRuleRecipientIsSerializer.GetSerializer("RecipientIs");
                        value.Item = this.recipientIsSerializer.Deserialize(reader.ReadSubtree());
                        this.FinishElement(reader, "RecipientIs");
                        value.ItemType = ProtectionRuleConditionType.RecipientIs;
                    }
                    else if (name == "SenderDepartments")
                    {
                        this.senderDepartmentsSerializer = ProtectionRuleSenderDepartmentsSerializer.GetSerializer("SenderDepartments");
                        value.Item = this.senderDepartmentsSerializer.Deserialize(reader.ReadSubtree());
                        this.FinishElement(reader, "SenderDepartments");
                        value.ItemType = ProtectionRuleConditionType.SenderDepartments;
                    }
                    else if (name == "True")
                    {
                        // True and AllInternal carry only text. For a non-empty element, the
                        // reader steps onto the inner node and Item becomes that node's string
                        // value. An empty element such as <True/> changes neither Item nor
                        // ItemType.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value.Item = reader.Value;
                            value.ItemType = ProtectionRuleConditionType.True;
                        }
                    }
                    else if (name == "AllInternal")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            value.Item = reader.Value;
                            value.ItemType = ProtectionRuleConditionType.AllInternal;
                        }
                    }
                    else if (name == "And")
                    {
                        // An And operand nests a ProtectionRuleAnd, which may contain further And
                        // groups at any depth.
                        this.andSerializer = ProtectionRuleAndSerializer.GetSerializer("And");
                        value.Item = this.andSerializer.Deserialize(reader.ReadSubtree());
                        this.FinishElement(reader, "And");
                        value.ItemType = ProtectionRuleConditionType.And;
                    }
                }

                if (this.AdvanceRequired)
                {
                    this.Advance(reader);
                }
            }
            while (this.ContinueReading(reader));
        }
    }

    /// <summary>
    /// Reads an And group into two parallel arrays. Items holds each operand and ItemTypes holds
    /// its kind at the same index, because every branch adds to both lists together. For example,
    /// &lt;And&gt;&lt;RecipientIs&gt;…&lt;/RecipientIs&gt;&lt;True&gt;x&lt;/True&gt;&lt;/And&gt;
    /// gives Items [ProtectionRuleRecipientIs, "x"] and ItemTypes [RecipientIs, True].
    /// </summary>
    internal class ProtectionRuleAndSerializer : ElementSerializer<ProtectionRuleAnd>
    {
        /// <summary>
        /// Used for nested And groups. It comes from the same cache under the name "And", so a
        /// nested group may be read by this very instance, recursively.
        /// </summary>
        private ProtectionRuleAndSerializer andSerializer;

        private ProtectionRuleSenderDepartmentsSerializer senderDepartmentsSerializer;

        private ProtectionRuleRecipientIsSerializer recipientIsSerializer;

        public static ProtectionRuleAndSerializer GetSerializer(string elementName)
        {
            ProtectionRuleAndSerializer serializer = SerializerCache.Get<ProtectionRuleAndSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ProtectionRuleAndSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public ProtectionRuleAndSerializer(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, ProtectionRuleAnd value)
        {
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            // Any existing Items and ItemTypes are copied into the lists, so operands read now are
            // appended after them rather than replacing them. For example, a value already holding
            // one operand that reads two more ends with three. A null array starts an empty list.
            System.Collections.Generic.List<object> items;
            if (value.Items == null)
            {
                items = new System.Collections.Generic.List<object>();
            }
            else
            {
                items = new System.Collections.Generic.List<object>(value.Items);
            }

            System.Collections.Generic.List<ProtectionRuleAndItemType> itemTypes;
            if (value.ItemTypes == null)
            {
                itemTypes = new System.Collections.Generic.List<ProtectionRuleAndItemType>();
            }
            else
            {
                itemTypes = new System.Collections.Generic.List<ProtectionRuleAndItemType>(value.ItemTypes);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    if (name == "And")
                    {
                        this.andSerializer = ProtectionRuleAndSerializer.GetSerializer("And");
                        // The nested group is read completely from its own subtree before it is
                        // added, so its operands stay inside it and are not added to this group's
                        // arrays.
                        items.Add(this.andSerializer.Deserialize(reader.ReadSubtree()));
                        this.FinishElement(reader, "And");
                        itemTypes.Add(ProtectionRuleAndItemType.And);
                    }
                    else if (name == "SenderDepartments")
                    {
                        this.senderDepartmentsSerializer = ProtectionRuleSenderDepartmentsSerializer.GetSerializer("SenderDepartments");
                        items.Add(this.senderDepartmentsSerializer.Deserialize(reader.ReadSubtree()));
                        this.FinishElement(reader, "SenderDepartments");
                        itemTypes.Add(ProtectionRuleAndItemType.SenderDepartments);
                    }
                    else if (name == "True")
                    {
                        // Steps to the text only for a non-empty element; an empty one still adds
                        // an operand with an empty value.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                        }
                        items.Add(reader.Value);
                        itemTypes.Add(ProtectionRuleAndItemType.True);
                    }
                    else if (name == "RecipientIs")
                    {
                        this.recipientIsSerializer = ProtectionRuleRecipientIsSerializer.GetSerializer("RecipientIs");
                        items.Add(this.recipientIsSerializer.Deserialize(reader.ReadSubtree()));
                        this.FinishElement(reader, "RecipientIs");
                        itemTypes.Add(ProtectionRuleAndItemType.RecipientIs);
                    }
                    else if (name == "AllInternal")
                    {
                        // AllInternal is handled like True: an operand is added even for an empty
                        // element, whose value is then the start tag's empty Value.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                        }
                        items.Add(reader.Value);
                        itemTypes.Add(ProtectionRuleAndItemType.AllInternal);
                    }
                }

                if (this.AdvanceRequired)
                {
                    this.Advance(reader);
                }
            }
            while (this.ContinueReading(reader));

            // The arrays are rebuilt only after the loop finishes, and both gain the same number
            // of entries, one for each operand read.
            value.Items = items.ToArray();
            value.ItemTypes = itemTypes.ToArray();
        }
    }

    /// <summary>
    /// Reads the recipient list of a RecipientIs operand as plain strings, one for each Value
    /// child, appended after any strings already in value.Values.
    /// </summary>
    internal class ProtectionRuleRecipientIsSerializer : ElementSerializer<ProtectionRuleRecipientIs>
    {
        public static ProtectionRuleRecipientIsSerializer GetSerializer(string elementName)
        {
            ProtectionRuleRecipientIsSerializer serializer = SerializerCache.Get<ProtectionRuleRecipientIsSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ProtectionRuleRecipientIsSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public ProtectionRuleRecipientIsSerializer(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, ProtectionRuleRecipientIs value)
        {
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            System.Collections.Generic.List<string> values;
            if (value.Values == null)
            {
                values = new System.Collections.Generic.List<string>();
            }
            else
            {
                values = new System.Collections.Generic.List<string>(value.Values);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    // The reader steps from the Value start tag to the next node and records that
                    // node's Value. For example, <Value>a</Value><Value>b</Value> appends "a" and
                    // then "b" in document order.
                    if (reader.LocalName == "Value")
                    {
                        reader.Read();
                        values.Add(reader.Value);
                    }
                }

                if (this.AdvanceRequired)
                {
                    this.Advance(reader);
                }
            }
            while (this.ContinueReading(reader));

            value.Values = values.ToArray();
        }
    }

    /// <summary>
    /// Reads a SenderDepartments operand in exactly the same way as RecipientIs: each Value child
    /// becomes one string, appended after any existing values.
    /// </summary>
    internal class ProtectionRuleSenderDepartmentsSerializer : ElementSerializer<ProtectionRuleSenderDepartments>
    {
        public static ProtectionRuleSenderDepartmentsSerializer GetSerializer(string elementName)
        {
            ProtectionRuleSenderDepartmentsSerializer serializer = SerializerCache.Get<ProtectionRuleSenderDepartmentsSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ProtectionRuleSenderDepartmentsSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public ProtectionRuleSenderDepartmentsSerializer(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, ProtectionRuleSenderDepartments value)
        {
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            System.Collections.Generic.List<string> values;
            if (value.Values == null)
            {
                values = new System.Collections.Generic.List<string>();
            }
            else
            {
                values = new System.Collections.Generic.List<string>(value.Values);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Value")
                    {
                        reader.Read();
                        values.Add(reader.Value);
                    }
                }

                if (this.AdvanceRequired)
                {
                    this.Advance(reader);
                }
            }
            while (this.ContinueReading(reader));

            value.Values = values.ToArray();
        }
    }

    /// <summary>
    /// Reads an Action. Its Name is converted through ProtectionRuleActionNames.Parse, and each
    /// Argument child is deserialized and added to the argument list.
    /// </summary>
    internal class ProtectionRuleActionSerializer : ElementSerializer<ProtectionRuleAction>
    {
        private ProtectionRuleArgumentSerializer argumentSerializer;

        public static ProtectionRuleActionSerializer GetSerializer(string elementName)
        {
            ProtectionRuleActionSerializer serializer = SerializerCache.Get<ProtectionRuleActionSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ProtectionRuleActionSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public ProtectionRuleActionSerializer(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, ProtectionRuleAction value)
        {
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            // Existing arguments are kept and new ones are appended after them; when Arguments is
            // null, the list starts empty.
            System.Collections.Generic.List<ProtectionRuleArgument> arguments;
            if (value.Arguments == null)
            {
                arguments = new System.Collections.Generic.List<ProtectionRuleArgument>();
            }
            else
            {
                arguments = new System.Collections.Generic.List<ProtectionRuleArgument>(value.Arguments);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    string name = reader.LocalName;
                    if (name == "Argument")
                    {
                        this.argumentSerializer = ProtectionRuleArgumentSerializer.GetSerializer("Argument");
                        arguments.Add(this.argumentSerializer.Deserialize(reader.ReadSubtree()));
                        this.FinishElement(reader, "Argument");
                    }
                    else if (name == "Name")
                    {
                        // Only the result of ProtectionRuleActionNames.Parse is stored; the raw
                        // name text is not kept on the object.
                        string text = reader.ReadContentAsString();
                        value.Name = ProtectionRuleActionNames.Parse(text);
                    }
                }

                if (this.AdvanceRequired)
                {
                    this.Advance(reader);
                }
            }
            while (this.ContinueReading(reader));

            // The array is rebuilt once after the loop, so it holds the earlier arguments followed
            // by every Argument element read, in document order.
            value.Arguments = arguments.ToArray();
        }
    }

    /// <summary>
    /// Reads one Argument, whose only field is a Value string. A later Value element overwrites an
    /// earlier one.
    /// </summary>
    internal class ProtectionRuleArgumentSerializer : ElementSerializer<ProtectionRuleArgument>
    {
        public static ProtectionRuleArgumentSerializer GetSerializer(string elementName)
        {
            ProtectionRuleArgumentSerializer serializer = SerializerCache.Get<ProtectionRuleArgumentSerializer>(elementName);
            if (serializer == null)
            {
                serializer = new ProtectionRuleArgumentSerializer(elementName);
                SerializerCache.Register(serializer);
            }

            return serializer;
        }

        public ProtectionRuleArgumentSerializer(string elementName)
            : base(elementName)
        {
        }

        /// <summary>
        /// Reads an object from the given XmlReader.
        /// </summary>
        public override void ReadProperties(System.Xml.XmlReader reader, ProtectionRuleArgument value)
        {
            if (this.BeginElement(reader))
            {
                this.Advance(reader);
            }

            do
            {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute)
                {
                    if (reader.LocalName == "Value")
                    {
                        value.Value = reader.ReadContentAsString();
                    }
                }

                if (this.AdvanceRequired)
                {
                    this.Advance(reader);
                }
            }
            while (this.ContinueReading(reader));
        }
    }
}
