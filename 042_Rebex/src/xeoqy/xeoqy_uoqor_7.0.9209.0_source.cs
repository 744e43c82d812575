/*
 * Turns a family of value types into XML through one serializer class per type, and every class
 * follows the same pattern. Each class derives from qpfyl<T> for its own value type. Its static
 * Get first asks gbmhq.lqiaf for an instance stored under ns + "/" + elementName; if none is
 * found, it builds a new one and passes it to gbmhq.aofvc. Writing a value opens an optional
 * wrapper element from the inherited erpvf and kyoff, hands the body to a cuqjh made by
 * cuqjh.odobp(null, ns), then closes the wrapper. MemberSerializer adds Members and Owners lists
 * after that body, writing each entry through a zasju serializer for IdentityDetails.
 */
namespace xeoqy
{
    using System.Xml;

    /// <summary>
    /// Writes a yethq value as XML, optionally inside a wrapper element. Get returns the instance
    /// already held by gbmhq for the same name and namespace when there is one.
    /// </summary>
    internal class IndexedFieldUriSerializer : qpfyl<yethq>
    {
        /// <summary>
        /// Writes the body of every value this instance serializes. It is assigned once in the
        /// constructor and reused by every kaxoy call, so all callers that receive this instance
        /// from Get share it.
        /// </summary>
        private cuqjh contentSerializer;

        public static IndexedFieldUriSerializer Get(string elementName, string ns)
        {
            // The key puts the namespace first: ns "urn:a" with elementName "Field" gives
            // "urn:a/Field". A null result means lqiaf found nothing usable under that key, and
            // the branch below builds one.
            IndexedFieldUriSerializer result = gbmhq.lqiaf<IndexedFieldUriSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new IndexedFieldUriSerializer(elementName, ns);
                // aofvc receives only the instance, not the key string. A later Get hits only if
                // this registration lines up with the ns + "/" + elementName form used in the
                // lookup above.
                gbmhq.aofvc(result);
            }

            return result;
        }

