#pragma warning disable CS1591

#pragma warning disable CS0162
// ReSharper disable RedundantIfElseBlock
// ReSharper disable PossibleNullReferenceException
// ReSharper disable PartialMethodParameterNameMismatch
// ReSharper disable RedundantTypeArgumentsOfMethod
// ReSharper disable UseNameofExpressionForArgumentExceptionArgument
// ReSharper disable RedundantUsingDirective
// ReSharper disable RedundantNameQualifier
// ReSharper disable RedundantCast
// ReSharper disable RedundantCheckBeforeAssignment
// ReSharper disable PossibleMultipleEnumeration
// ReSharper disable RedundantNullableFlowAttribute
// ReSharper disable CompareNonConstrainedGenericWithNull
// ReSharper disable SuspiciousTypeConversion.Global
// ReSharper disable NotAccessedField.Local
// ReSharper disable RedundantAssignment
// ReSharper disable StringCompareIsCulture
// ReSharper disable BuiltInTypeReferenceStyle
// ReSharper disable EmptyEmbeddedStatement
// ReSharper disable RedundantDefaultMemberInitializer
// ReSharper disable HeuristicUnreachableCode
// ReSharper disable UnusedTypeParameter
// ReSharper disable InconsistentNaming
namespace hpeju
{
    using System.Xml;
    using System.Xml.Serialization;
    
    internal class MarkAllItemsAsReadResultSerializer : ofyfp
    {
        /// <summary>
        /// Gets MarkAllItemsAsRead result singleton instance.
        /// </summary>
        /// <param name="localName">Local element name.</param>
        /// <param name="ns">Element namespace.</param>
        /// <returns>Serializer instance.</returns>
        public static MarkAllItemsAsReadResultSerializer GetInstance(string localName, string ns)
        {
            // The key is ns + "/" + localName, so for ns "urn:a" and localName "R" it is
            // "urn:a/R". Each distinct pair maps to one cached instance.
            MarkAllItemsAsReadResultSerializer retVal = rjlga.yrtoc<MarkAllItemsAsReadResultSerializer>(ns + "/" + localName);
            if (retVal == null)
            {
                // This is reached only on a cache miss. The new instance is registered so the next
                // call with the same pair returns it.
                retVal = new MarkAllItemsAsReadResultSerializer(localName, ns);
                rjlga.ffmgj(retVal);
            }
            return retVal;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="MarkAllItemsAsReadResultSerializer"/> class.
        /// </summary>
        /// <param name="localName">The name of the root element.</param>
        /// <param name="ns">The namespace of the root element.</param>
        public MarkAllItemsAsReadResultSerializer(string localName, string ns) : base(localName, ns)
        {
        }
        
        /// <summary>
        /// Serializes specified instance.
        /// </summary>
        /// <param name="writer">Target XmlWriter.</param>
        /// <param name="value">Instance to serialize.</param>
        public void Serialize(System.Xml.XmlWriter writer, auehf value)
        {
            // This element has no children or attributes, and nothing from value is written.
            if (gsdeo != null) writer.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);
            
            // With no content written, XmlWriter closes the element in short self-closing form,
            // such as <X />. It is guarded by the same null check as the start so the tags stay
            // paired.
            if (gsdeo != null) writer.WriteEndElement();
        }
    }
}

#pragma warning restore CS1591
