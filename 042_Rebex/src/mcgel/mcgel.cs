/*
 * Writes response objects as XML through a family of cached serializers, each derived from
 * zhmsu<T> and each obtained from a static factory. The factory first looks for an instance under
 * the key namespaceUri + "/" + elementName in bjlke, and only when that lookup returns null does
 * it construct one and pass it to bjlke.tddxv. fsayc is the common core: it can wrap its output in
 * an element built from the inherited npafw and vnkjh, and it writes the nyqti member through a
 * zbtfk serializer for the ResponseMessages element. Every other class here holds a fsayc obtained
 * with a null element name in the same namespace; its siwfv opens its own optional wrapper, hands
 * the whole value to that fsayc and closes the wrapper. ohtal also writes Members and Owners lists
 * after the common part, item by item through qipdz. Control flows from an outer siwfv into
 * fsayc.siwfv and from there to zbtfk, with the XmlWriter handed down at each step.
 */
using System.Xml;
using System.Diagnostics.CodeAnalysis;
using System.Security.Permissions;

namespace mcgel {
/// <summary>
/// Core writer behind the other classes in this file: it owns the optional wrapper element and the
/// ResponseMessages child, and every other class funnels its value into an instance of it.
/// </summary>
internal class fsayc : zhmsu<eavdf> {
    /// <summary>
    /// Holds the zbtfk writer for the ResponseMessages child. Each siwfv call that finds a non-null
    /// nyqti reassigns it from zbtfk.rewnj before using it, so its previous value is never read.
    /// </summary>
    zbtfk responseMessagesSerializer;

