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
    
    internal class MarkAllItemsAsReadSerializer : ofyfp
    {
        /// <summary>
        /// Gets MarkAllItemsAsRead singleton instance.
        /// </summary>
        /// <param name="localName">Local element name.</param>
        /// <param name="ns">Element namespace.</param>
        /// <returns>Serializer instance.</returns>
        public static MarkAllItemsAsReadSerializer GetInstance(string localName, string ns)
        {
            // The cache key is the namespace, a slash, then the local name. For ns "urn:a" and
            // localName "B" the key is "urn:a/B", so each distinct pair gets its own instance.
            MarkAllItemsAsReadSerializer retVal = rjlga.yrtoc<MarkAllItemsAsReadSerializer>(ns + "/" + localName);
            if (retVal == null)
            {
                // This is built only when the lookup returns null. It is then registered with
                // rjlga.ffmgj so later calls with the same pair reuse it.
                retVal = new MarkAllItemsAsReadSerializer(localName, ns);
                rjlga.ffmgj(retVal);
            }
            return retVal;
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="MarkAllItemsAsReadSerializer"/> class.
        /// </summary>
        /// <param name="localName">The name of the root element.</param>
        /// <param name="ns">The namespace of the root element.</param>
        public MarkAllItemsAsReadSerializer(string localName, string ns) : base(localName, ns)
        {
        }
        
        /// <summary>
        /// Serializes specified instance.
        /// </summary>
        /// <param name="writer">Target XmlWriter.</param>
        /// <param name="value">Instance to serialize.</param>
        public void Serialize(System.Xml.XmlWriter writer, ttfoq value)
        {
            // When gsdeo is null, no wrapping element is written, and any child goes straight into
            // the caller's current element.
            if (gsdeo != null) writer.WriteStartElement(ikdmv.bxteb(govdu), gsdeo, govdu);
            
            // MaxEntriesReturned is written only when value.oihio is true. Otherwise the element
            // is left out entirely rather than written empty.
            if (value.oihio)
                luswg.xundq(writer, value.vsdis, @"MaxEntriesReturned", @"http://schemas.microsoft.com/exchange/services/2006/types", rwkiv.uddmq);
            
            // This must test the same condition as the start element above, or the writer is left
            // with an unmatched start or end tag.
            if (gsdeo != null) writer.WriteEndElement();
        }
    }
}

#pragma warning restore CS1591
