/*
 * Deserializers that turn Exchange Web Services SOAP XML elements into request and response
 * objects by walking a System.Xml.XmlReader. Each class has a GetInstance factory that reuses one
 * instance per type and element name from DeserializerCache. Each class also has a
 * DeserializeContent override or method that steps past the wrapper and loops over the current
 * elements, matching their local names. Nested elements are handed to another cached deserializer
 * on a ReadSubtree reader, and SkipToEnd then moves the outer reader past that element. Several
 * derived-type deserializers pass unmatched names to a base-type deserializer built in their
 * constructor, so inherited fields are filled into the same result object.
 */
namespace Rebex.Ews.Soap {
    /// <summary>
    /// Reads OccurrenceDate and IsOccurrencePresent directly and sends every other element name to
    /// the state-definition base deserializer, so one result object collects both its own and its
    /// inherited fields.
    /// </summary>
    internal class DeletedOccurrenceStateDefinitionDeserializer : ElementDeserializer<DeletedOccurrenceStateDefinition> {
		/// <summary>
		/// Obtained once in the constructor with a null element name and reused for every call; it
		/// writes into the same result object this class is filling.
		/// </summary>
		private StateDefinitionBaseDeserializer baseDeserializer;
        
        /// <summary>
        /// Returns the cached instance for this type and element name when there is one; on a miss
        /// it builds one and adds it to the cache, so later calls with the same name get that same
        /// instance.
        /// </summary>
        public static DeletedOccurrenceStateDefinitionDeserializer GetInstance(string elementName) {
			DeletedOccurrenceStateDefinitionDeserializer deserializer = DeserializerCache.Get<DeletedOccurrenceStateDefinitionDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new DeletedOccurrenceStateDefinitionDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public DeletedOccurrenceStateDefinitionDeserializer(string elementName) : base(elementName) {
            // The base helper is resolved eagerly here, unlike the nested-element deserializers in
            // other classes, which are fetched from the cache inside the switch each time their
            // element is met.
            this.baseDeserializer = StateDefinitionBaseDeserializer.GetInstance(null);
        }
        
        /// <summary>
        /// Fills result in place from the reader's current position; the caller keeps ownership of
        /// both the reader and the object.
        /// </summary>
        public override void DeserializeContent(System.Xml.XmlReader reader, DeletedOccurrenceStateDefinition result) {
            // When IsWrapperStart reports the reader is on the wrapper, Advance steps inside it so
            // the first pass of the loop looks at a child rather than the wrapper itself.
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            // A do-while is used, so the node the reader is already on is examined once before
            // HasMoreElements is first consulted.
            do {
                // Only element and attribute nodes are matched by name; text, whitespace and
                // end-tag nodes skip the switch and go straight to the advance step.
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "OccurrenceDate":
                            // An empty element such as <OccurrenceDate/> has no text child, so the
                            // property keeps whatever value it already had.
                            if (!reader.IsEmptyElement) {
                                // Read moves onto the text child, whose Value holds the raw
                                // element text.
                                reader.Read();
                                string occurrenceDate = reader.Value;
                                // Convert.ToDateTime parses with the current culture and throws
                                // FormatException when the text is not a recognised date and time.
                                result.OccurrenceDate = System.Convert.ToDateTime(occurrenceDate);
                            }
                            break;
                        case "IsOccurrencePresent":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string isOccurrencePresent = reader.Value;
                                // Convert.ToBoolean accepts "true" or "false" in any letter case
                                // with surrounding white space, but throws FormatException on
                                // other text such as "1" or "0".
                                result.IsOccurrencePresent = System.Convert.ToBoolean(isOccurrencePresent);
                                // The Specified flag records that the value came from the XML, so
                                // a parsed false can be told apart from an element that never
                                // appeared.
                                result.IsOccurrencePresentSpecified = true;
                            }
                            break;
                        default:
                            // The base deserializer reads from the same reader position into the
                            // same result, so inherited fields are not lost when the names do not
                            // match here.
                            this.baseDeserializer.DeserializeContent(reader, result);
                            break;
                    }
                }
                // AdvanceAfterElement controls whether this loop moves the reader on itself before
                // HasMoreElements is tested again.
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// StateDefinitions carries a single Definition, and the name of the child element decides
    /// which concrete state-definition type is built for it.
    /// </summary>
    internal class StateDefinitionsDeserializer : ElementDeserializer<StateDefinitions> {
		/// <summary>
		/// These three fields are assigned from the cache when their element is met, not in the
		/// constructor, so each stays null until that element name first appears.
		/// </summary>
		private DeleteFromFolderStateDefinitionDeserializer deleteFromFolderDeserializer;
		
