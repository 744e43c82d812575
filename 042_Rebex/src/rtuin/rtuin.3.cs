/*
 * Writes inbox-rule data as XML through System.Xml.XmlWriter: a rules response, each rule, the
 * rule's condition and exception predicates, date and size ranges, and rule validation errors.
 * Every serializer here gets its instances through a static Get that looks up wdrjs.pbdvx under
 * the namespace, a slash and the element name, and when that returns null builds one and hands it
 * to wdrjs.qcusm. Each yybsn opens a wrapper element only when the inherited roqst is non-null,
 * writes its children in a fixed order, and closes the wrapper under the same test. Control runs
 * top-down: the response serializer passes each rule to RuleSerializer, which passes Conditions
 * and Exceptions to RulePredicatesSerializer, which passes ranges to the date-range and size-range
 * serializers. Optional scalars are gated by a boolean flag on the value, while optional lists and
 * nested objects are gated by a null check.
 */
namespace rtuin {
    using System;
    using System.Xml;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    /// <remarks/>
    internal class RuleValidationErrorSerializer : fsdzc<fqcwp> {
        
        /// <summary>
        /// Returns the serializer for one element name and namespace pair. For example, Get("Rule",
        /// ns) looks up the key ns + "/Rule". The namespace comes first in the key, so the same
        /// element name under two namespaces gives two different keys.
        /// </summary>
        public static RuleValidationErrorSerializer Get(string elementName, string xmlNamespace) {
            RuleValidationErrorSerializer retVal = wdrjs.pbdvx<RuleValidationErrorSerializer>(xmlNamespace + "/" + elementName);
            // A null lookup means no instance exists under this key yet, so one is built with the
            // same arguments and passed to wdrjs.qcusm before being returned.
            if ((retVal == null)) {
                retVal = new RuleValidationErrorSerializer(elementName, xmlNamespace);
                wdrjs.qcusm(retVal);
            }
            return retVal;
        }
        
