/*
 * Deserializes an OperationResult element into BaseType_OperationResult by reading an
 * OperationIndex integer and a list of Error elements under ValidationErrors. Each Error is passed
 * through a subtree reader to serBaseType_ResponseMessageType, and the results are collected into
 * an array. The loop follows the same Init, name dispatch and _advance pattern as the other
 * readers, and names other than these two are ignored.
 */
namespace Rebex.Net.Servers.EwsService.Interop.GetInboxRules
{
    using System;
    using System.Xml;
    using System.Collections.Generic;
    using Rebex.Net.Servers.EwsService.Interop;
    
    
    // 'OperationResult' (complex type).
    internal class serBaseType_OperationResult : Rebex.Net.Servers.EwsService.Interop.GetInboxRules.serComplexType<Rebex.Net.Servers.EwsService.Interop.BaseType_OperationResult>
    {
        /// <summary>
        /// Reassigned from Instance for each Error element while ValidationErrors is read.
        /// </summary>
        private serBaseType_ResponseMessageType _validationErrorsError;

        /// <summary>
        /// Looks up a registered serializer for the element name in s_creator, and builds and
        /// registers a new one only when the lookup returns null.
        /// </summary>
        public static serBaseType_OperationResult Instance(string elementName)
        {
            serBaseType_OperationResult result = s_creator.Create<serBaseType_OperationResult>(elementName);
            if (result == null)
            {
                result = new serBaseType_OperationResult(elementName);
                s_creator.Add(result);
            }
            return result;
        }
        
        public serBaseType_OperationResult(string elementName) 
            : base(elementName)
        {}

        public override void Read(XmlReader reader, Rebex.Net.Servers.EwsService.Interop.BaseType_OperationResult obj)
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
                        case "OperationIndex":
                            // An empty OperationIndex element leaves the index at its prior value.
                            // Otherwise text such as "2" becomes 2 through Convert.ToInt32, which
                            // throws on non-numeric text.
                            if (!reader.IsEmptyElement)
                            {
                                reader.Read();
                                string value = reader.Value;
                                obj.OperationIndex = System.Convert.ToInt32(value);
                            }
                            break;

                        case "ValidationErrors":
                            {
                                XmlReader subReader = reader.ReadSubtree();
                                List<Rebex.Net.Servers.EwsService.Interop.BaseType_ResponseMessageType> localValidationErrorsItems = new List<Rebex.Net.Servers.EwsService.Interop.BaseType_ResponseMessageType>();
                                // Only children named Error are parsed, and ToNextItem on the
                                // subtree reader steps over any other child.
                                while (ToNextElementIn(subReader))
                                {
                                    if (reader.NodeType == XmlNodeType.Element)
                                    {
                                        if (subReader.LocalName == "Error")
                                        {
                                            _validationErrorsError = serBaseType_ResponseMessageType.Instance("Error");
                                            localValidationErrorsItems.Add(_validationErrorsError.Read(subReader.ReadSubtree()));
                                            Skip(reader, "Error");
                                        }
                                    }
                                    ToNextItem(subReader);
                                }
                                // An empty ValidationErrors element yields a zero-length array,
                                // not null.
                                obj.ValidationErrors = localValidationErrorsItems.ToArray();
                                break;
                            }
                    }
                }
                if (_advance)
                    ToNextItem(reader);
            }
            while (HasMoreAttrAndSibling(reader));
        }
    }
}
