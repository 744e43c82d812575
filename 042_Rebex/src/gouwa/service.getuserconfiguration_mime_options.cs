/*
 * Fills an fxdpq from XML, scanning nodes in a loop that runs while cgffx returns true and
 * handling only element and attribute nodes. Every simple element is skipped when empty. Otherwise
 * Read steps onto its child text node, whose Value is converted and stored. For most of these
 * options a companion boolean is also set, recording that the option was supplied.
 * AdditionalProperties is walked through a subtree reader into a towxn array, and unrecognised
 * names are ignored.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using System.Collections.Generic;
namespace gouwa
{
    internal class ItemResponseShapeReader : vckja<fxdpq>
    {
        rvuyv pathReader;
        zuvrs extendedFieldUriReader;
        exmuc fieldUriReader;
        jinwf indexedFieldUriReader;
        public static ItemResponseShapeReader GetInstance(string name)
        {
            ItemResponseShapeReader instance = mzooq.zmcha<ItemResponseShapeReader>(name);
            if (instance == null)
            {
                instance = new ItemResponseShapeReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public ItemResponseShapeReader(string name) : base(name)
        {
        }
        public override void vmxpj(XmlReader reader, fxdpq target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    // BaseShape uses the same cqieg.acwas conversion as ItemShapeReader and,
                    // unlike most options below, sets no companion flag.
                    case "BaseShape":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.jnjcu = cqieg.acwas(value);
                        }
                        break;
                    case "IncludeMimeContent":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            // Convert.ToBoolean follows Boolean.Parse: "true" or " FALSE " is
                            // accepted regardless of case and surrounding white space. "1" or "0"
                            // throws FormatException, unlike the ReadContentAsBoolean used
                            // elsewhere in these readers.
                            target.hmvhl = Convert.ToBoolean(value);
                            target.vgqur = true;
                        }
                        break;
                    case "BodyType":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            // All three body-type elements share the jsmho.ndxkw conversion, and
                            // each sets its own presence flag.
                            target.nafsq = jsmho.ndxkw(value);
                            target.poyjl = true;
                        }
                        break;
                    case "UniqueBodyType":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.ezhev = jsmho.ndxkw(value);
                            target.apcqg = true;
                        }
                        break;
                    case "NormalizedBodyType":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.mxdyi = jsmho.ndxkw(value);
                            target.wmkrz = true;
                        }
                        break;
                    case "FilterHtmlContent":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.mladg = Convert.ToBoolean(value);
                            target.wcqxf = true;
                        }
                        break;
                    case "ConvertHtmlCodePageToUTF8":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.rdmik = Convert.ToBoolean(value);
                            target.rtbsu = true;
                        }
                        break;
                    case "InlineImageUrlTemplate":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            // The template is stored as the raw text and, unlike the boolean and
                            // numeric options, sets no presence flag.
                            target.tyddx = value;
                        }
                        break;
                    case "BlockExternalImages":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.yhoem = Convert.ToBoolean(value);
                            target.zqwpq = true;
                        }
                        break;
                    case "AddBlankTargetToLinks":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.hswdy = Convert.ToBoolean(value);
                            target.kvafd = true;
                        }
                        break;
                    case "MaximumBodySize":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            // Convert.ToInt32 turns "65536" into 65536. It throws FormatException
                            // for non-numeric text and OverflowException beyond the Int32 range,
                            // and urdob is set only after a successful parse.
                            target.bcdbf = Convert.ToInt32(value);
                            target.urdob = true;
                        }
                        break;
                    case "AdditionalProperties":
                        // Children are gathered in document order from a subtree reader confined
                        // to AdditionalProperties. The FieldURI, ExtendedFieldURI and
                        // IndexedFieldURI results share one List<towxn>.
                        var subtreeReader = reader.ReadSubtree();
                        var properties = new List<towxn>();
                        while (uptuw(subtreeReader))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                var localName1 = subtreeReader.LocalName;
                                switch (localName1)
                                {
                                case "Path":
                                    break;
                                case "ExtendedFieldURI":
                                    extendedFieldUriReader = zuvrs.qtcor("ExtendedFieldURI");
                                    properties.Add(extendedFieldUriReader.veorp(subtreeReader.ReadSubtree()));
                                    pzlls(reader, "ExtendedFieldURI");
                                    break;
                                case "FieldURI":
                                    fieldUriReader = exmuc.lrqns("FieldURI");
                                    properties.Add(fieldUriReader.veorp(subtreeReader.ReadSubtree()));
                                    pzlls(reader, "FieldURI");
                                    break;
                                case "IndexedFieldURI":
                                    indexedFieldUriReader = jinwf.uyssj("IndexedFieldURI");
                                    properties.Add(indexedFieldUriReader.veorp(subtreeReader.ReadSubtree()));
                                    pzlls(reader, "IndexedFieldURI");
                                    break;
                                }
                            }
                            xjvbv(subtreeReader);
                        }
                        // rlexl is replaced by a new array each time AdditionalProperties is read;
                        // the array has zero length if no child matched.
                        target.rlexl = properties.ToArray();
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
}