    /// <summary>
    /// Returns a cached fsayc for this element and namespace, creating one on first request. The
    /// result is never null, because it is either the lookup hit or the instance just built.
    /// </summary>
    public static fsayc sgutq(string elementName, string namespaceUri) {
        // The cache key joins the namespace and the element name with a slash, so namespace
        // "urn:ex" and element "Resp" give "urn:ex/Resp". A null element name, as the other
        // classes pass, gives "urn:ex/".
        fsayc serializer = bjlke.kfyzj<fsayc>(namespaceUri + "/" + elementName);
        // A null lookup means nothing is stored under this key yet. Only in that case is a new
        // instance constructed and handed to bjlke.tddxv; a hit is returned as found.
        if (serializer == null) {
            serializer = new fsayc(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// Passes both names unchanged to the zhmsu base and sets no other state, so
    /// responseMessagesSerializer keeps its default null until siwfv assigns it.
    /// </summary>
    public fsayc(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
    }
    /// <summary>
    /// Writes value at the writer's current position. value must not be null, because its nyqti
    /// member is read without a check; nyqti is the only member of value this method reads.
    /// </summary>
    public override void siwfv(XmlWriter writer, eavdf value)
    {
        // With a null npafw no wrapper is written, and the content goes straight into whatever
        // element the caller has open. The same test guards the matching WriteEndElement, so start
        // and end stay paired.
        if (npafw != null) {
            // XmlWriter.WriteStartElement takes prefix, local name and namespace in that order.
            // The prefix here comes from zdyur.hgvvf applied to vnkjh, npafw is the local name and
            // vnkjh is the namespace.
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // A null nyqti writes nothing for it. The result is either an empty wrapper or no output
        // at all, when npafw is also null.
        if (value.nyqti != null) {
            // The ResponseMessages writer is requested in the messages namespace on every call
            // rather than once in the constructor, so each write goes through the zbtfk factory.
            responseMessagesSerializer = zbtfk.rewnj("ResponseMessages", "http://schemas.microsoft.com/exchange/services/2006/messages");
            responseMessagesSerializer.siwfv(writer, value.nyqti);
        }
        // Closes the wrapper opened above. It must run after the child is written so that
        // ResponseMessages ends up nested inside the wrapper.
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes jqwna values by putting its own optional wrapper around the output of the shared fsayc;
/// it adds no content of its own.
/// </summary>
internal class hgvlq : zhmsu<jqwna> {
    /// <summary>
    /// Inner writer obtained once in the constructor and reused by every siwfv call on this
    /// instance.
    /// </summary>
    fsayc responseSerializer;

    /// <summary>
    /// Uses the same check-then-create caching as fsayc.sgutq, keyed by namespaceUri, a slash and
    /// elementName, but yields hgvlq instances.
    /// </summary>
    public static hgvlq iwyyx(string elementName, string namespaceUri) {
        hgvlq serializer = bjlke.kfyzj<hgvlq>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new hgvlq(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public hgvlq(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        // The inner fsayc is requested with a null element name in the same namespace, so its key
        // ends in the slash. Every class in this file constructed with the same namespace asks
        // fsayc.sgutq for that same key.
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    /// <summary>
    /// The output is this class's wrapper, when npafw is set, containing exactly what fsayc writes
    /// for the same value.
    /// </summary>
    public override void siwfv(XmlWriter writer, jqwna value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // Passing a jqwna where fsayc expects eavdf requires an implicit conversion between them.
        // Whatever fsayc writes, such as the nyqti child, comes from that eavdf view of the value.
        responseSerializer.siwfv(writer, value);
        // Ends the wrapper only if it was started, which keeps the writer's element stack
        // balanced.
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Serializer for dbgzj values, built on the same pattern as hgvlq: an optional wrapper, then the
/// shared fsayc content.
/// </summary>
internal class xmrdk : zhmsu<dbgzj> {
    fsayc responseSerializer;

    /// <summary>
    /// Looks up an xmrdk under namespaceUri + "/" + elementName, and constructs and registers one
    /// only on a miss.
    /// </summary>
    public static xmrdk bugqm(string elementName, string namespaceUri) {
        xmrdk serializer = bjlke.kfyzj<xmrdk>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new xmrdk(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public xmrdk(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        // Fetching the fsayc here lets every later siwfv call reuse it instead of going through
        // the cache again.
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, dbgzj value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // The dbgzj value is handed whole to fsayc, which also decides whether a ResponseMessages
        // child appears.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes qjedl values; apart from the value type and the factory name it behaves like xmrdk.
/// </summary>
internal class vohdc : zhmsu<qjedl> {
    fsayc responseSerializer;

    public static vohdc pilub(string elementName, string namespaceUri) {
        vohdc serializer = bjlke.kfyzj<vohdc>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new vohdc(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// Builds the base from the given names and binds the fsayc for the same namespace, with no
    /// element name of its own.
    /// </summary>
    public vohdc(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, qjedl value)
    {
        // When npafw is null, this class contributes nothing beyond what fsayc writes.
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // This call compiles only because qjedl converts implicitly to eavdf.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writer for azokt values. Its output is the optional npafw wrapper around the shared response
/// content and nothing else.
/// </summary>
internal class wytjs : zhmsu<azokt> {
    fsayc responseSerializer;

    public static wytjs bkqna(string elementName, string namespaceUri) {
        wytjs serializer = bjlke.kfyzj<wytjs>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            // Constructed only when bjlke has nothing under the joined key; otherwise the existing
            // wytjs is returned as found.
            serializer = new wytjs(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public wytjs(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, azokt value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes yuiov values through the shared fsayc, adding only its own wrapper element when npafw is
/// not null.
/// </summary>
internal class zfjwe : zhmsu<yuiov> {
    fsayc responseSerializer;

    public static zfjwe eazpk(string elementName, string namespaceUri) {
        zfjwe serializer = bjlke.kfyzj<zfjwe>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new zfjwe(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public zfjwe(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, yuiov value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // Anything written after this call and before the WriteEndElement below would land inside
        // the wrapper, after the response content.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Serializer for ddsan values, following the wrapper-plus-fsayc pattern used throughout this file.
/// </summary>
internal class ohqlh : zhmsu<ddsan> {
    fsayc responseSerializer;

    /// <summary>
    /// Example: kvjku("Resp", "urn:ex") looks under "urn:ex/Resp" and builds a new ohqlh only when
    /// that lookup yields null.
    /// </summary>
    public static ohqlh kvjku(string elementName, string namespaceUri) {
        ohqlh serializer = bjlke.kfyzj<ohqlh>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new ohqlh(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public ohqlh(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, ddsan value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes ecfkt values; its output differs from fsayc's only by the optional wrapper element.
/// </summary>
internal class ivakt : zhmsu<ecfkt> {
    fsayc responseSerializer;

    public static ivakt phdee(string elementName, string namespaceUri) {
        ivakt serializer = bjlke.kfyzj<ivakt>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new ivakt(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// Both names go to the base first. The fsayc is then obtained for the same namespace, never
    /// for elementName.
    /// </summary>
    public ivakt(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, ecfkt value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Handles fsqjw values with the same delegation to fsayc as the surrounding classes.
/// </summary>
internal class jpgsr : zhmsu<fsqjw> {
    fsayc responseSerializer;

    public static jpgsr gjamr(string elementName, string namespaceUri) {
        jpgsr serializer = bjlke.kfyzj<jpgsr>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new jpgsr(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public jpgsr(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, fsqjw value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // A null fsqjw reaches fsayc, which throws when it reads nyqti. By then the wrapper start
        // tag may already have been written, so callers must pass a value.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes myktx values as an optional wrapper enclosing the shared response content.
/// </summary>
internal class jrpes : zhmsu<myktx> {
    fsayc responseSerializer;

    public static jrpes cyvnf(string elementName, string namespaceUri) {
        jrpes serializer = bjlke.kfyzj<jrpes>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new jrpes(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// Because the inner fsayc is looked up here, constructing a jrpes can itself create and
    /// register a fsayc the first time that key is requested.
    /// </summary>
    public jrpes(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, myktx value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Serializer for dksgz values; the only state it keeps is the inner fsayc reference.
/// </summary>
internal class zvltc : zhmsu<dksgz> {
    fsayc responseSerializer;

    public static zvltc gvpby(string elementName, string namespaceUri) {
        zvltc serializer = bjlke.kfyzj<zvltc>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new zvltc(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public zvltc(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, dksgz value)
    {
        // The wrapper prefix is not fixed here; it is derived from vnkjh through zdyur.hgvvf.
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes lbzwv values through fsayc inside its optional wrapper.
/// </summary>
internal class bdxww : zhmsu<lbzwv> {
    fsayc responseSerializer;

    public static bdxww qxzkl(string elementName, string namespaceUri) {
        bdxww serializer = bjlke.kfyzj<bdxww>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new bdxww(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public bdxww(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, lbzwv value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // The order is start tag, fsayc content, end tag. Moving this call outside that pair would
        // place the response content beside the wrapper instead of inside it.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Handles fglpq values with the same factory caching and delegation as its neighbours.
/// </summary>
internal class cejus : zhmsu<fglpq> {
    fsayc responseSerializer;

    public static cejus xwysi(string elementName, string namespaceUri) {
        // A hit under the joined key is returned directly; the constructor below runs only on a
        // miss.
        cejus serializer = bjlke.kfyzj<cejus>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new cejus(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public cejus(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, fglpq value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes giyqv values as the shared response content, wrapped when npafw is set.
/// </summary>
internal class nzchr : zhmsu<giyqv> {
    fsayc responseSerializer;

    public static nzchr mrfrb(string elementName, string namespaceUri) {
        nzchr serializer = bjlke.kfyzj<nzchr>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new nzchr(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// The fsayc requested here does not depend on elementName. Two nzchr instances with different
    /// element names but the same namespace therefore ask for the same fsayc key.
    /// </summary>
    public nzchr(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, giyqv value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Serializer for ozmnt values, following the common wrapper-and-delegate shape.
/// </summary>
internal class ukqzk : zhmsu<ozmnt> {
    fsayc responseSerializer;

    public static ukqzk xhbie(string elementName, string namespaceUri) {
        ukqzk serializer = bjlke.kfyzj<ukqzk>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new ukqzk(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public ukqzk(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, ozmnt value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // ozmnt is written through its eavdf view. Members of ozmnt that fsayc does not read,
        // which is every member except nyqti, are not written.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes dbibn values; like the others, it adds only the optional outer element.
/// </summary>
internal class hycoo : zhmsu<dbibn> {
    fsayc responseSerializer;

    public static hycoo nqtal(string elementName, string namespaceUri) {
        hycoo serializer = bjlke.kfyzj<hycoo>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new hycoo(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// The base names are set first, then the inner fsayc, so the field is assigned before any
    /// siwfv call can run.
    /// </summary>
    public hycoo(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, dbibn value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Handles dyrgp values by delegating to the shared fsayc.
/// </summary>
internal class gckql : zhmsu<dyrgp> {
    fsayc responseSerializer;

    public static gckql ybmkr(string elementName, string namespaceUri) {
        gckql serializer = bjlke.kfyzj<gckql>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new gckql(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public gckql(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, dyrgp value)
    {
        // The same npafw test brackets the content twice. Both checks read the same inherited
        // value, so the start and end calls stay matched.
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes wgcsd values inside its optional wrapper through fsayc.
/// </summary>
internal class mqzrg : zhmsu<wgcsd> {
    fsayc responseSerializer;

    /// <summary>
    /// Returns the cached mqzrg for the joined key, creating one on a miss. A null namespaceUri
    /// still produces a key, one that starts with the slash.
    /// </summary>
    public static mqzrg cveqa(string elementName, string namespaceUri) {
        mqzrg serializer = bjlke.kfyzj<mqzrg>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new mqzrg(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public mqzrg(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, wgcsd value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Serializer for oeoul values, with no members beyond the inner fsayc reference.
/// </summary>
internal class aculn : zhmsu<oeoul> {
    fsayc responseSerializer;

    public static aculn egxwr(string elementName, string namespaceUri) {
        aculn serializer = bjlke.kfyzj<aculn>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new aculn(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public aculn(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, oeoul value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // From the oeoul value, only nyqti, read by fsayc, reaches the output.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes nkgls values through the common fsayc path.
/// </summary>
internal class sivup : zhmsu<nkgls> {
    fsayc responseSerializer;

    public static sivup sljxe(string elementName, string namespaceUri) {
        sivup serializer = bjlke.kfyzj<sivup>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new sivup(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// The outer sivup is cached under elementName, but the inner fsayc is cached under a null
    /// element name.
    /// </summary>
    public sivup(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, nkgls value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Handles nyaun values with the wrapper-plus-fsayc pattern.
/// </summary>
internal class mokgn : zhmsu<nyaun> {
    fsayc responseSerializer;

    public static mokgn ilqku(string elementName, string namespaceUri) {
        mokgn serializer = bjlke.kfyzj<mokgn>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new mokgn(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public mokgn(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, nyaun value)
    {
        // Skipping the wrapper when npafw is null lets this writer put its content directly into
        // an element the caller has already opened.
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes edvku values; the output is the optional wrapper around whatever fsayc writes.
/// </summary>
internal class ktmxq : zhmsu<edvku> {
    fsayc responseSerializer;

    /// <summary>
    /// bjlke.tddxv is called only for a freshly built ktmxq, never for one found by the lookup.
    /// </summary>
    public static ktmxq iaxxa(string elementName, string namespaceUri) {
        ktmxq serializer = bjlke.kfyzj<ktmxq>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new ktmxq(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public ktmxq(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, edvku value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Serializer for qezvc values, identical in shape to the classes around it.
/// </summary>
internal class uozwz : zhmsu<qezvc> {
    fsayc responseSerializer;

    public static uozwz hinbq(string elementName, string namespaceUri) {
        uozwz serializer = bjlke.kfyzj<uozwz>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new uozwz(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public uozwz(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, qezvc value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // The XmlWriter is passed down unchanged, so fsayc writes wherever this method left it,
        // inside the wrapper if one was opened.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes pmdex values through the shared fsayc.
/// </summary>
internal class ulxow : zhmsu<pmdex> {
    fsayc responseSerializer;

    public static ulxow clbph(string elementName, string namespaceUri) {
        ulxow serializer = bjlke.kfyzj<ulxow>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new ulxow(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// Building a ulxow costs one base construction and one fsayc lookup, plus one fsayc
    /// construction when that lookup misses.
    /// </summary>
    public ulxow(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, pmdex value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Handles enfhb values, wrapping the fsayc output when npafw is set.
/// </summary>
internal class lmcwr : zhmsu<enfhb> {
    fsayc responseSerializer;

    public static lmcwr nadve(string elementName, string namespaceUri) {
        lmcwr serializer = bjlke.kfyzj<lmcwr>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new lmcwr(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public lmcwr(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, enfhb value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // enfhb converts implicitly to eavdf here; fsayc then writes its ResponseMessages child
        // only if nyqti is not null.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes jovgo values through fsayc, with an optional outer element.
/// </summary>
internal class qxmyk : zhmsu<jovgo> {
    fsayc responseSerializer;

    /// <summary>
    /// Returns the qxmyk found under the joined key, and constructs and registers one only when
    /// none is found.
    /// </summary>
    public static qxmyk yxvuk(string elementName, string namespaceUri) {
        qxmyk serializer = bjlke.kfyzj<qxmyk>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new qxmyk(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public qxmyk(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, jovgo value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Serializer for oxffl values; the only work it does itself is opening and closing its wrapper.
/// </summary>
internal class bpfjb : zhmsu<oxffl> {
    fsayc responseSerializer;

    public static bpfjb okvrl(string elementName, string namespaceUri) {
        bpfjb serializer = bjlke.kfyzj<bpfjb>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new bpfjb(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public bpfjb(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, oxffl value)
    {
        // The wrapper's namespace is vnkjh and its local name is npafw, both inherited from zhmsu.
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes yderj values by delegating to fsayc.
/// </summary>
internal class klvrs : zhmsu<yderj> {
    fsayc responseSerializer;

    public static klvrs alzyv(string elementName, string namespaceUri) {
        klvrs serializer = bjlke.kfyzj<klvrs>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new klvrs(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// Whenever the cache returns an existing entry, the fsayc obtained here is the same instance
    /// that fsayc.sgutq handed out for that key before.
    /// </summary>
    public klvrs(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, yderj value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Handles xrayz values in the common way: an optional wrapper around the shared response content.
/// </summary>
internal class emxco : zhmsu<xrayz> {
    fsayc responseSerializer;

    public static emxco sghwx(string elementName, string namespaceUri) {
        emxco serializer = bjlke.kfyzj<emxco>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new emxco(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public emxco(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, xrayz value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // Nothing from xrayz is written here directly; the whole body comes from this fsayc call.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes lihrv values inside an optional wrapper through fsayc.
/// </summary>
internal class mlbmn : zhmsu<lihrv> {
    fsayc responseSerializer;

    public static mlbmn jokcd(string elementName, string namespaceUri) {
        mlbmn serializer = bjlke.kfyzj<mlbmn>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new mlbmn(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// namespaceUri is given both to the base and to the inner fsayc, so the wrapper and the
    /// response content are built from the same namespace argument.
    /// </summary>
    public mlbmn(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, lihrv value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Serializer for ilkcv values, built like the others in this file.
/// </summary>
internal class xahjh : zhmsu<ilkcv> {
    fsayc responseSerializer;

    /// <summary>
    /// Returns an existing xahjh for the key when there is one. Otherwise it builds one, which also
    /// runs the fsayc lookup in the constructor, and registers it.
    /// </summary>
    public static xahjh mbnfl(string elementName, string namespaceUri) {
        xahjh serializer = bjlke.kfyzj<xahjh>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new xahjh(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public xahjh(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, ilkcv value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes hjquw values using the shared fsayc.
/// </summary>
internal class oqxcl : zhmsu<hjquw> {
    fsayc responseSerializer;

    public static oqxcl vmubn(string elementName, string namespaceUri) {
        oqxcl serializer = bjlke.kfyzj<oqxcl>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new oqxcl(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public oqxcl(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, hjquw value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // With npafw null and nyqti null, this call writes nothing, so an hjquw can produce no
        // output at all.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Handles tflgv values with the wrapper-and-delegate pattern.
/// </summary>
internal class fjlfp : zhmsu<tflgv> {
    fsayc responseSerializer;

    public static fjlfp ebecy(string elementName, string namespaceUri) {
        fjlfp serializer = bjlke.kfyzj<fjlfp>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new fjlfp(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    /// <summary>
    /// No other fields need setting; besides the inherited names, the single fsayc reference is all
    /// that siwfv uses.
    /// </summary>
    public fjlfp(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, tflgv value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes tecaj values, wrapping fsayc's output when npafw is set.
/// </summary>
internal class qarpe : zhmsu<tecaj> {
    fsayc responseSerializer;

    public static qarpe arksk(string elementName, string namespaceUri) {
        qarpe serializer = bjlke.kfyzj<qarpe>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new qarpe(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public qarpe(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, tecaj value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // The tecaj value is passed through its eavdf view, so only its nyqti is consulted.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Serializer for hijiv values, delegating to fsayc.
/// </summary>
internal class ujceu : zhmsu<hijiv> {
    fsayc responseSerializer;

    /// <summary>
    /// Example: wwszu("X", "urn:ex") checks "urn:ex/X" and creates a ujceu only when that check
    /// misses.
    /// </summary>
    public static ujceu wwszu(string elementName, string namespaceUri) {
        ujceu serializer = bjlke.kfyzj<ujceu>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new ujceu(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public ujceu(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, hijiv value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes cejac values through fsayc, with an optional wrapper.
/// </summary>
internal class cljpj : zhmsu<cejac> {
    fsayc responseSerializer;

    public static cljpj mqsoc(string elementName, string namespaceUri) {
        cljpj serializer = bjlke.kfyzj<cljpj>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new cljpj(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public cljpj(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, cejac value)
    {
        if (npafw != null) {
            // The wrapper prefix is computed on every call from vnkjh by zdyur.hgvvf rather than
            // stored.
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Handles veoai values; its shape matches the preceding classes.
/// </summary>
internal class vbbde : zhmsu<veoai> {
    fsayc responseSerializer;

    public static vbbde fcuew(string elementName, string namespaceUri) {
        vbbde serializer = bjlke.kfyzj<vbbde>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new vbbde(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public vbbde(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, veoai value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // The content inside the wrapper is exactly what fsayc writes: the ResponseMessages child,
        // when present.
        responseSerializer.siwfv(writer, value);
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}

namespace mcgel {
/// <summary>
/// Writes evrwv values: the shared response content from fsayc, followed by optional Members and
/// Owners lists, all inside one optional wrapper.
/// </summary>
internal class ohtal : zhmsu<evrwv> {
    fsayc responseSerializer;
    /// <summary>
    /// Writer for each list item. It is not set in the constructor; the loops fetch it and reassign
    /// it for every item.
    /// </summary>
    qipdz identityDetailsSerializer;

    public static ohtal bzqpc(string elementName, string namespaceUri) {
        ohtal serializer = bjlke.kfyzj<ohtal>(namespaceUri + "/" + elementName);
        if (serializer == null) {
            serializer = new ohtal(elementName, namespaceUri);
            bjlke.tddxv(serializer);
        }
        return serializer;
    }

    public ohtal(string elementName, string namespaceUri) : base(elementName, namespaceUri) {
        // Only the fsayc is bound here; identityDetailsSerializer stays null until a list is
        // written.
        responseSerializer = fsayc.sgutq(null, namespaceUri);
    }
    public override void siwfv(XmlWriter writer, evrwv value)
    {
        if (npafw != null) {
            writer.WriteStartElement(zdyur.hgvvf(vnkjh), npafw, vnkjh);
        }
        // The response content goes first, so ResponseMessages precedes Members and Owners in the
        // output.
        responseSerializer.siwfv(writer, value);
        // A null tromu omits the Members element entirely, while an empty one still writes an
        // empty Members element.
        if (value.tromu != null) {
            // This list element uses the fixed prefix "m" in the messages namespace, unlike the
            // wrapper, whose prefix comes from zdyur.hgvvf.
            writer.WriteStartElement("m", "Members", "http://schemas.microsoft.com/exchange/services/2006/messages");
            // The foreach types each item as sjtqs, casting if tromu's element type differs, and
            // writes the items in enumeration order.
            foreach (sjtqs member in value.tromu) {
                // The IdentityDetails writer is requested in the types namespace, not in the
                // messages namespace of the enclosing Members element.
                identityDetailsSerializer = qipdz.sqjqf("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
                identityDetailsSerializer.siwfv(writer, member);
            }
            writer.WriteEndElement();
        }
        // Owners follows Members and behaves the same way: null skips it, and empty writes an
        // empty element.
        if (value.nsrcq != null) {
            writer.WriteStartElement("m", "Owners", "http://schemas.microsoft.com/exchange/services/2006/messages");
            foreach (sjtqs owner in value.nsrcq) {
                identityDetailsSerializer = qipdz.sqjqf("IdentityDetails", "http://schemas.microsoft.com/exchange/services/2006/types");
                identityDetailsSerializer.siwfv(writer, owner);
            }
            // Closes Owners before the wrapper, so the nesting is wrapper, then list, then items.
            writer.WriteEndElement();
        }
        // Closes the wrapper, after both lists, only if it was opened.
        if (npafw != null) {
            writer.WriteEndElement();
        }
    }
}
}