        /// <summary>
        /// The constructor is public, so code can build an instance directly without Get. Such an
        /// instance is never looked up or registered, and two direct constructions give two
        /// separate serializers.
        /// </summary>
        public IndexedFieldUriSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            // The content serializer receives null where this constructor received elementName,
            // together with the same ns.
            contentSerializer = cuqjh.odobp(null, ns);
        }

        /// <summary>
        /// Writes one value in three steps: the wrapper start tag when erpvf is set, the body
        /// through contentSerializer, then the matching end tag. Both checks test the same field,
        /// which keeps the start and end tags balanced. When erpvf is null, the body lands directly
        /// in whatever element the caller has open.
        /// </summary>
        public override void kaxoy(XmlWriter writer, yethq value)
        {
            if (erpvf != null)
            {
                // Uses the XmlWriter overload that takes a prefix, a local name and a namespace.
                // erpvf is the local name, kyoff is the namespace, and the prefix comes from
                // rgenn.mmzlf(kyoff).
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            // Runs between the start and end tags, so everything it writes becomes child content
            // of the wrapper.
            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                // Closes the element opened above. If contentSerializer throws, this line is not
                // reached and the wrapper is left open in the writer.
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes anthr values with the same sequence as the serializer above: optional wrapper,
    /// delegated body, optional end tag.
    /// </summary>
    internal class UnindexedFieldUriSerializer : qpfyl<anthr>
    {
        private cuqjh contentSerializer;

        public static UnindexedFieldUriSerializer Get(string elementName, string ns)
        {
            // lqiaf is called with this class as its type argument, so what it returns is already
            // typed as UnindexedFieldUriSerializer and needs no cast here.
            UnindexedFieldUriSerializer result = gbmhq.lqiaf<UnindexedFieldUriSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new UnindexedFieldUriSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public UnindexedFieldUriSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, anthr value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes yidnz values in the shared three-step form used throughout this namespace.
    /// </summary>
    internal class ExtendedFieldUriSerializer : qpfyl<yidnz>
    {
        private cuqjh contentSerializer;

        public static ExtendedFieldUriSerializer Get(string elementName, string ns)
        {
            // String concatenation treats null as empty. ns null with elementName "X" therefore
            // gives the key "/X", and ns "urn:t" with elementName null gives "urn:t/".
            ExtendedFieldUriSerializer result = gbmhq.lqiaf<ExtendedFieldUriSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new ExtendedFieldUriSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public ExtendedFieldUriSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, yidnz value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Handles bshqh values. Only the type argument of qpfyl and the parameter type of kaxoy differ
    /// from the neighbouring serializers.
    /// </summary>
    internal class PathToExtendedFieldSerializer : qpfyl<bshqh>
    {
        private cuqjh contentSerializer;

        public static PathToExtendedFieldSerializer Get(string elementName, string ns)
        {
            PathToExtendedFieldSerializer result = gbmhq.lqiaf<PathToExtendedFieldSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new PathToExtendedFieldSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            // Get never returns null: a miss is replaced by a newly built and registered instance
            // before this return.
            return result;
        }

        public PathToExtendedFieldSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, bshqh value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes vyotx values with the shared wrapper-and-body pattern.
    /// </summary>
    internal class PathToIndexedFieldSerializer : qpfyl<vyotx>
    {
        private cuqjh contentSerializer;

        public static PathToIndexedFieldSerializer Get(string elementName, string ns)
        {
            PathToIndexedFieldSerializer result = gbmhq.lqiaf<PathToIndexedFieldSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new PathToIndexedFieldSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public PathToIndexedFieldSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            // Runs after base(elementName, ns) has finished, so whatever the base constructor sets
            // up is in place before the content serializer is created.
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, vyotx value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes merrw values with the shared pattern.
    /// </summary>
    internal class PathToUnindexedFieldSerializer : qpfyl<merrw>
    {
        private cuqjh contentSerializer;

        public static PathToUnindexedFieldSerializer Get(string elementName, string ns)
        {
            PathToUnindexedFieldSerializer result = gbmhq.lqiaf<PathToUnindexedFieldSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new PathToUnindexedFieldSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public PathToUnindexedFieldSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        /// <summary>
        /// When erpvf is null, only the body is written. The caller must then already have an
        /// element open for that content to sit in.
        /// </summary>
        public override void kaxoy(XmlWriter writer, merrw value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes nqdvw values. Its Get, constructor and kaxoy have the same shape as those of every
    /// other serializer here.
    /// </summary>
    internal class PathToExtendedField2Serializer : qpfyl<nqdvw>
    {
        private cuqjh contentSerializer;

        public static PathToExtendedField2Serializer Get(string elementName, string ns)
        {
            PathToExtendedField2Serializer result = gbmhq.lqiaf<PathToExtendedField2Serializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new PathToExtendedField2Serializer(elementName, ns);
                // Registration happens only on a miss inside Get, so an instance built through the
                // public constructor is never registered by this class.
                gbmhq.aofvc(result);
            }

            return result;
        }

        public PathToExtendedField2Serializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, nqdvw value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes zpicr values. contentSerializer produces the whole body, and this class adds only the
    /// optional wrapper element.
    /// </summary>
    internal class PathToExceptionFieldUriSerializer : qpfyl<zpicr>
    {
        private cuqjh contentSerializer;

        public static PathToExceptionFieldUriSerializer Get(string elementName, string ns)
        {
            PathToExceptionFieldUriSerializer result = gbmhq.lqiaf<PathToExceptionFieldUriSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new PathToExceptionFieldUriSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public PathToExceptionFieldUriSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, zpicr value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                // WriteEndElement closes the most recently opened element. contentSerializer must
                // leave every element it opens closed, or this call ends one of those instead of
                // the wrapper.
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes nyodf values using the shared pattern.
    /// </summary>
    internal class RootFolderSerializer : qpfyl<nyodf>
    {
        private cuqjh contentSerializer;

        public static RootFolderSerializer Get(string elementName, string ns)
        {
            RootFolderSerializer result = gbmhq.lqiaf<RootFolderSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new RootFolderSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public RootFolderSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            // Each instance owns its own content serializer, obtained from cuqjh.odobp with the
            // namespace this serializer was built for.
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, nyodf value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes xmifm values with the shared pattern.
    /// </summary>
    internal class FolderSerializer : qpfyl<xmifm>
    {
        private cuqjh contentSerializer;

        public static FolderSerializer Get(string elementName, string ns)
        {
            // Example: Get("Folder", "urn:t") looks up "urn:t/Folder". A second call with the same
            // arguments finds the instance registered by the first, provided aofvc filed it under
            // that key.
            FolderSerializer result = gbmhq.lqiaf<FolderSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new FolderSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public FolderSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, xmifm value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes gifjt values with the shared wrapper-and-body pattern.
    /// </summary>
    internal class CalendarFolderSerializer : qpfyl<gifjt>
    {
        private cuqjh contentSerializer;

        public static CalendarFolderSerializer Get(string elementName, string ns)
        {
            CalendarFolderSerializer result = gbmhq.lqiaf<CalendarFolderSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new CalendarFolderSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public CalendarFolderSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, gifjt value)
        {
            if (erpvf != null)
            {
                // The prefix is not stored. rgenn.mmzlf(kyoff) computes it again on every write.
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes pfffg values with the shared pattern.
    /// </summary>
    internal class ContactsFolderSerializer : qpfyl<pfffg>
    {
        private cuqjh contentSerializer;

        public static ContactsFolderSerializer Get(string elementName, string ns)
        {
            ContactsFolderSerializer result = gbmhq.lqiaf<ContactsFolderSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new ContactsFolderSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public ContactsFolderSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, pfffg value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            // The value is passed on unchanged. This method does no null check of its own, so a
            // null value reaches contentSerializer as is.
            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes rcdje values with the shared pattern.
    /// </summary>
    internal class SearchFolderSerializer : qpfyl<rcdje>
    {
        private cuqjh contentSerializer;

        public static SearchFolderSerializer Get(string elementName, string ns)
        {
            SearchFolderSerializer result = gbmhq.lqiaf<SearchFolderSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new SearchFolderSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public SearchFolderSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, rcdje value)
        {
            if (erpvf != null)
            {
                // XmlWriter throws InvalidOperationException when a start element is not valid in
                // its current state, for example after the document's root element has been
                // closed.
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes rrnld values with the shared pattern.
    /// </summary>
    internal class TasksFolderSerializer : qpfyl<rrnld>
    {
        private cuqjh contentSerializer;

        public static TasksFolderSerializer Get(string elementName, string ns)
        {
            TasksFolderSerializer result = gbmhq.lqiaf<TasksFolderSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new TasksFolderSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public TasksFolderSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        /// <summary>
        /// Overrides the qpfyl&lt;rrnld&gt; method, so code holding only the base type reaches this
        /// wrapper logic.
        /// </summary>
        public override void kaxoy(XmlWriter writer, rrnld value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes qxolr values with the shared pattern.
    /// </summary>
    internal class ImAddressInfoSerializer : qpfyl<qxolr>
    {
        private cuqjh contentSerializer;

        public static ImAddressInfoSerializer Get(string elementName, string ns)
        {
            ImAddressInfoSerializer result = gbmhq.lqiaf<ImAddressInfoSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new ImAddressInfoSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public ImAddressInfoSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, qxolr value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                // If contentSerializer wrote nothing, XmlWriter closes the wrapper as an empty
                // element with a short end tag.
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes rhjgq values with the shared pattern.
    /// </summary>
    internal class AttachmentSerializer : qpfyl<rhjgq>
    {
        private cuqjh contentSerializer;

        /// <summary>
        /// Get is static, so no existing serializer is needed to obtain one. The same name and
        /// namespace pair yields the cached instance when lqiaf returns it.
        /// </summary>
        public static AttachmentSerializer Get(string elementName, string ns)
        {
            AttachmentSerializer result = gbmhq.lqiaf<AttachmentSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new AttachmentSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public AttachmentSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, rhjgq value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes ggqne values with the shared pattern.
    /// </summary>
    internal class RecurrencePatternBaseSerializer : qpfyl<ggqne>
    {
        private cuqjh contentSerializer;

        public static RecurrencePatternBaseSerializer Get(string elementName, string ns)
        {
            RecurrencePatternBaseSerializer result = gbmhq.lqiaf<RecurrencePatternBaseSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new RecurrencePatternBaseSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public RecurrencePatternBaseSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, ggqne value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            // The body sits inside the wrapper only when erpvf is non-null; otherwise it is
            // written at the caller's current position.
            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes dabkj values with the shared pattern.
    /// </summary>
    internal class RecurrenceRangeBaseSerializer : qpfyl<dabkj>
    {
        private cuqjh contentSerializer;

        public static RecurrenceRangeBaseSerializer Get(string elementName, string ns)
        {
            // ns comes before elementName in the key, so swapping the two arguments produces a
            // different key and a different serializer.
            RecurrenceRangeBaseSerializer result = gbmhq.lqiaf<RecurrenceRangeBaseSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new RecurrenceRangeBaseSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public RecurrenceRangeBaseSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, dabkj value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes nmtwz values with the shared pattern.
    /// </summary>
    internal class OccurrenceInfoSerializer : qpfyl<nmtwz>
    {
        private cuqjh contentSerializer;

        public static OccurrenceInfoSerializer Get(string elementName, string ns)
        {
            OccurrenceInfoSerializer result = gbmhq.lqiaf<OccurrenceInfoSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new OccurrenceInfoSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public OccurrenceInfoSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, nmtwz value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                // Matches the start tag written under the identical erpvf check above.
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes lmuet values with the shared pattern.
    /// </summary>
    internal class DerivedOccurrenceInfoSerializer : qpfyl<lmuet>
    {
        private cuqjh contentSerializer;

        public static DerivedOccurrenceInfoSerializer Get(string elementName, string ns)
        {
            DerivedOccurrenceInfoSerializer result = gbmhq.lqiaf<DerivedOccurrenceInfoSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new DerivedOccurrenceInfoSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public DerivedOccurrenceInfoSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            // Created only after the base constructor has run. Each
            // DerivedOccurrenceInfoSerializer instance gets its own content serializer.
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, lmuet value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes wwisd values with the shared pattern.
    /// </summary>
    internal class ModifiedOccurrencesInfoSerializer : qpfyl<wwisd>
    {
        private cuqjh contentSerializer;

        public static ModifiedOccurrencesInfoSerializer Get(string elementName, string ns)
        {
            ModifiedOccurrencesInfoSerializer result = gbmhq.lqiaf<ModifiedOccurrencesInfoSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new ModifiedOccurrencesInfoSerializer(elementName, ns);
                // Registers the new instance only after it is fully constructed, so a lookup never
                // receives one whose content serializer has not been set.
                gbmhq.aofvc(result);
            }

            return result;
        }

        public ModifiedOccurrencesInfoSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, wwisd value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes ztixq values with the shared pattern.
    /// </summary>
    internal class DeletedOccurrenceInfoSerializer : qpfyl<ztixq>
    {
        private cuqjh contentSerializer;

        public static DeletedOccurrenceInfoSerializer Get(string elementName, string ns)
        {
            DeletedOccurrenceInfoSerializer result = gbmhq.lqiaf<DeletedOccurrenceInfoSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new DeletedOccurrenceInfoSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public DeletedOccurrenceInfoSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, ztixq value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            // Whatever this writes, including attributes, belongs to the wrapper when one was
            // opened.
            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes wniln values with the shared pattern.
    /// </summary>
    internal class OccurrenceSerializer : qpfyl<wniln>
    {
        private cuqjh contentSerializer;

        public static OccurrenceSerializer Get(string elementName, string ns)
        {
            OccurrenceSerializer result = gbmhq.lqiaf<OccurrenceSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new OccurrenceSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public OccurrenceSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        /// <summary>
        /// Output order is fixed: start tag, body, end tag. Moving the body call outside the two
        /// checks would put it beside the wrapper instead of inside it.
        /// </summary>
        public override void kaxoy(XmlWriter writer, wniln value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes twpai values with the shared pattern.
    /// </summary>
    internal class DerivedOccurrenceSerializer : qpfyl<twpai>
    {
        private cuqjh contentSerializer;

        public static DerivedOccurrenceSerializer Get(string elementName, string ns)
        {
            DerivedOccurrenceSerializer result = gbmhq.lqiaf<DerivedOccurrenceSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new DerivedOccurrenceSerializer(elementName, ns);
                // Reached only when lqiaf returned null for the key.
                gbmhq.aofvc(result);
            }

            return result;
        }

        public DerivedOccurrenceSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, twpai value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes irblw values with the shared pattern.
    /// </summary>
    internal class EmailAddressDictionaryEntrySerializer : qpfyl<irblw>
    {
        private cuqjh contentSerializer;

        public static EmailAddressDictionaryEntrySerializer Get(string elementName, string ns)
        {
            EmailAddressDictionaryEntrySerializer result = gbmhq.lqiaf<EmailAddressDictionaryEntrySerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new EmailAddressDictionaryEntrySerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public EmailAddressDictionaryEntrySerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, irblw value)
        {
            if (erpvf != null)
            {
                // The wrapper's namespace is kyoff, read at write time, not the ns argument that
                // Get received.
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes akaky values with the shared pattern.
    /// </summary>
    internal class PhysicalAddressDictionaryEntrySerializer : qpfyl<akaky>
    {
        private cuqjh contentSerializer;

        public static PhysicalAddressDictionaryEntrySerializer Get(string elementName, string ns)
        {
            PhysicalAddressDictionaryEntrySerializer result = gbmhq.lqiaf<PhysicalAddressDictionaryEntrySerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new PhysicalAddressDictionaryEntrySerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public PhysicalAddressDictionaryEntrySerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, akaky value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            // The whole body is delegated; this class writes no attributes or children itself.
            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes pzihr values with the shared pattern.
    /// </summary>
    internal class PhoneNumberDictionaryEntrySerializer : qpfyl<pzihr>
    {
        private cuqjh contentSerializer;

        public static PhoneNumberDictionaryEntrySerializer Get(string elementName, string ns)
        {
            PhoneNumberDictionaryEntrySerializer result = gbmhq.lqiaf<PhoneNumberDictionaryEntrySerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new PhoneNumberDictionaryEntrySerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            // Either the cached instance or the one just registered; callers cannot tell which.
            return result;
        }

        public PhoneNumberDictionaryEntrySerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, pzihr value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes jttuh values with the shared pattern.
    /// </summary>
    internal class ImAddressDictionaryEntrySerializer : qpfyl<jttuh>
    {
        private cuqjh contentSerializer;

        public static ImAddressDictionaryEntrySerializer Get(string elementName, string ns)
        {
            ImAddressDictionaryEntrySerializer result = gbmhq.lqiaf<ImAddressDictionaryEntrySerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new ImAddressDictionaryEntrySerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public ImAddressDictionaryEntrySerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, jttuh value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                // Skipped together with the start tag when erpvf is null, which keeps the writer's
                // element depth unchanged across the call.
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes lproz values with the shared pattern.
    /// </summary>
    internal class ContactSourceSerializer : qpfyl<lproz>
    {
        private cuqjh contentSerializer;

        public static ContactSourceSerializer Get(string elementName, string ns)
        {
            ContactSourceSerializer result = gbmhq.lqiaf<ContactSourceSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new ContactSourceSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        /// <summary>
        /// Both arguments go unchanged to the base constructor, and ns also goes to the content
        /// serializer.
        /// </summary>
        public ContactSourceSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, lproz value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes bnirt values with the shared pattern.
    /// </summary>
    internal class ItemAttachmentSerializer : qpfyl<bnirt>
    {
        private cuqjh contentSerializer;

        public static ItemAttachmentSerializer Get(string elementName, string ns)
        {
            ItemAttachmentSerializer result = gbmhq.lqiaf<ItemAttachmentSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new ItemAttachmentSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public ItemAttachmentSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, bnirt value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            // An exception here propagates out of kaxoy with the wrapper still open, and the end
            // tag below is never written.
            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes pliqw values with the shared pattern.
    /// </summary>
    internal class ReferenceAttachmentSerializer : qpfyl<pliqw>
    {
        private cuqjh contentSerializer;

        public static ReferenceAttachmentSerializer Get(string elementName, string ns)
        {
            // The key string is rebuilt on every Get call from the two arguments.
            ReferenceAttachmentSerializer result = gbmhq.lqiaf<ReferenceAttachmentSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new ReferenceAttachmentSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public ReferenceAttachmentSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, pliqw value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes hkrqw values with the shared pattern.
    /// </summary>
    internal class TimeZoneDefinitionSerializer : qpfyl<hkrqw>
    {
        private cuqjh contentSerializer;

        public static TimeZoneDefinitionSerializer Get(string elementName, string ns)
        {
            TimeZoneDefinitionSerializer result = gbmhq.lqiaf<TimeZoneDefinitionSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new TimeZoneDefinitionSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public TimeZoneDefinitionSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, hkrqw value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            // Writes the hkrqw value's content between the wrapper tags, or directly when there is
            // no wrapper.
            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes corgk values with the shared pattern.
    /// </summary>
    internal class PeriodSerializer : qpfyl<corgk>
    {
        private cuqjh contentSerializer;

        public static PeriodSerializer Get(string elementName, string ns)
        {
            PeriodSerializer result = gbmhq.lqiaf<PeriodSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new PeriodSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public PeriodSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, corgk value)
        {
            if (erpvf != null)
            {
                // The local name, namespace and prefix all come from the instance, so every value
                // written by one instance gets the same wrapper element.
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes szfmb values with the shared pattern.
    /// </summary>
    internal class DistinguishedGroupSerializer : qpfyl<szfmb>
    {
        private cuqjh contentSerializer;

        public static DistinguishedGroupSerializer Get(string elementName, string ns)
        {
            DistinguishedGroupSerializer result = gbmhq.lqiaf<DistinguishedGroupSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new DistinguishedGroupSerializer(elementName, ns);
                // aofvc is called once per miss. Repeated Gets with the same key after a
                // successful registration do not call it again.
                gbmhq.aofvc(result);
            }

            return result;
        }

        public DistinguishedGroupSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, szfmb value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes oevul values with the shared pattern.
    /// </summary>
    internal class ExchangeGroupSerializer : qpfyl<oevul>
    {
        private cuqjh contentSerializer;

        public static ExchangeGroupSerializer Get(string elementName, string ns)
        {
            ExchangeGroupSerializer result = gbmhq.lqiaf<ExchangeGroupSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new ExchangeGroupSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public ExchangeGroupSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, oevul value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            // Sits between the two erpvf checks, so it is nested in the wrapper when there is one.
            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes wwqzp values with the shared pattern.
    /// </summary>
    internal class Iso8601CalendarSerializer : qpfyl<wwqzp>
    {
        private cuqjh contentSerializer;

        public static Iso8601CalendarSerializer Get(string elementName, string ns)
        {
            Iso8601CalendarSerializer result = gbmhq.lqiaf<Iso8601CalendarSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new Iso8601CalendarSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public Iso8601CalendarSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            // The content serializer is tied to the namespace this instance was built with.
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, wwqzp value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes an eaghv value: the wrapper and body as in the other classes, then optional Members
    /// and Owners lists, all inside that same wrapper.
    /// </summary>
    internal class MemberSerializer : qpfyl<eaghv>
    {
        private cuqjh contentSerializer;
        /// <summary>
        /// Holds the IdentityDetails serializer fetched for the most recent list entry. It is
        /// reassigned on every loop iteration, not in the constructor, and stays null until a value
        /// with members or owners is written.
        /// </summary>
        private zasju identityDetailsSerializer;

        public static MemberSerializer Get(string elementName, string ns)
        {
            MemberSerializer result = gbmhq.lqiaf<MemberSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new MemberSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public MemberSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            // Only contentSerializer is prepared here; identityDetailsSerializer is assigned
            // later, inside kaxoy.
            contentSerializer = cuqjh.odobp(null, ns);
        }

        /// <summary>
        /// Writes children in a fixed order inside the wrapper: body first, then Members, then
        /// Owners. Reordering these blocks changes the element order in the output.
        /// </summary>
        public override void kaxoy(XmlWriter writer, eaghv value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            contentSerializer.kaxoy(writer, value);

            // A null rggil skips the Members element entirely, but an empty collection still
            // writes an empty Members element. For example, two entries give one Members element
            // holding two IdentityDetails children.
            if (value.rggil != null)
            {
                // Uses the fixed prefix m and the messages namespace, not erpvf or kyoff, so this
                // list element keeps that namespace whatever the wrapper uses.
                writer.WriteStartElement("m", "Members", "http://schemas.microsoft.com/exchange/services/2006/messages");

                foreach (hmhhm member in value.rggil)
                {
                    // Fetched through zasju.qxpol on each iteration with the fixed name
                    // IdentityDetails and the types namespace. Each entry becomes its own
                    // IdentityDetails element.
                    identityDetailsSerializer = zasju.qxpol("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
                    identityDetailsSerializer.kaxoy(writer, member);
                }

                // Closes Members before Owners starts, so the two lists come out as siblings
                // rather than nested.
                writer.WriteEndElement();
            }

            // The same null-versus-empty rule as for Members, applied to sbbaf.
            if (value.sbbaf != null)
            {
                writer.WriteStartElement("m", "Owners", "http://schemas.microsoft.com/exchange/services/2006/messages");

                // Owners are hmhhm entries, the same type as members, and go through the same
                // IdentityDetails serializer.
                foreach (hmhhm owner in value.sbbaf)
                {
                    identityDetailsSerializer = zasju.qxpol("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
                    identityDetailsSerializer.kaxoy(writer, owner);
                }

                writer.WriteEndElement();
            }

            // Closes the wrapper only after both lists, so Members and Owners are its children.
            // When erpvf is null, they are written straight into the caller's open element.
            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }

    /// <summary>
    /// Writes fgpgu values with the shared pattern.
    /// </summary>
    internal class TimeZoneSerializer : qpfyl<fgpgu>
    {
        private cuqjh contentSerializer;

        public static TimeZoneSerializer Get(string elementName, string ns)
        {
            TimeZoneSerializer result = gbmhq.lqiaf<TimeZoneSerializer>(ns + "/" + elementName);
            if (result == null)
            {
                result = new TimeZoneSerializer(elementName, ns);
                gbmhq.aofvc(result);
            }

            return result;
        }

        public TimeZoneSerializer(string elementName, string ns)
            : base(elementName, ns)
        {
            contentSerializer = cuqjh.odobp(null, ns);
        }

        public override void kaxoy(XmlWriter writer, fgpgu value)
        {
            if (erpvf != null)
            {
                writer.WriteStartElement(rgenn.mmzlf(kyoff), erpvf, kyoff);
            }

            // The only output apart from the optional wrapper tags.
            contentSerializer.kaxoy(writer, value);

            if (erpvf != null)
            {
                writer.WriteEndElement();
            }
        }
    }
}
