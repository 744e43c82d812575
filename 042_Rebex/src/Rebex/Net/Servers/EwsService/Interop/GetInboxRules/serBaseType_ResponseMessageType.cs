/*
 * Deserializes a response message element into BaseType_ResponseMessageType, reading the field
 * URI, error code, error message and field value of one entry. FieldURI and ErrorCode text goes
 * through DoRead converters from the Interop namespace, while ErrorMessage and FieldValue are
 * stored as raw text. The OperationResult reader uses this serializer for each Error element
 * inside ValidationErrors.
 */
namespace Rebex.Net.Servers.EwsService.Interop.GetInboxRules
{
    using System;
    using System.Xml;
    using Rebex.Net.Servers.EwsService.Interop;
    
    
    // 'ResponseMessageType' (complex type).
    internal class serBaseType_ResponseMessageType : Rebex.Net.Servers.EwsService.Interop.GetInboxRules.serComplexType<Rebex.Net.Servers.EwsService.Interop.BaseType_ResponseMessageType>
    {
        /// <summary>
        /// Registry-backed factory that returns the s_creator instance for the element name, or
        /// builds, registers and returns a new one when the lookup gives null.
        /// </summary>
        public static serBaseType_ResponseMessageType Instance(string elementName)
        {
            serBaseType_ResponseMessageType result = s_creator.Create<serBaseType_ResponseMessageType>(elementName);
            if (result == null)
            {
                result = new serBaseType_ResponseMessageType(elementName);
                s_creator.Add(result);
            }
            return result;
        }
        
        public serBaseType_ResponseMessageType(string elementName) 
            : base(elementName)
        {}

        public override void Read(XmlReader reader, Rebex.Net.Servers.EwsService.Interop.BaseType_ResponseMessageType obj)
        {
            // When Init reports that this call started the element, one ToNextItem call moves on
            // before dispatch.
            bool startedHere = Init(reader);
            if (startedHere)
                ToNextItem(reader);

            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    switch (reader.LocalName)
                    {
                        case "FieldURI":
                            // Each case reads only when the element is non-empty, moving the
                            // reader onto the content node and taking its Value. Self-closing
                            // elements leave the property untouched.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // The field-URI DoRead converts the text, and the ErrorCode case
                                // uses the response-code DoRead the same way.
                                obj.FieldURI = Rebex.Net.Servers.EwsService.Interop.serBaseType_UnindexedFieldURIType.DoRead(value);
                            }
                            break;

                        case "ErrorCode":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                obj.ErrorCode = Rebex.Net.Servers.EwsService.Interop.serResponseCodeType.DoRead(value);
                            }
                            break;

                        case "ErrorMessage":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                // ErrorMessage and FieldValue keep the text as read, with no
                                // conversion.
                                obj.ErrorMessage = value;
                            }
                            break;

                        case "FieldValue":
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                obj.FieldValue = value;
                            }
                            break;
                    }
                }
                // Names with no case are ignored. The loop advances when _advance is set and stops
                // once HasMoreAttrAndSibling reports nothing left.
                if (_advance)
                    ToNextItem(reader);
            }
            while (HasMoreAttrAndSibling(reader));
        }
    }
}
