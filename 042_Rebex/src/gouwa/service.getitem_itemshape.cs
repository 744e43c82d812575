/*
 * Fills an nwytz from XML, scanning nodes in a loop that runs while cgffx returns true and looking
 * only at element and attribute nodes. BaseShape text is converted through cqieg.acwas.
 * AdditionalProperties is walked child by child through a subtree reader, and each recognised
 * child goes to its own sub-reader. The resulting towxn values are kept in document order. Other
 * names are ignored.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
using System.Collections.Generic;
namespace gouwa
{
    internal class ItemShapeReader : vckja<nwytz>
    {
        jinwf indexedFieldUriReader;
        rvuyv pathReader;
        zuvrs extendedFieldUriReader;
        exmuc fieldUriReader;
        public static ItemShapeReader GetInstance(string name)
        {
            ItemShapeReader instance = mzooq.zmcha<ItemShapeReader>(name);
            if (instance == null)
            {
                instance = new ItemShapeReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public ItemShapeReader(string name) : base(name)
        {
        }
        public override void vmxpj(XmlReader reader, nwytz target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "BaseShape":
                        // An empty BaseShape leaves bkpoa unchanged; otherwise Read moves onto the
                        // child text node whose Value is converted.
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.bkpoa = cqieg.acwas(value);
                        }
                        break;
                    case "AdditionalProperties":
                        // The subtree reader confines the inner loop, driven by uptuw, to
                        // AdditionalProperties. All three veorp results go into one List<towxn>,
                        // so each must convert to towxn.
                        var subtreeReader = reader.ReadSubtree();
                        var properties = new List<towxn>();
                        while (uptuw(subtreeReader))
                        {
                            if (reader.NodeType == XmlNodeType.Element)
                            {
                                var localName1 = subtreeReader.LocalName;
                                switch (localName1)
                                {
                                case "IndexedFieldURI":
                                    indexedFieldUriReader = jinwf.uyssj("IndexedFieldURI");
                                    // Each matching child gets its own nested subtree, so the
                                    // sub-reader sees only that child.
                                    properties.Add(indexedFieldUriReader.veorp(subtreeReader.ReadSubtree()));
                                    pzlls(reader, "IndexedFieldURI");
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
                                }
                            }
                            xjvbv(subtreeReader);
                        }
                        // AdditionalProperties with no recognised children still sets wvgkz, to a
                        // zero-length array rather than null. Three FieldURI children give three
                        // entries in their document order.
                        target.wvgkz = properties.ToArray();
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
}