		private DeletedOccurrenceStateDefinitionDeserializer deletedOccurrenceDeserializer;
		
		private LocationBasedStateDefinitionDeserializer locationBasedDeserializer;
        
        public static StateDefinitionsDeserializer GetInstance(string elementName) {
			StateDefinitionsDeserializer deserializer = DeserializerCache.Get<StateDefinitionsDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new StateDefinitionsDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public StateDefinitionsDeserializer(string elementName) : base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, StateDefinitions result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "DeleteFromFolderStateDefinition":
                            // The nested deserializer sees only this element through ReadSubtree;
                            // SkipToEnd then puts the outer reader past its end tag so the loop
                            // resumes at the next sibling.
                            this.deleteFromFolderDeserializer = DeleteFromFolderStateDefinitionDeserializer.GetInstance("DeleteFromFolderStateDefinition");
                            // Each matching child overwrites Definition, so when the XML holds
                            // several state definitions only the last one read is kept.
                            result.Definition = this.deleteFromFolderDeserializer.Deserialize(reader.ReadSubtree());
                            SkipToEnd(reader, "DeleteFromFolderStateDefinition");
                            break;
                        case "DeletedOccurrenceStateDefinition":
                            this.deletedOccurrenceDeserializer = DeletedOccurrenceStateDefinitionDeserializer.GetInstance("DeletedOccurrenceStateDefinition");
                            result.Definition = this.deletedOccurrenceDeserializer.Deserialize(reader.ReadSubtree());
                            SkipToEnd(reader, "DeletedOccurrenceStateDefinition");
                            break;
                        case "LocationBasedStateDefinition":
                            this.locationBasedDeserializer = LocationBasedStateDefinitionDeserializer.GetInstance("LocationBasedStateDefinition");
                            result.Definition = this.locationBasedDeserializer.Deserialize(reader.ReadSubtree());
                            SkipToEnd(reader, "LocationBasedStateDefinition");
                            break;
                    }
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Builds an OwaExtension from a nested ClientExtension element plus ActionId and ExtensionId
    /// values.
    /// </summary>
    internal class OwaExtensionDeserializer : ElementDeserializer<OwaExtension> {
		private ClientExtensionDeserializer clientExtensionDeserializer;
        
        public static OwaExtensionDeserializer GetInstance(string elementName) {
			OwaExtensionDeserializer deserializer = DeserializerCache.Get<OwaExtensionDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new OwaExtensionDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public OwaExtensionDeserializer(string elementName) : base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, OwaExtension result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ClientExtension":
                            // ClientExtension is parsed by its own deserializer on a subtree
                            // reader, and SkipToEnd realigns the outer reader afterwards.
                            this.clientExtensionDeserializer = ClientExtensionDeserializer.GetInstance("ClientExtension");
                            result.ClientExtension = this.clientExtensionDeserializer.Deserialize(reader.ReadSubtree());
                            SkipToEnd(reader, "ClientExtension");
                            break;
                        case "ActionId":
                            // Unlike the element cases that read a child text node, these values
                            // are taken with ReadContentAsString from the node the reader is on.
                            string actionId = reader.ReadContentAsString();
                            // ActionIdConverter.Parse maps the text to the ActionId value stored
                            // on the result.
                            result.ActionId = ActionIdConverter.Parse(actionId);
                            break;
                        case "ExtensionId":
                            result.ExtensionId = reader.ReadContentAsString();
                            break;
                    }
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Builds UserParameters: two string lists, each collected from String children of its own
    /// element, plus UserId and the EnabledOnly flag.
    /// </summary>
    internal class UserParametersDeserializer : ElementDeserializer<UserParameters> {
        
