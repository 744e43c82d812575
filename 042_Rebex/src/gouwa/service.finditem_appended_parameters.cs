/*
 * Five view readers each fill their own target type from XML. Each forwards any element name it
 * does not handle to one BasePagingReader, fetched with GetInstance(null) in its constructor.
 * BasePagingReader reads only MaxEntriesReturned, so every target passed to it must convert to
 * slfxe. Each reader loops over nodes while cgffx returns true and handles only element and
 * attribute nodes. The delegated call runs its own loop on the same reader, so nodes it moves past
 * are not revisited by the caller's loop.
 */
using System;
using System.Xml;
using Rebex.Net;
using Rebex.Mail;
namespace gouwa
{
    /// <summary>
    /// Derives from gobuu rather than vckja and exposes ReadPagingFields as a plain method instead
    /// of overriding vmxpj, so the view readers call it directly.
    /// </summary>
    internal class BasePagingReader : gobuu
    {
        /// <summary>
        /// Looks the instance up by name through mzooq.zmcha. A new reader is built and passed to
        /// mzooq.dutyu only when that lookup returns null.
        /// </summary>
        public static BasePagingReader GetInstance(string name)
        {
            BasePagingReader instance = mzooq.zmcha<BasePagingReader>(name);
            if (instance == null)
            {
                instance = new BasePagingReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public BasePagingReader(string name) : base(name)
        {
        }
        public void ReadPagingFields(XmlReader reader, slfxe target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    if (localName == "MaxEntriesReturned")
                    {
                        // Text "50" gives beein 50 and sets xwigt, which marks that
                        // MaxEntriesReturned was present. Non-integer text throws FormatException,
                        // and then xwigt is not set.
                        target.beein = reader.ReadContentAsInt();
                        target.xwigt = true;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    /// <summary>
    /// Reads InitialName and FinalName as plain strings and leaves everything else to the paging
    /// helper.
    /// </summary>
    internal class ContactsViewReader : vckja<mmllb>
    {
        BasePagingReader pagingReader;
        public static ContactsViewReader GetInstance(string name)
        {
            ContactsViewReader instance = mzooq.zmcha<ContactsViewReader>(name);
            if (instance == null)
            {
                instance = new ContactsViewReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public ContactsViewReader(string name) : base(name)
        {
            // The paging helper is fetched once per view reader and reused for every element the
            // switch does not handle.
            pagingReader = BasePagingReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, mmllb target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "InitialName":
                        target.hmwvx = reader.ReadContentAsString();
                        break;
                    case "FinalName":
                        target.phxjo = reader.ReadContentAsString();
                        break;
                    // Every name other than InitialName and FinalName goes to the helper,
                    // MaxEntriesReturned included. Names the helper does not know are not stored
                    // anywhere.
                    default:
                        pagingReader.ReadPagingFields(reader, target);
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    internal class CalendarViewReader : vckja<eimjc>
    {
        BasePagingReader pagingReader;
        public static CalendarViewReader GetInstance(string name)
        {
            CalendarViewReader instance = mzooq.zmcha<CalendarViewReader>(name);
            if (instance == null)
            {
                instance = new CalendarViewReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public CalendarViewReader(string name) : base(name)
        {
            pagingReader = BasePagingReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, eimjc target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "StartDate":
                        // ReadContentAsDateTime parses xs:dateTime text and throws FormatException
                        // when the text is not in that form.
                        target.scmoy = reader.ReadContentAsDateTime();
                        break;
                    case "EndDate":
                        target.vvpqu = reader.ReadContentAsDateTime();
                        break;
                    default:
                        pagingReader.ReadPagingFields(reader, target);
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    internal class SeekToConditionPageViewReader : vckja<cadia>
    {
        BasePagingReader pagingReader;
        /// <summary>
        /// Not set by the constructor. It is replaced by a fresh qlagm.gyjdd result each time a
        /// Condition element is read.
        /// </summary>
        qlagm conditionReader;
        public static SeekToConditionPageViewReader GetInstance(string name)
        {
            SeekToConditionPageViewReader instance = mzooq.zmcha<SeekToConditionPageViewReader>(name);
            if (instance == null)
            {
                instance = new SeekToConditionPageViewReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public SeekToConditionPageViewReader(string name) : base(name)
        {
            pagingReader = BasePagingReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, cadia target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "Condition":
                        conditionReader = qlagm.gyjdd("Condition");
                        target.yrdpi = conditionReader.veorp(reader.ReadSubtree());
                        pzlls(reader, "Condition");
                        break;
                    case "BasePoint":
                        var value = reader.ReadContentAsString();
                        // BasePoint text goes through ennyb.hafna, the same conversion
                        // IndexedPageViewReader uses for its BasePoint.
                        target.cibaa = ennyb.hafna(value);
                        break;
                    default:
                        pagingReader.ReadPagingFields(reader, target);
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    internal class FractionalPageViewReader : vckja<wqdfr>
    {
        BasePagingReader pagingReader;
        public static FractionalPageViewReader GetInstance(string name)
        {
            FractionalPageViewReader instance = mzooq.zmcha<FractionalPageViewReader>(name);
            if (instance == null)
            {
                instance = new FractionalPageViewReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public FractionalPageViewReader(string name) : base(name)
        {
            pagingReader = BasePagingReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, wqdfr target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "Numerator":
                        // Numerator and Denominator are stored independently as read: "1" and "4"
                        // give bthfr 1 and gdydi 4. Non-integer text throws FormatException.
                        target.bthfr = reader.ReadContentAsInt();
                        break;
                    case "Denominator":
                        target.gdydi = reader.ReadContentAsInt();
                        break;
                    default:
                        pagingReader.ReadPagingFields(reader, target);
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
    internal class IndexedPageViewReader : vckja<oiykz>
    {
        BasePagingReader pagingReader;
        public static IndexedPageViewReader GetInstance(string name)
        {
            IndexedPageViewReader instance = mzooq.zmcha<IndexedPageViewReader>(name);
            if (instance == null)
            {
                instance = new IndexedPageViewReader(name);
                mzooq.dutyu(instance);
            }
            return instance;
        }
        public IndexedPageViewReader(string name) : base(name)
        {
            pagingReader = BasePagingReader.GetInstance(null);
        }
        public override void vmxpj(XmlReader reader, oiykz target)
        {
            if (lzupb(reader)) xjvbv(reader);
            do
            {
                if (reader.NodeType == XmlNodeType.Element || reader.NodeType == XmlNodeType.Attribute)
                {
                    var localName = reader.LocalName;
                    switch (localName)
                    {
                    case "Offset":
                        // Offset is parsed with ReadContentAsInt, so text that is not an integer
                        // throws FormatException before fefju is touched.
                        target.fefju = reader.ReadContentAsInt();
                        break;
                    case "BasePoint":
                        var value = reader.ReadContentAsString();
                        target.nvzgh = ennyb.hafna(value);
                        break;
                    default:
                        pagingReader.ReadPagingFields(reader, target);
                        break;
                    }
                }
                if (noctx) xjvbv(reader);
            } while (cgffx(reader));
        }
    }
}
