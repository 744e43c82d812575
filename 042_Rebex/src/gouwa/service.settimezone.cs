/*
 * Six request readers fill their targets from XML. Each forwards every name it does not handle to
 * a BaseRequestReader fetched with GetInstance(null) in its constructor. Each scans nodes in a
 * loop that runs while cgffx returns true and looks only at element and attribute nodes. Timeout,
 * GlobalObjectId and UserUMMailboxPolicyGuid are stored as their raw child text, while PinInfo and
 * StateDefinition are read from their subtrees by dedicated sub-readers. Since ReadBaseFields
 * takes a uifad, every target passed to it must convert to uifad.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
namespace gouwa
{
    /// <summary>
    /// Derives from gobuu and offers ReadBaseFields as a plain method, so the request readers call
    /// it directly rather than through vmxpj.
    /// </summary>
    internal class BaseRequestReader : gobuu
    {
        /// <summary>
        /// Looks the instance up by name through mzooq.zmcha. It builds and registers one with
        /// mzooq.dutyu only when that lookup returns null.
        /// </summary>
        public static BaseRequestReader GetInstance(string name)
        {
            BaseRequestReader instance = mzooq.zmcha<BaseRequestReader>(name);
            if (instance == null)
            {
                instance = new BaseRequestReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public BaseRequestReader(string name) : base(name)
        {
        }
        /// <summary>
        /// The loop stores nothing on target and examines no names. It calls xjvbv when noctx is
        /// true and repeats while cgffx returns true, so an element delegated here leaves the
        /// target unchanged.
        /// </summary>
        public void ReadBaseFields(XmlReader reader, uifad target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    internal class TimeoutRequestReader : vckja<owzdc>
    {
        BaseRequestReader baseRequestReader;
        public static TimeoutRequestReader GetInstance(string name)
        {
            TimeoutRequestReader instance = mzooq.zmcha<TimeoutRequestReader>(name);
            if (instance == null)
            {
                instance = new TimeoutRequestReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public TimeoutRequestReader(string name) : base(name)
        {
            baseRequestReader = BaseRequestReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, owzdc target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    if (localName == "Timeout")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            // Timeout is kept exactly as the text reads, with no trimming or
                            // number parsing; an empty element leaves pfwdq unchanged.
                            target.pfwdq = value;
                        }
                    }
                    else
                    {
                        // Every name except Timeout ends up in ReadBaseFields, which writes
                        // nothing to the target.
                        baseRequestReader.ReadBaseFields(reader, target);
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    internal class GlobalObjectStateReader : vckja<kgusa>
    {
        BaseRequestReader baseRequestReader;
        actns stateDefinitionReader;
        public static GlobalObjectStateReader GetInstance(string name)
        {
            GlobalObjectStateReader instance = mzooq.zmcha<GlobalObjectStateReader>(name);
            if (instance == null)
            {
                instance = new GlobalObjectStateReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public GlobalObjectStateReader(string name) : base(name)
        {
            baseRequestReader = BaseRequestReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, kgusa target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "GlobalObjectId":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            // GlobalObjectId text is stored unchanged; an empty element leaves
                            // lzmyy as it was.
                            target.lzmyy = value;
                        }
                        break;
                    case "StateDefinition":
                        // A fresh actns sub-reader is fetched for each StateDefinition, replacing
                        // the field, and it reads only that element's subtree.
                        stateDefinitionReader = actns.aznwk("StateDefinition");
                        target.mqqkr = stateDefinitionReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "StateDefinition");
                        break;
                    default:
                        baseRequestReader.ReadBaseFields(reader, target);
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    /// <summary>
    /// Reads no fields of its own; every element or attribute node goes straight to ReadBaseFields.
    /// </summary>
    internal class EmptyRequestReader : vckja<whflu>
    {
        BaseRequestReader baseRequestReader;
        public static EmptyRequestReader GetInstance(string name)
        {
            EmptyRequestReader instance = mzooq.zmcha<EmptyRequestReader>(name);
            if (instance == null)
            {
                instance = new EmptyRequestReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public EmptyRequestReader(string name) : base(name)
        {
            baseRequestReader = BaseRequestReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, whflu target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    baseRequestReader.ReadBaseFields(reader, target);
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    internal class PinInfoRequestReader : vckja<rvtmm>
    {
        BaseRequestReader baseRequestReader;
        tjffp pinInfoReader;
        public static PinInfoRequestReader GetInstance(string name)
        {
            PinInfoRequestReader instance = mzooq.zmcha<PinInfoRequestReader>(name);
            if (instance == null)
            {
                instance = new PinInfoRequestReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public PinInfoRequestReader(string name) : base(name)
        {
            baseRequestReader = BaseRequestReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, rvtmm target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "PinInfo":
                        pinInfoReader = tjffp.hftqt("PinInfo");
                        // PinInfo is read from its own subtree by a tjffp sub-reader fetched anew
                        // each time the element appears.
                        target.hntuo = pinInfoReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "PinInfo");
                        break;
                    case "UserUMMailboxPolicyGuid":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            // The GUID is stored as the raw text, without parsing.
                            target.ttazg = value;
                        }
                        break;
                    default:
                        baseRequestReader.ReadBaseFields(reader, target);
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    /// <summary>
    /// Mirrors PinInfoRequestReader element for element, but writes aeqnc and kpppz where that
    /// reader writes hntuo and ttazg.
    /// </summary>
    internal class PinInfoValidationReader : vckja<yhyfi>
    {
        BaseRequestReader baseRequestReader;
        tjffp pinInfoReader;
        public static PinInfoValidationReader GetInstance(string name)
        {
            PinInfoValidationReader instance = mzooq.zmcha<PinInfoValidationReader>(name);
            if (instance == null)
            {
                instance = new PinInfoValidationReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public PinInfoValidationReader(string name) : base(name)
        {
            baseRequestReader = BaseRequestReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, yhyfi target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "PinInfo":
                        pinInfoReader = tjffp.hftqt("PinInfo");
                        target.aeqnc = pinInfoReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "PinInfo");
                        break;
                    case "UserUMMailboxPolicyGuid":
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            var value = reader.Value;
                            target.kpppz = value;
                        }
                        break;
                    default:
                        baseRequestReader.ReadBaseFields(reader, target);
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    internal class KeepPropertiesRequestReader : vckja<dcnhj>
    {
        BaseRequestReader baseRequestReader;
        public static KeepPropertiesRequestReader GetInstance(string name)
        {
            KeepPropertiesRequestReader instance = mzooq.zmcha<KeepPropertiesRequestReader>(name);
            if (instance == null)
            {
                instance = new KeepPropertiesRequestReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public KeepPropertiesRequestReader(string name) : base(name)
        {
            baseRequestReader = BaseRequestReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, dcnhj target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    // KeepProperties is the only name handled here; all others go to
                    // ReadBaseFields.
                    if (localName == "KeepProperties")
                    {
                        if (!reader.IsEmptyElement)
                        {
                            reader.Read();
                            // Trimming lets " 1 " match "1" directly. "0" is tested before
                            // Convert.ToBoolean because Boolean.Parse throws FormatException on
                            // it, and text such as "yes" still throws.
                            var value = reader.Value.Trim();
                            // "1" and "0" are accepted as well as "true" or "false"
                            // text; an empty element leaves the value unset.
                            target.tully = value == "1"
                                || (value != "0" && Convert.ToBoolean(value));
                        }
                    }
                    else
                    {
                        baseRequestReader.ReadBaseFields(reader, target);
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
}