        public static UserParametersDeserializer GetInstance(string elementName) {
			UserParametersDeserializer deserializer = DeserializerCache.Get<UserParametersDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new UserParametersDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public UserParametersDeserializer(string elementName) : base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, UserParameters result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "UserEnabledExtensions":
                            // The subtree reader is bounded to UserEnabledExtensions, so
                            // ReadNextChild stops at its end tag instead of running into sibling
                            // elements.
                            System.Xml.XmlReader enabledReader = reader.ReadSubtree();
                            // A fresh list is built on each match, so an element with no String
                            // children yields an empty array rather than null.
                            System.Collections.Generic.List<string> enabledExtensions = new System.Collections.Generic.List<string>();
                            while (ReadNextChild(enabledReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (enabledReader.LocalName) {
                                        case "String":
                                            // Read steps onto the String element's text node, and
                                            // its Value is appended, so items keep their document
                                            // order.
                                            enabledReader.Read();
                                            string enabledExtension = enabledReader.Value;
                                            enabledExtensions.Add(enabledExtension);
                                            break;
                                    }
                                }
                                // The sub-reader is advanced after each child before the next
                                // ReadNextChild test.
                                Advance(enabledReader);
                            }
                            // Assigning the array replaces any list read earlier for the same
                            // property.
                            result.UserEnabledExtensions = enabledExtensions.ToArray();
                            break;
                        case "UserDisabledExtensions":
                            // Works the same way as the enabled list, on its own bounded
                            // sub-reader and into its own list.
                            System.Xml.XmlReader disabledReader = reader.ReadSubtree();
                            System.Collections.Generic.List<string> disabledExtensions = new System.Collections.Generic.List<string>();
                            while (ReadNextChild(disabledReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (disabledReader.LocalName) {
                                        case "String":
                                            disabledReader.Read();
                                            string disabledExtension = disabledReader.Value;
                                            disabledExtensions.Add(disabledExtension);
                                            break;
                                    }
                                }
                                Advance(disabledReader);
                            }
                            result.UserDisabledExtensions = disabledExtensions.ToArray();
                            break;
                        case "UserId":
                            result.UserId = reader.ReadContentAsString();
                            break;
                        case "EnabledOnly":
                            // ReadContentAsBoolean follows XML Schema boolean rules, so "true",
                            // "false", "1" and "0" are accepted and other text throws.
                            result.EnabledOnly = reader.ReadContentAsBoolean();
                            // Marks EnabledOnly as present so a false value read from the XML is
                            // not taken for an omitted one.
                            result.EnabledOnlySpecified = true;
                            break;
                    }
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Builds a ConversationRequest from a ConversationId and an optional base64 SyncState.
    /// </summary>
    internal class ConversationRequestDeserializer : ElementDeserializer<ConversationRequest> {
		private ItemIdDeserializer conversationIdDeserializer;
        
        public static ConversationRequestDeserializer GetInstance(string elementName) {
			ConversationRequestDeserializer deserializer = DeserializerCache.Get<ConversationRequestDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new ConversationRequestDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public ConversationRequestDeserializer(string elementName) : base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, ConversationRequest result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ConversationId":
                            // The conversation id is read by ItemIdDeserializer under the element
                            // name ConversationId, so it is parsed into the same shape as an item
                            // id.
                            this.conversationIdDeserializer = ItemIdDeserializer.GetInstance("ConversationId");
                            result.ConversationId = this.conversationIdDeserializer.Deserialize(reader.ReadSubtree());
                            SkipToEnd(reader, "ConversationId");
                            break;
                        case "SyncState":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string syncState = reader.Value;
                                // The text is base64 decoded into bytes; invalid base64 throws
                                // FormatException, and an empty element leaves SyncState unset.
                                result.SyncState = System.Convert.FromBase64String(syncState);
                            }
                            break;
                    }
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Builds an ItemShape from a BaseShape value and an AdditionalProperties list of
    /// ExtendedFieldURI entries.
    /// </summary>
    internal class ItemShapeDeserializer : ElementDeserializer<ItemShape> {
		private ExtendedFieldUriDeserializer extendedFieldUriDeserializer;
        
