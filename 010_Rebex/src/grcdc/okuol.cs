namespace grcdc;

using System;
using System.Collections.Generic;

/// <summary>
/// Layer that adds export hooks; the ExportProvider routes each ahdhg override back to this layer's
/// methods.
/// </summary>
internal abstract class okuol : yaabb
{
    private readonly okuol.ExportProvider exportProvider;

    /**
    @brief In case we are exposing child link for the first time we do not know its name so we expect layer will assign it for us.
    Name depends on used layer.
    **/
    protected abstract wqafs setInitialNameForNewLink(wqafs value, wqafs exportingParent);

    /**
    @brief In case we are exposing child file for the first time we do not know its name so we expect layer will assign it for us.
    Name depends on used layer.
    **/
    protected abstract vvjnr setInitialNameForNewFile(wqafs exportingParent, vvjnr value);

    /**
    @brief When updating object which was already updated once we need to recall attributes of its previous version and use them.
    **/
    protected abstract wqafs applyAttributesFromPreviousVersion(wqafs value);

    /**
    @brief When updating object which was already updated once we need to recall attributes of its previous version and use them.
    **/
    protected abstract vvjnr applyAttributesFromPreviousVersion(vvjnr value);

    /**
    @brief Sets name at which we want to expose a link in next layers.
    **/
    protected abstract wqafs setExportedName(wqafs parent, string value);

    /**
    @brief Sets name at which we want to expose a file in next layers.
    **/
    protected abstract vvjnr setExportedName(vvjnr parent, string name);

    protected abstract vvjnr createFileForExportWithSecutiryFromSource(vvjnr value, crhyx securityDesc);

    protected abstract wqafs createLinkFromLayerInUpdateState(wqafs value, jpzxs sections);

    /**
    @brief Creates file with exported security descriptor, in this case creates file in initial state - without standard information and content.
    **/
    protected abstract vvjnr createFileLinkFromLayerInUpdateState(vvjnr value, jpzxs sections);

    protected abstract wqafs setEAbuffer(wqafs value, mcied eaBuffer);

    protected abstract vvjnr setEAbuffer(vvjnr value, mcied eaBuffer);

    protected okuol(qpuig options) : base(options)
    {
        // The export provider receives this before derived constructors run, so it must not call
        // back during construction.
        exportProvider = new ExportProvider(this, options);
    }

    /// <summary>
    /// Passes null options to the main constructor.
    /// </summary>
    protected okuol() : this(null)
    {
    }

    protected virtual gtlxb applyAttributesFromPreviousVersion(gtlxb value)
    {
        if (!value.emppi)
        {
            return applyAttributesFromPreviousVersion((wqafs) value);
        }

        return applyAttributesFromPreviousVersion((vvjnr) value);
    }

    protected virtual gtlxb setExportedName(gtlxb parent, string name)
    {
        if (!parent.emppi)
        {
            return setExportedName((wqafs) parent, name);
        }

        return setExportedName((vvjnr) parent, name);
    }

    protected virtual gtlxb createObjectForExportWithSecutiryFromSource(gtlxb value, crhyx securityDesc)
    {
        if (!value.emppi)
        {
            return exportLayerUpdateState((wqafs) value, securityDesc);
        }

        return createFileForExportWithSecutiryFromSource((vvjnr) value, securityDesc);
    }

    /// <summary>
    /// Links pass through unchanged by default; the security descriptor is ignored.
    /// </summary>
    protected virtual gtlxb exportLayerUpdateState(wqafs value, crhyx securityDesc)
    {
        return value;
    }

    protected virtual gtlxb createObjectForExportWithState(gtlxb value, jpzxs sections)
    {
        if (!value.emppi)
        {
            return createLinkFromLayerInUpdateState((wqafs) value, sections);
        }

        return createFileLinkFromLayerInUpdateState((vvjnr) value, sections);
    }

    protected virtual gtlxb createObjectFromLayerInUpdateState(gtlxb value, mcied c)
    {
        if (!value.emppi)
        {
            return setEAbuffer((wqafs) value, c);
        }

        return setEAbuffer((vvjnr) value, c);
    }

    internal override pzunc hxupd()
    {
        return exportProvider.hxupd();
    }

    /// <summary>
    /// Pure forwarder: each override calls the matching parentLayer method with the same arguments.
    /// </summary>
    private class ExportProvider : ahdhg
    {
        private readonly okuol parentLayer;

        public ExportProvider(okuol parentLayer, qpuig options) : base(options)
        {
            // A null parent layer throws here rather than on first use.
            this.parentLayer = parentLayer ?? throw new ArgumentNullException(nameof(parentLayer));
        }

        protected override mcied ostro(gtlxb value) => parentLayer.ostro(value);

        protected override gtlxb epahk(string name, wqafs parent) => parentLayer.epahk(name, parent);

        protected override IEnumerable<gtlxb> rqrgv(wqafs parent, zxeln flags) => parentLayer.rqrgv(parent, flags);

        protected override bool rhheu(macns name, zxeln flags) => parentLayer.rhheu(name, flags);

        protected override long arvpo(gtlxb value) => parentLayer.arvpo(value);

        protected override crhyx yzlla(gtlxb value, itrlf sections) => parentLayer.yzlla(value, sections);

        protected override wqafs nxcyd(wqafs value, wqafs exportingParent) => parentLayer.setInitialNameForNewLink(value, exportingParent);

        protected override vvjnr ctvsh(wqafs exportingParent, vvjnr value) => parentLayer.setInitialNameForNewFile(exportingParent, value);

        protected override gtlxb dmsrc(gtlxb value) => parentLayer.applyAttributesFromPreviousVersion(value);

        protected override gtlxb jwyyj(gtlxb value, string name) => parentLayer.setExportedName(value, name);

        protected override gtlxb fvzuf(gtlxb value, crhyx securityDesc) => parentLayer.createObjectForExportWithSecutiryFromSource(value, securityDesc);

        protected override gtlxb lbsyn(gtlxb value, jpzxs sections) => parentLayer.createObjectForExportWithState(value, sections);

        protected override gtlxb yborg(gtlxb value, mcied c) => parentLayer.createObjectFromLayerInUpdateState(value, c);
    }
}
