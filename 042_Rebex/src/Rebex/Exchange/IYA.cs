/*
 * Writes a GXX as a sequence of choice elements. The parallel arrays v.O (payloads) and v.A (tags)
 * are walked together, and each tag selects the element name and converter for the payload at the
 * same index. String payloads go to ValueWriter.A, while And, RecipientIs and SenderDepartments
 * are handed to IYA, CYA and VYA. The And branch calls back into IYA, so nested And groups recurse
 * until a level has no And entries.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace Rebex.Exchange {
    internal class IYA : GVA<GXX> {
        /// <summary>
        /// Refetched before every use, so a nested call that changes this field cannot affect the
        /// next loop iteration.
        /// </summary>
        private IYA andSerializer;

        private CYA recipientSerializer;

        private VYA departmentsSerializer;

        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public IYA(string elementName, string xmlNamespace) : base(elementName, xmlNamespace) {
        }
        public static IYA NV(string elementName,  string xmlNamespace) {
            IYA converter = (IYA)Rebex.Exchange.EZ.R<IYA>(xmlNamespace + "/" + elementName);
            if (converter == null) {
                converter = new IYA(elementName, xmlNamespace);
                Rebex.Exchange.EZ.Q(converter);
            }
            return converter;
        }
        public override void AV(XmlWriter writer, GXX v) {
            if (ElementName != null)
                writer.WriteStartElement(YVA.L(this.XmlNamespace), this.ElementName, this.XmlNamespace);
            // A null v.O writes only the wrapper and leaves v.A unchecked.
            if (v.O != null) {
                // v.A must be non-null and exactly as long as v.O; a length difference throws
                // before anything inside the wrapper is written.
                if ((v.O.Length != v.A.Length)) {
                    throw new System.InvalidOperationException("Element and its metadata element have different lengths.");
                }
                // Example: v.O = ["x", g] with v.A = [AllInternal, And] gives an AllInternal
                // element holding "x", followed by an And element built from g by a nested IYA
                // call.
                for (int i = 0; (i < v.O.Length); i = (i + 1)) {
                    switch (v.A[i]) {
                        case ItemsChoiceType3.AllInternal:
                        {
                            // A payload of the wrong type, such as a string at v.O[i] while v.A[i]
                            // is And, throws InvalidOperationException; children already written
                            // for earlier indices stay in the writer.
                            if (!(v.O[i] is string))
                                throw new System.InvalidOperationException("Element name does not match its type.");
                             ValueWriter.A(writer, (string)v.O[i], "AllInternal", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
                            break;
                        }
                        case ItemsChoiceType3.And:
                        {
                            if (!(v.O[i] is GXX))
                                throw new System.InvalidOperationException("Element name does not match its type.");
                             andSerializer = IYA.NV("And", "http://schemas.microsoft.com/exchange/services/2006/types");
                            andSerializer.AV(writer, (GXX)v.O[i]);
                            break;
                        }
                        case ItemsChoiceType3.RecipientIs:
                        {
                            if (!(v.O[i] is DXX))
                                throw new System.InvalidOperationException("Element name does not match its type.");
                             recipientSerializer = CYA.NV("RecipientIs", "http://schemas.microsoft.com/exchange/services/2006/types");
                            recipientSerializer.AV(writer, (DXX)v.O[i]);
                            break;
                        }
                        case ItemsChoiceType3.SenderDepartments:
                        {
                            if (!(v.O[i] is SXX))
                                throw new System.InvalidOperationException("Element name does not match its type.");
                             departmentsSerializer = VYA.NV("SenderDepartments", "http://schemas.microsoft.com/exchange/services/2006/types");
                            departmentsSerializer.AV(writer, (SXX)v.O[i]);
                            break;
                        }
                        case ItemsChoiceType3.True:
                        {
                            if (!(v.O[i] is string))
                                throw new System.InvalidOperationException("Element name does not match its type.");
                             ValueWriter.A(writer, (string)v.O[i], "True", "http://schemas.microsoft.com/exchange/services/2006/types", DVA.O);
                            break;
                        }
                        // Unlisted tags are skipped, so that index produces no output.
                        default: {
                            break;
                        }
                    }
                }
            }
            if (ElementName != null)
                writer.WriteEndElement();
        }  
    }
}