        public static ItemShapeDeserializer GetInstance(string elementName) {
			ItemShapeDeserializer deserializer = DeserializerCache.Get<ItemShapeDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new ItemShapeDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public ItemShapeDeserializer(string elementName) : base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, ItemShape result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "BaseShape":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string baseShape = reader.Value;
                                // BaseShapeConverter.Parse turns the element text into the
                                // BaseShape value.
                                result.BaseShape = BaseShapeConverter.Parse(baseShape);
                            }
                            break;
                        case "AdditionalProperties":
                            // AdditionalProperties is walked on its own subtree reader; only
                            // ExtendedFieldURI children are collected, and the other child names
                            // are passed over.
                            System.Xml.XmlReader propertiesReader = reader.ReadSubtree();
                            System.Collections.Generic.List<ExtendedFieldUri> properties = new System.Collections.Generic.List<ExtendedFieldUri>();
                            while (ReadNextChild(propertiesReader)) {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                                    switch (propertiesReader.LocalName) {
                                        case "ExtendedFieldURI":
                                            this.extendedFieldUriDeserializer = ExtendedFieldUriDeserializer.GetInstance("ExtendedFieldURI");
                                            // Each ExtendedFieldURI is parsed from its own subtree
                                            // and appended, so the array keeps document order and
                                            // is empty when no such child exists.
                                            properties.Add(this.extendedFieldUriDeserializer.Deserialize(propertiesReader.ReadSubtree()));
                                            SkipToEnd(reader, "ExtendedFieldURI");
                                            break;
                                    }
                                }
                                Advance(propertiesReader);
                            }
                            result.AdditionalProperties = properties.ToArray();
                            break;
                    }
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Serves as the shared base-content reader for the rule-operation deserializers; it is not
    /// generic and has no DeserializeContent override of its own.
    /// </summary>
    internal class RuleOperationDeserializer : ElementDeserializerBase {
        
