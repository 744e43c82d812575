/*
 * Reads a response element whose only recognised child is ResponseMessages and hands that child to
 * ResponseMessagesTypeSchema, which gathers the individual messages. Parse follows the same loop
 * as that schema: Advance off a starting element or attribute, match children by local name, parse
 * through a subtree reader, then call Skip with the name.
 */
namespace Rebex.Exchange {
    using System.Xml.Serialization;
    using RebexWSC;
    using System.Xml;
    using System.Linq;
    
    
    internal class BaseResponseMessageTypeSchema : SchemaHelper<BaseResponseMessageType> {
        
        private ResponseMessagesTypeSchema schema;
        
        public BaseResponseMessageTypeSchema(string name) : 
                base(name) {
        }
        
        public static BaseResponseMessageTypeSchema Create(string name) {
            BaseResponseMessageTypeSchema s = SchemaHelper.Find<BaseResponseMessageTypeSchema>(name);
            if ((s == null)) {
                s = new BaseResponseMessageTypeSchema(name);
                SchemaHelper.Register(s);
            }
            return s;
        }
        
        public override void Parse(XmlReader reader, BaseResponseMessageType result) {
            if (this.IsStartElementOrAttribute(reader)) {
                this.Advance(reader);
            }
            do {
                if (((reader.NodeType == XmlNodeType.Element) 
                            || (reader.NodeType == XmlNodeType.Attribute))) {
                    string localName;
                    if (((localName = reader.LocalName) != null)) {
                        // Any other child name is ignored. If ResponseMessages appears twice, the
                        // later parse replaces the earlier value rather than merging with it.
                        if ((localName == "ResponseMessages")) {
                            this.schema = ResponseMessagesTypeSchema.Create("ResponseMessages");
                            result.ResponseMessages = this.schema.Parse(reader.ReadSubtree());
                            this.Skip(reader, "ResponseMessages");
                        }
                    }
                }
                if (this.IsReturnCondition) {
                    this.Advance(reader);
                }
            }
            while (this.NextRecord(reader));
        }
    }
}