        /// <summary>
        /// Only forwards the element name and namespace to the base class and sets no state of its
        /// own, so any per-element setup happens in fsdzc.
        /// </summary>
        public RuleValidationErrorSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Writes one validation error into the writer's current position. The caller must already
        /// have an element open when roqst is null, because no wrapper is written in that case.
        /// </summary>
        public override void yybsn(System.Xml.XmlWriter writer, fqcwp value) {
            // The prefix is obtained from fkuaa.qwztb for the namespace rzbac, and roqst is the
            // wrapper's local name. The matching WriteEndElement below tests roqst the same way,
            // so the two must agree or the writer's element nesting breaks.
            if ((roqst != null)) {
                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
            }
            // All four children are written unconditionally and in this order: FieldURI,
            // ErrorCode, ErrorMessage, FieldValue. Moving a call changes the order of elements in
            // the output.
            vjliv.oiknc(writer, value.@eycse, "FieldURI", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.oiknc(writer, value.@kplqo, "ErrorCode", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.@jgbta, "ErrorMessage", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.@jrddb, "FieldValue", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            if ((roqst != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <remarks/>
    internal class GetInboxRulesResponseSerializer : fsdzc<bsmgq> {
        
        /// <summary>
        /// Set once in the constructor and reused for every response this instance writes.
        /// </summary>
        private wozau responseMessageSerializer;
        
        /// <summary>
        /// Reassigned for each rule inside yybsn, so it holds whatever serializer was fetched last.
        /// </summary>
        private RuleSerializer ruleSerializer;
        
        /// <summary>
        /// Follows the same lookup-or-create pattern as the other Get methods, keyed by namespace +
        /// "/" + element name.
        /// </summary>
        public static GetInboxRulesResponseSerializer Get(string elementName, string xmlNamespace) {
            GetInboxRulesResponseSerializer retVal = wdrjs.pbdvx<GetInboxRulesResponseSerializer>(xmlNamespace + "/" + elementName);
            if ((retVal == null)) {
                retVal = new GetInboxRulesResponseSerializer(elementName, xmlNamespace);
                wdrjs.qcusm(retVal);
            }
            return retVal;
        }
        
        public GetInboxRulesResponseSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
            // Built with a null element name and this serializer's own namespace, and reused for
            // all later calls.
            this.@responseMessageSerializer = wozau.yxrks(null, @xmlNamespace);
        }
        
        /// <summary>
        /// Writes a rules response in this order: the common response-message content, then the
        /// optional OutlookRuleBlobExists element, then the optional InboxRules list, all inside
        /// the wrapper when roqst is set.
        /// </summary>
        public override void yybsn(System.Xml.XmlWriter writer, bsmgq value) {
            if ((roqst != null)) {
                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
            }
            // The value is passed directly to the response-message serializer, so its output comes
            // before any rule-specific element and inside this serializer's wrapper.
            this.@responseMessageSerializer.yybsn(writer, value);
            // uftla decides whether OutlookRuleBlobExists appears at all. When it is false,
            // nothing is written, whatever zydrn holds.
            if (value.@uftla) {
                vjliv.eycbg(writer, value.@zydrn, "OutlookRuleBlobExists", "http://schemas.microsoft.com/exchange/services/2006/messages", esjpg.auifx);
            }
            // A null collection omits InboxRules entirely, while an empty one still writes an
            // empty m:InboxRules element.
            if ((value.@pihdf != null)) {
                // Uses the literal prefix "m" with the messages namespace, whereas each Rule child
                // is written in the types namespace.
                writer.WriteStartElement("m", "InboxRules", "http://schemas.microsoft.com/exchange/services/2006/messages");
                foreach (fuuah rule in value.@pihdf) {
                    // Get is called again for every rule with the same "Rule" name and types
                    // namespace, and the result is stored in the field before each rule is
                    // written.
                    this.@ruleSerializer = RuleSerializer.Get("Rule", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.@ruleSerializer.yybsn(writer, rule);
                }
                // Closes InboxRules only inside the non-null branch, which keeps the start and end
                // calls paired.
                writer.WriteEndElement();
            }
            if ((roqst != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <remarks/>
    internal class RuleSerializer : fsdzc<fuuah> {
        
        /// <summary>
        /// Shared by the Conditions and Exceptions blocks, and reassigned in each block before it
        /// is used.
        /// </summary>
        private RulePredicatesSerializer predicatesSerializer;
        
        /// <summary>
        /// Obtained from cpxuj.ujskd with the "Actions" name whenever the rule has actions.
        /// </summary>
        private cpxuj actionsSerializer;
        
        /// <summary>
        /// Same lookup-or-create pattern, keyed by namespace + "/" + element name.
        /// </summary>
        public static RuleSerializer Get(string elementName, string xmlNamespace) {
            RuleSerializer retVal = wdrjs.pbdvx<RuleSerializer>(xmlNamespace + "/" + elementName);
            if ((retVal == null)) {
                retVal = new RuleSerializer(elementName, xmlNamespace);
                wdrjs.qcusm(retVal);
            }
            return retVal;
        }
        
        public RuleSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Writes one rule. RuleId, DisplayName, Priority and IsEnabled are always written.
        /// IsNotSupported and IsInError depend on flags, and Conditions, Exceptions and Actions
        /// appear only when non-null.
        /// </summary>
        public override void yybsn(System.Xml.XmlWriter writer, fuuah value) {
            if ((roqst != null)) {
                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
            }
            vjliv.vlxbk(writer, value.@whpzm, "RuleId", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.vlxbk(writer, value.@oxwio, "DisplayName", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.wtpxv(writer, value.@yyiuo, "Priority", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            vjliv.eycbg(writer, value.@fucyf, "IsEnabled", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            // hjqmu gates IsNotSupported and linha gates IsInError. A false flag drops the element
            // even if the paired field holds a value.
            if (value.@hjqmu) {
                vjliv.eycbg(writer, value.@qakgw, "IsNotSupported", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@linha) {
                vjliv.eycbg(writer, value.@ghqna, "IsInError", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            // One RulePredicatesSerializer class renders both Conditions and Exceptions. Only the
            // element name passed to Get differs, and it becomes the lookup key: types namespace +
            // "/Conditions" here versus "/Exceptions" below.
            if ((value.@jgdnp != null)) {
                this.@predicatesSerializer = RulePredicatesSerializer.Get("Conditions", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.@predicatesSerializer.yybsn(writer, value.@jgdnp);
            }
            if ((value.@tkufc != null)) {
                // Reassigning the shared field here means a rule with both predicate sets writes
                // Exceptions through the instance fetched for "Exceptions", not the one fetched
                // for Conditions.
                this.@predicatesSerializer = RulePredicatesSerializer.Get("Exceptions", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.@predicatesSerializer.yybsn(writer, value.@tkufc);
            }
            if ((value.@zlnmi != null)) {
                // Actions are written last. Because Get is called with an explicit element name,
                // the Actions wrapper depends on how that name is used by the serializer cpxuj
                // returns.
                this.@actionsSerializer = cpxuj.ujskd("Actions", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.@actionsSerializer.yybsn(writer, value.@zlnmi);
            }
            if ((roqst != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <remarks/>
    internal class RulePredicatesSerializer : fsdzc<faowt> {
        
        /// <summary>
        /// Reassigned for every address in both FromAddresses and SentToAddresses, always fetched
        /// with the "Address" element name.
        /// </summary>
        private vffjc addressSerializer;
        
        /// <summary>
        /// Fetched with the "WithinDateRange" name only when the predicates include a date range.
        /// </summary>
        private RulePredicateDateRangeSerializer dateRangeSerializer;
        
        /// <summary>
        /// Fetched with the "WithinSizeRange" name only when the predicates include a size range.
        /// </summary>
        private RulePredicateSizeRangeSerializer sizeRangeSerializer;
        
        /// <summary>
        /// Same lookup-or-create pattern. Conditions and Exceptions produce separate keys because
        /// their element names differ.
        /// </summary>
        public static RulePredicatesSerializer Get(string elementName, string xmlNamespace) {
            RulePredicatesSerializer retVal = wdrjs.pbdvx<RulePredicatesSerializer>(xmlNamespace + "/" + elementName);
            if ((retVal == null)) {
                retVal = new RulePredicatesSerializer(elementName, xmlNamespace);
                wdrjs.qcusm(retVal);
            }
            return retVal;
        }
        
        public RulePredicatesSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Writes a predicate set as a fixed sequence of optional children. Each string list
        /// becomes a "t"-prefixed container of String elements, each flag-gated scalar is written
        /// only when its flag is true, and the ranges and address lists are delegated to nested
        /// serializers.
        /// </summary>
        public override void yybsn(System.Xml.XmlWriter writer, faowt value) {
            if ((roqst != null)) {
                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
            }
            // A null list omits the Categories container, and an empty list writes an empty
            // t:Categories. The same null-versus-empty rule holds for every string list in this
            // method.
            if ((value.@mnyfo != null)) {
                writer.WriteStartElement("t", "Categories", "http://schemas.microsoft.com/exchange/services/2006/types");
                // Each entry becomes one String child. For example, the list ["A", "B"] yields
                // t:Categories holding two String elements, in list order.
                foreach (string item in value.@mnyfo) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            if ((value.@tbyax != null)) {
                writer.WriteStartElement("t", "ContainsBodyStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.@tbyax) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            if ((value.@uhimp != null)) {
                writer.WriteStartElement("t", "ContainsHeaderStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.@uhimp) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            if ((value.@roqfp != null)) {
                writer.WriteStartElement("t", "ContainsRecipientStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.@roqfp) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            if ((value.@hcfxk != null)) {
                writer.WriteStartElement("t", "ContainsSenderStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.@hcfxk) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            if ((value.@qvjkx != null)) {
                writer.WriteStartElement("t", "ContainsSubjectOrBodyStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.@qvjkx) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            if ((value.@lfinr != null)) {
                writer.WriteStartElement("t", "ContainsSubjectStrings", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.@lfinr) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            // denak gates FlaggedForAction. The remaining scalar predicates follow the same
            // flag-then-value pattern, each with its own flag field.
            if (value.@denak) {
                vjliv.oiknc(writer, value.@bgrjd, "FlaggedForAction", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if ((value.@pqziq != null)) {
                // Each address is written by the serializer from vffjc.fojvd, which is fetched
                // again for every entry with the "Address" name. A null list omits the whole
                // FromAddresses container.
                writer.WriteStartElement("t", "FromAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (ewjhr address in value.@pqziq) {
                    this.@addressSerializer = vffjc.fojvd("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.@addressSerializer.yybsn(writer, address);
                }
                writer.WriteEndElement();
            }
            if ((value.@kjblr != null)) {
                // Goes through the same String-list path as Categories, even though it sits
                // between the address list and the flags.
                writer.WriteStartElement("t", "FromConnectedAccounts", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.@kjblr) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            // The run of booleans from HasAttachments through IsVoicemail writes each element only
            // when its own flag is true. With every flag false, this section adds nothing to the
            // output.
            if (value.@tqupa) {
                vjliv.eycbg(writer, value.@xnucu, "HasAttachments", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@qzcaq) {
                vjliv.oiknc(writer, value.@awvob, "Importance", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@eiwsr) {
                vjliv.eycbg(writer, value.@yfejd, "IsApprovalRequest", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@lxpmp) {
                vjliv.eycbg(writer, value.@cuyql, "IsAutomaticForward", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@iueng) {
                vjliv.eycbg(writer, value.@hexfc, "IsAutomaticReply", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@nzhus) {
                vjliv.eycbg(writer, value.@dyzyk, "IsEncrypted", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@uwntb) {
                vjliv.eycbg(writer, value.@nfgex, "IsMeetingRequest", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@gbzqi) {
                vjliv.eycbg(writer, value.@uaulb, "IsMeetingResponse", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@surik) {
                vjliv.eycbg(writer, value.@mbtub, "IsNDR", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@yttpl) {
                vjliv.eycbg(writer, value.@airaz, "IsPermissionControlled", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@eejel) {
                vjliv.eycbg(writer, value.@formm, "IsReadReceipt", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@nqhfp) {
                vjliv.eycbg(writer, value.@hyfaf, "IsSigned", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@dgute) {
                vjliv.eycbg(writer, value.@vvssf, "IsVoicemail", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            // ItemClasses and MessageClassifications reuse the String-list pattern and keep the
            // null-versus-empty distinction.
            if ((value.@hbymw != null)) {
                writer.WriteStartElement("t", "ItemClasses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.@hbymw) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            if ((value.@jkgzw != null)) {
                writer.WriteStartElement("t", "MessageClassifications", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (string item in value.@jkgzw) {
                    vjliv.vlxbk(writer, item, "String", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
                }
                writer.WriteEndElement();
            }
            // NotSentToMe, SentCcMe and SentOnlyToMe are written before SentToAddresses, and
            // SentToMe and SentToOrCcMe after it. This interleaving is the output order.
            if (value.@ionwo) {
                vjliv.eycbg(writer, value.@ghzrk, "NotSentToMe", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@yduys) {
                vjliv.eycbg(writer, value.@gwcrm, "SentCcMe", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@ywksw) {
                vjliv.eycbg(writer, value.@tidza, "SentOnlyToMe", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            // Same per-address path as FromAddresses, reassigning addressSerializer for each
            // entry.
            if ((value.@nxelc != null)) {
                writer.WriteStartElement("t", "SentToAddresses", "http://schemas.microsoft.com/exchange/services/2006/types");
                foreach (ewjhr address in value.@nxelc) {
                    this.@addressSerializer = vffjc.fojvd("Address", "http://schemas.microsoft.com/exchange/services/2006/types");
                    this.@addressSerializer.yybsn(writer, address);
                }
                writer.WriteEndElement();
            }
            if (value.@berva) {
                vjliv.eycbg(writer, value.@bikeg, "SentToMe", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@govyo) {
                vjliv.eycbg(writer, value.@bdyxy, "SentToOrCcMe", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            // wkcpt gates Sensitivity, the last flag-gated scalar before the two range objects.
            if (value.@wkcpt) {
                vjliv.oiknc(writer, value.@dmrtg, "Sensitivity", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            // The date range is delegated as a nested object, and its wrapper depends on the
            // "WithinDateRange" name passed to Get.
            if ((value.@xbfol != null)) {
                this.@dateRangeSerializer = RulePredicateDateRangeSerializer.Get("WithinDateRange", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.@dateRangeSerializer.yybsn(writer, value.@xbfol);
            }
            // The size range comes last in the predicate set and is delegated under the
            // "WithinSizeRange" name.
            if ((value.@hmnxk != null)) {
                this.@sizeRangeSerializer = RulePredicateSizeRangeSerializer.Get("WithinSizeRange", "http://schemas.microsoft.com/exchange/services/2006/types");
                this.@sizeRangeSerializer.yybsn(writer, value.@hmnxk);
            }
            // Closes the predicate wrapper (Conditions or Exceptions) under the same roqst test
            // that opened it.
            if ((roqst != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <remarks/>
    internal class RulePredicateDateRangeSerializer : fsdzc<jhqid> {
        
        /// <summary>
        /// Same lookup-or-create pattern, keyed by namespace + "/" + element name.
        /// </summary>
        public static RulePredicateDateRangeSerializer Get(string elementName, string xmlNamespace) {
            RulePredicateDateRangeSerializer retVal = wdrjs.pbdvx<RulePredicateDateRangeSerializer>(xmlNamespace + "/" + elementName);
            if ((retVal == null)) {
                retVal = new RulePredicateDateRangeSerializer(elementName, xmlNamespace);
                wdrjs.qcusm(retVal);
            }
            return retVal;
        }
        
        public RulePredicateDateRangeSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Writes up to two bounds. Each bound is written only when its flag is true, so a range
        /// may hold a start only, an end only, both, or neither.
        /// </summary>
        public override void yybsn(System.Xml.XmlWriter writer, jhqid value) {
            if ((roqst != null)) {
                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
            }
            // vrhjd gates StartDateTime and msghh gates EndDateTime. When both are false, only the
            // wrapper is written, or nothing at all if roqst is null.
            if (value.@vrhjd) {
                vjliv.yovxo(writer, value.@yzncv, "StartDateTime", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@msghh) {
                vjliv.yovxo(writer, value.@bqzim, "EndDateTime", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if ((roqst != null)) {
                writer.WriteEndElement();
            }
        }
    }
    
    /// <remarks/>
    internal class RulePredicateSizeRangeSerializer : fsdzc<nnqoo> {
        
        /// <summary>
        /// Same lookup-or-create pattern, keyed by namespace + "/" + element name.
        /// </summary>
        public static RulePredicateSizeRangeSerializer Get(string elementName, string xmlNamespace) {
            RulePredicateSizeRangeSerializer retVal = wdrjs.pbdvx<RulePredicateSizeRangeSerializer>(xmlNamespace + "/" + elementName);
            if ((retVal == null)) {
                retVal = new RulePredicateSizeRangeSerializer(elementName, xmlNamespace);
                wdrjs.qcusm(retVal);
            }
            return retVal;
        }
        
        public RulePredicateSizeRangeSerializer(string elementName, string xmlNamespace) : 
                base(elementName, xmlNamespace) {
        }
        
        /// <summary>
        /// Writes up to two size bounds, mirroring the date-range serializer. MinimumSize comes
        /// before MaximumSize, and each is gated by its own flag.
        /// </summary>
        public override void yybsn(System.Xml.XmlWriter writer, nnqoo value) {
            if ((roqst != null)) {
                writer.WriteStartElement(fkuaa.qwztb(rzbac), roqst, rzbac);
            }
            // urugm gates MinimumSize and yglyl gates MaximumSize. A false flag omits that bound
            // whatever value dkpjy or quqfs holds.
            if (value.@urugm) {
                vjliv.wtpxv(writer, value.@dkpjy, "MinimumSize", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if (value.@yglyl) {
                vjliv.wtpxv(writer, value.@quqfs, "MaximumSize", "http://schemas.microsoft.com/exchange/services/2006/types", esjpg.auifx);
            }
            if ((roqst != null)) {
                writer.WriteEndElement();
            }
        }
    }
}