        public static RuleOperationDeserializer GetInstance(string elementName) {
			RuleOperationDeserializer deserializer = DeserializerCache.Get<RuleOperationDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new RuleOperationDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public RuleOperationDeserializer(string elementName) : base(elementName) {
        }
        
        /// <summary>
        /// Accepts any RuleOperation so the delete, create and set deserializers can share it. Its
        /// loop assigns nothing to result: it only steps past a wrapper and advances while
        /// HasMoreElements holds.
        /// </summary>
        public void DeserializeBaseContent(System.Xml.XmlReader reader, RuleOperation result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Builds a DeleteRuleOperation by reading RuleId itself and sending every other element to the
    /// shared rule-operation base reader.
    /// </summary>
    internal class DeleteRuleOperationDeserializer : ElementDeserializer<DeleteRuleOperation> {
		private RuleOperationDeserializer ruleOperationDeserializer;
        
        public static DeleteRuleOperationDeserializer GetInstance(string elementName) {
			DeleteRuleOperationDeserializer deserializer = DeserializerCache.Get<DeleteRuleOperationDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new DeleteRuleOperationDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public DeleteRuleOperationDeserializer(string elementName) : base(elementName) {
            // The base reader is resolved once per instance with a null element name and reused
            // for every element this instance does not match.
            this.ruleOperationDeserializer = RuleOperationDeserializer.GetInstance(null);
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, DeleteRuleOperation result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "RuleId":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string ruleId = reader.Value;
                                // RuleId is stored as the raw text without any conversion.
                                result.RuleId = ruleId;
                            }
                            break;
                        default:
                            this.ruleOperationDeserializer.DeserializeBaseContent(reader, result);
                            break;
                    }
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Builds a CreateRuleOperation: a nested Rule element is parsed by RuleDeserializer, and other
    /// names go to the shared base reader.
    /// </summary>
    internal class CreateRuleOperationDeserializer : ElementDeserializer<CreateRuleOperation> {
		private RuleOperationDeserializer ruleOperationDeserializer;
		
		/// <summary>
		/// Filled from the cache only when a Rule element is met.
		/// </summary>
		private RuleDeserializer ruleDeserializer;
        
        public static CreateRuleOperationDeserializer GetInstance(string elementName) {
			CreateRuleOperationDeserializer deserializer = DeserializerCache.Get<CreateRuleOperationDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new CreateRuleOperationDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public CreateRuleOperationDeserializer(string elementName) : base(elementName) {
            this.ruleOperationDeserializer = RuleOperationDeserializer.GetInstance(null);
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, CreateRuleOperation result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Rule":
                            this.ruleDeserializer = RuleDeserializer.GetInstance("Rule");
                            // The Rule subtree is parsed separately, and SkipToEnd moves the outer
                            // reader past the Rule end tag before the loop continues.
                            result.Rule = this.ruleDeserializer.Deserialize(reader.ReadSubtree());
                            SkipToEnd(reader, "Rule");
                            break;
                        default:
                            // Names other than Rule reach the base reader, which reads no fields
                            // of its own into result.
                            this.ruleOperationDeserializer.DeserializeBaseContent(reader, result);
                            break;
                    }
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Has the same structure as the create operation, but fills a SetRuleOperation, so the two
    /// result types stay separate.
    /// </summary>
    internal class SetRuleOperationDeserializer : ElementDeserializer<SetRuleOperation> {
		private RuleOperationDeserializer ruleOperationDeserializer;
		
		private RuleDeserializer ruleDeserializer;
        
        public static SetRuleOperationDeserializer GetInstance(string elementName) {
			SetRuleOperationDeserializer deserializer = DeserializerCache.Get<SetRuleOperationDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new SetRuleOperationDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public SetRuleOperationDeserializer(string elementName) : base(elementName) {
            this.ruleOperationDeserializer = RuleOperationDeserializer.GetInstance(null);
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, SetRuleOperation result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "Rule":
                            this.ruleDeserializer = RuleDeserializer.GetInstance("Rule");
                            // A second Rule element would overwrite the first, since the property
                            // is assigned on every match.
                            result.Rule = this.ruleDeserializer.Deserialize(reader.ReadSubtree());
                            SkipToEnd(reader, "Rule");
                            break;
                        default:
                            this.ruleOperationDeserializer.DeserializeBaseContent(reader, result);
                            break;
                    }
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Builds a TargetFolderId by handing every element child to the folder-id deserializer's
    /// ReadChoice, which returns the folder id stored on the result.
    /// </summary>
    internal class TargetFolderIdDeserializer : ElementDeserializer<TargetFolderId> {
		private BaseFolderIdDeserializer folderIdDeserializer;
        
        public static TargetFolderIdDeserializer GetInstance(string elementName) {
			TargetFolderIdDeserializer deserializer = DeserializerCache.Get<TargetFolderIdDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new TargetFolderIdDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public TargetFolderIdDeserializer(string elementName) : base(elementName) {
            // Fetched with a null element name because it is driven through ReadChoice on the
            // current node rather than through its own wrapper.
            this.folderIdDeserializer = BaseFolderIdDeserializer.GetInstance(null);
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, TargetFolderId result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                // No name is checked here, so each element node reaches ReadChoice, and the last
                // value it returns is the one kept.
                if (reader.NodeType == System.Xml.XmlNodeType.Element) {
                    result.FolderId = this.folderIdDeserializer.ReadChoice(reader);
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
    /// <summary>
    /// Builds a ReminderItemAction from an action type, a nested ItemId and a NewReminderTime
    /// value.
    /// </summary>
    internal class ReminderItemActionDeserializer : ElementDeserializer<ReminderItemAction> {
		private ItemIdDeserializer itemIdDeserializer;
        
        public static ReminderItemActionDeserializer GetInstance(string elementName) {
			ReminderItemActionDeserializer deserializer = DeserializerCache.Get<ReminderItemActionDeserializer>(elementName);
			if (deserializer == null) {
				deserializer = new ReminderItemActionDeserializer(elementName);
				DeserializerCache.Add(deserializer);
			}
			return deserializer;
        }
		
		public ReminderItemActionDeserializer(string elementName) : base(elementName) {
        }
        
        public override void DeserializeContent(System.Xml.XmlReader reader, ReminderItemAction result) {
            if (IsWrapperStart(reader)) {
                Advance(reader);
            }
            do {
                if (reader.NodeType == System.Xml.XmlNodeType.Element || reader.NodeType == System.Xml.XmlNodeType.Attribute) {
                    switch (reader.LocalName) {
                        case "ActionType":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string actionType = reader.Value;
                                // ReminderActionTypeConverter.Parse maps the element text to the
                                // action type value.
                                result.ActionType = ReminderActionTypeConverter.Parse(actionType);
                            }
                            break;
                        case "ItemId":
                            this.itemIdDeserializer = ItemIdDeserializer.GetInstance("ItemId");
                            // ItemId is parsed on a subtree reader by the cached
                            // ItemIdDeserializer, then SkipToEnd realigns the outer reader.
                            result.ItemId = this.itemIdDeserializer.Deserialize(reader.ReadSubtree());
                            SkipToEnd(reader, "ItemId");
                            break;
                        case "NewReminderTime":
                            if (!reader.IsEmptyElement) {
                                reader.Read();
                                string newReminderTime = reader.Value;
                                // NewReminderTime is kept as the raw string, unlike OccurrenceDate
                                // above, which is converted to a DateTime.
                                result.NewReminderTime = newReminderTime;
                            }
                            break;
                    }
                }
                if (AdvanceAfterElement) {
                    Advance(reader);
                }
            } while (HasMoreElements(reader));
        }
    }
}
