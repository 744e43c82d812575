/*
 * Turns the events of the provider passed to the constructor into public .NET events. Each event's
 * add and remove accessors store the handler in eventHandlers under a sredm key. They also hand
 * over an Attach or Detach method, which hooks or unhooks a private On handler on the matching
 * provider event. When the provider raises an event, the On handler checks an optional item
 * filter, builds the public argument object from the provider's payload, fetches the handler
 * stored under the same key and calls it. Value events then copy a replaced payload back into the
 * provider's wrapper. Cancelable events call the wrapper's mgogn when their argument asks for it.
 */
namespace grcdc
{ 
/// <summary>
/// Holds one handler store and one provider for its whole lifetime. The key used in each accessor
/// must match the key that the corresponding On handler raises with; otherwise handlers are stored
/// but never called.
/// </summary>
sealed public class twscx : System.IDisposable
{
/// <summary>
/// A provider is required up front because every Attach and Detach method reaches it through
/// GetProvider. Checking here means a null provider fails at construction rather than at the first
/// subscription.
/// </summary>
internal twscx(pzunc exquv)
{
if (exquv == null)
{
throw new System.ArgumentNullException(k.z(6118));
}
this.provider = exquv;
}

/// <summary>
/// Gives internal callers the same provider instance held in the readonly field.
/// </summary>
internal pzunc qyidz
{
get { return provider; }
}

/// <summary>
/// Reads the provider's nnzhq on every access; nothing is cached here.
/// </summary>
public ygvpl sisfl
{
get { return provider.nnzhq; }
}

 
/// <summary>
/// Every event follows this pattern. mswsy stores the handler under the key and receives the attach
/// method; pihin removes the handler and receives the detach method. Whether and when those methods
/// run is up to the store. Here the attach method subscribes OnFolderWatcherNotify to the
/// provider's jnbxt.
/// </summary>
public event System.EventHandler<olybl> dlffb
{
add { eventHandlers.mswsy(sredm.wgoqy, value, AttachFolderWatcherNotify); }
remove { eventHandlers.pihin(sredm.wgoqy, value, DetachFolderWatcherNotify); }
}

 
/// <summary>
/// qanek and lwiiz share the knwdb argument type but use separate keys (fcecd, okdie) and separate
/// provider events (pzvre, uxbdv). A handler on one therefore never sees the other's notifications.
/// </summary>
public event System.EventHandler<knwdb> qanek
{
add { eventHandlers.mswsy(sredm.fcecd, value, AttachHydrationNotify); }
remove { eventHandlers.pihin(sredm.fcecd, value, DetachHydrationNotify); }
}

 
public event System.EventHandler<knwdb> lwiiz
{
add { eventHandlers.mswsy(sredm.okdie, value, AttachDehydrationNotify); }
remove { eventHandlers.pihin(sredm.okdie, value, DetachDehydrationNotify); }
}

 
/// <summary>
/// Cancelable and unfiltered: every provider raise reaches these handlers, and a cancel request is
/// passed back through mgogn.
/// </summary>
public event System.EventHandler<oxhop> poihp
{
add { eventHandlers.mswsy(sredm.erxvy, value, AttachItemChanged); }
remove { eventHandlers.pihin(sredm.erxvy, value, DetachItemChanged); }
}

 
/// <summary>
/// wcllc and mzirj share rivmh and the (figwy, xtecu) payload. Neither is filtered, and a replaced
/// payload is written back to the provider.
/// </summary>
public event System.EventHandler<rivmh> wcllc
{
add { eventHandlers.mswsy(sredm.yzywa, value, AttachItemCreating); }
remove { eventHandlers.pihin(sredm.yzywa, value, DetachItemCreating); }
}

 
public event System.EventHandler<rivmh> mzirj
{
add { eventHandlers.mswsy(sredm.pxgee, value, AttachItemCreated); }
remove { eventHandlers.pihin(sredm.pxgee, value, DetachItemCreated); }
}

 
/// <summary>
/// Opening is filtered with CreateItemFilter, so an item whose kccut is true never reaches these
/// handlers.
/// </summary>
public event System.EventHandler<buhix> yghvz
{
add { eventHandlers.mswsy(sredm.edasl, value, AttachItemOpening); }
remove { eventHandlers.pihin(sredm.edasl, value, DetachItemOpening); }
}

 
/// <summary>
/// Closing and closed are value events that use the same single-item filter as opening.
/// </summary>
public event System.EventHandler<ysdkx> dfdvf
{
add { eventHandlers.mswsy(sredm.hiamq, value, AttachItemClosing); }
remove { eventHandlers.pihin(sredm.hiamq, value, DetachItemClosing); }
}

 
public event System.EventHandler<ysdkx> rcnwm
{
add { eventHandlers.mswsy(sredm.bfvdq, value, AttachItemClosed); }
remove { eventHandlers.pihin(sredm.bfvdq, value, DetachItemClosed); }
}

 
/// <summary>
/// Unlike the opening event, this cancelable single-item event uses CreateItemsFilter. Some flagged
/// items can therefore still pass.
/// </summary>
public event System.EventHandler<buhix> ngwop
{
add { eventHandlers.mswsy(sredm.klbsd, value, AttachStartingToDehydrate); }
remove { eventHandlers.pihin(sredm.klbsd, value, DetachStartingToDehydrate); }
}

 
/// <summary>
/// Only the item in Item1 is filtered; the bool in the payload is passed to handlers unchanged.
/// </summary>
public event System.EventHandler<xwvdl> jnuhs
{
add { eventHandlers.mswsy(sredm.mvepb, value, AttachDehydratingContent); }
remove { eventHandlers.pihin(sredm.mvepb, value, DetachDehydratingContent); }
}

 
public event System.EventHandler<xwvdl> qbryi
{
add { eventHandlers.mswsy(sredm.dfsja, value, AttachDehydratedContent); }
remove { eventHandlers.pihin(sredm.dfsja, value, DetachDehydratedContent); }
}

 
/// <summary>
/// These three events are internal. They are raised without any filter, so handlers see every
/// provider notification.
/// </summary>
internal event System.EventHandler<buhix> khrgb
{
add { eventHandlers.mswsy(sredm.ehrws, value, AttachStartingToHydrate); }
remove { eventHandlers.pihin(sredm.ehrws, value, DetachStartingToHydrate); }
}

internal event System.EventHandler<cmdhs> iwdwc
{
add { eventHandlers.mswsy(sredm.lwmoy, value, AttachBeforeRead); }
remove { eventHandlers.pihin(sredm.lwmoy, value, DetachBeforeRead); }
}

internal event System.EventHandler<cmdhs> lhnpf
{
add { eventHandlers.mswsy(sredm.zyuah, value, AttachBeforeWrite); }
remove { eventHandlers.pihin(sredm.zyuah, value, DetachBeforeWrite); }
}

 
/// <summary>
/// Cancelable and unfiltered; the payload pairs a string with an item.
/// </summary>
public event System.EventHandler<mzmgg> vbysc
{
add { eventHandlers.mswsy(sredm.whfnu, value, AttachGetCustomProperty); }
remove { eventHandlers.pihin(sredm.whfnu, value, DetachGetCustomProperty); }
}

 
public event System.EventHandler<svjzk> awzld
{
add { eventHandlers.mswsy(sredm.hsdvt, value, AttachSetCustomProperty); }
remove { eventHandlers.pihin(sredm.hsdvt, value, DetachSetCustomProperty); }
}

 
/// <summary>
/// The two items in the payload are passed through without an eligibility check.
/// </summary>
public event System.EventHandler<dolcu> mxssz
{
add { eventHandlers.mswsy(sredm.eorff, value, AttachSetProperties); }
remove { eventHandlers.pihin(sredm.eorff, value, DetachSetProperties); }
}

 
/// <summary>
/// Moving and copying share the gzqrt argument type. Both are cancelable, and both filter the
/// source and the target item.
/// </summary>
public event System.EventHandler<gzqrt> fukrt
{
add { eventHandlers.mswsy(sredm.odpep, value, AttachMovingItem); }
remove { eventHandlers.pihin(sredm.odpep, value, DetachMovingItem); }
}

 
/// <summary>
/// The moved payload carries a figwy in Item1. Only the two items in Item2 and Item3 are filtered.
/// </summary>
public event System.EventHandler<ibfsa> eybji
{
add { eventHandlers.mswsy(sredm.vfrxd, value, AttachMovedItem); }
remove { eventHandlers.pihin(sredm.vfrxd, value, DetachMovedItem); }
}

 
/// <summary>
/// Deleting filters only Item1, while deleted (tkabs) filters both items of the same pair shape. If
/// Item2 fails the check, czhdf handlers still run but tkabs handlers do not.
/// </summary>
public event System.EventHandler<qykzz> czhdf
{
add { eventHandlers.mswsy(sredm.mjcom, value, AttachDeletingItem); }
remove { eventHandlers.pihin(sredm.mjcom, value, DetachDeletingItem); }
}

 
public event System.EventHandler<gzqrt> pmoxt
{
add { eventHandlers.mswsy(sredm.mqjxz, value, AttachCopyingItem); }
remove { eventHandlers.pihin(sredm.mqjxz, value, DetachCopyingItem); }
}

 
public event System.EventHandler<ibfsa> rjcue
{
add { eventHandlers.mswsy(sredm.sgdhr, value, AttachCopiedItem); }
remove { eventHandlers.pihin(sredm.sgdhr, value, DetachCopiedItem); }
}

 
public event System.EventHandler<qykzz> tkabs
{
add { eventHandlers.mswsy(sredm.nmedo, value, AttachDeletedItem); }
remove { eventHandlers.pihin(sredm.nmedo, value, DetachDeletedItem); }
}

 
/// <summary>
/// All three lock events use CreateItemFilter, which rejects every item whose kccut is true.
/// </summary>
public event System.EventHandler<buhix> jcdhh
{
add { eventHandlers.mswsy(sredm.qouty, value, AttachAcquiringLock); }
remove { eventHandlers.pihin(sredm.qouty, value, DetachAcquiringLock); }
}

 
public event System.EventHandler<ysdkx> xctxz
{
add { eventHandlers.mswsy(sredm.jnczl, value, AttachLockAcquired); }
remove { eventHandlers.pihin(sredm.jnczl, value, DetachLockAcquired); }
}

 
public event System.EventHandler<ysdkx> yinfn
{
add { eventHandlers.mswsy(sredm.spovt, value, AttachLockReleased); }
remove { eventHandlers.pihin(sredm.spovt, value, DetachLockReleased); }
}

 
/// <summary>
/// Stored under key pffwx but fed by the provider's ybdcx, the same provider event that the eoqqx
/// event uses. With handlers on both events, one provider raise runs both On methods, each with its
/// own argument object.
/// </summary>
[System.Obsolete("SetContentPreview event is obsolete. Use SaveContentPreview event instead.", false)]
public event System.EventHandler<foklz> jtcnu
{
add { eventHandlers.mswsy(sredm.pffwx, value, AttachSetContentPreview); }
remove { eventHandlers.pihin(sredm.pffwx, value, DetachSetContentPreview); }
}

 
/// <summary>
/// Fed by the provider's yyzmn, which the fblie event also uses, under its own key fncbl.
/// </summary>
[System.Obsolete("SetContentSurrogate event is obsolete. Use SaveContentSurrogate event instead.", false)]
public event System.EventHandler<dgtfb> hvfdd
{
add { eventHandlers.mswsy(sredm.fncbl, value, AttachSetContentSurrogate); }
remove { eventHandlers.pihin(sredm.fncbl, value, DetachSetContentSurrogate); }
}

 
/// <summary>
/// Uses key vmdra, the same key that rxijt uses. Handlers added to either event are kept under one
/// key.
/// </summary>
[System.Obsolete("SetContentCompleted event is obsolete. Use SaveContentCompleted event instead.", false)]
public event System.EventHandler<ysdkx> atewd
{
add { eventHandlers.mswsy(sredm.vmdra, value, AttachSetContentCompleted); }
remove { eventHandlers.pihin(sredm.vmdra, value, DetachSetContentCompleted); }
}

 
public event System.EventHandler<bafep> eoqqx
{
add { eventHandlers.mswsy(sredm.ofgnk, value, AttachSaveContentPreview); }
remove { eventHandlers.pihin(sredm.ofgnk, value, DetachSaveContentPreview); }
}

 
public event System.EventHandler<sdxev> fblie
{
add { eventHandlers.mswsy(sredm.plgdk, value, AttachSaveContentSurrogate); }
remove { eventHandlers.pihin(sredm.plgdk, value, DetachSaveContentSurrogate); }
}

 
/// <summary>
/// Same key vmdra as atewd, and its attach method subscribes OnSetContentCompleted, so both
/// completed events flow through one On handler.
/// </summary>
public event System.EventHandler<ysdkx> rxijt
{
add { eventHandlers.mswsy(sredm.vmdra, value, AttachSaveContentCompleted); }
remove { eventHandlers.pihin(sredm.vmdra, value, DetachSaveContentCompleted); }
}

 
/// <summary>
/// Cancelable, unlike the surrogate and completed data events that follow, which are value events.
/// </summary>
public event System.EventHandler<qeppr> asiyi
{
add { eventHandlers.mswsy(sredm.nskuh, value, AttachSaveContentPreviewData); }
remove { eventHandlers.pihin(sredm.nskuh, value, DetachSaveContentPreviewData); }
}

 
public event System.EventHandler<synzs> fhhpa
{
add { eventHandlers.mswsy(sredm.gdoij, value, AttachSaveContentSurrogateData); }
remove { eventHandlers.pihin(sredm.gdoij, value, DetachSaveContentSurrogateData); }
}

 
public event System.EventHandler<ysdkx> icgmv
{
add { eventHandlers.mswsy(sredm.lbbht, value, AttachSaveContentCompletedData); }
remove { eventHandlers.pihin(sredm.lbbht, value, DetachSaveContentCompletedData); }
}

 
/// <summary>
/// Cancelable; only the item in Item1 is filtered, and the mcied part is passed through.
/// </summary>
public event System.EventHandler<zztaq> vrgah
{
add { eventHandlers.mswsy(sredm.azpxk, value, AttachPreviewContentRequired); }
remove { eventHandlers.pihin(sredm.azpxk, value, DetachPreviewContentRequired); }
}

 
public event System.EventHandler<pgpyd> huruy
{
add { eventHandlers.mswsy(sredm.hdhoq, value, AttachGetContentStream); }
remove { eventHandlers.pihin(sredm.hdhoq, value, DetachGetContentStream); }
}

 
/// <summary>
/// Wraps the bare item in ysdkx. A replacement item set through the argument is written back to the
/// provider.
/// </summary>
public event System.EventHandler<ysdkx> zvnfd
{
add { eventHandlers.mswsy(sredm.cydyk, value, AttachSurrogateRequired); }
remove { eventHandlers.pihin(sredm.cydyk, value, DetachSurrogateRequired); }
}

 
/// <summary>
/// Raised through RaiseItemAction, so handlers receive buhix and can cancel.
/// </summary>
public event System.EventHandler<buhix> llytx
{
add { eventHandlers.mswsy(sredm.eatxw, value, AttachLockProperty); }
remove { eventHandlers.pihin(sredm.eatxw, value, DetachLockProperty); }
}

 
/// <summary>
/// rnjzg and hehjk share lddgt and an (item, long) payload but have separate keys and separate
/// provider events.
/// </summary>
public event System.EventHandler<lddgt> rnjzg
{
add { eventHandlers.mswsy(sredm.sdsve, value, AttachSetSize); }
remove { eventHandlers.pihin(sredm.sdsve, value, DetachSetSize); }
}

 
public event System.EventHandler<lddgt> hehjk
{
add { eventHandlers.mswsy(sredm.rkfyr, value, AttachInsertData); }
remove { eventHandlers.pihin(sredm.rkfyr, value, DetachInsertData); }
}

 
public event System.EventHandler<buhix> kbrgk
{
add { eventHandlers.mswsy(sredm.crnwl, value, AttachClearAllData); }
remove { eventHandlers.pihin(sredm.crnwl, value, DetachClearAllData); }
}

 
/// <summary>
/// Both metadata events share ujvsa and filter only the item in Item1.
/// </summary>
public event System.EventHandler<ujvsa> sdsri
{
add { eventHandlers.mswsy(sredm.gduak, value, AttachMetadataUpdateRequested); }
remove { eventHandlers.pihin(sredm.gduak, value, DetachMetadataUpdateRequested); }
}

 
public event System.EventHandler<ujvsa> vjjri
{
add { eventHandlers.mswsy(sredm.odnlj, value, AttachMetadataUpdated); }
remove { eventHandlers.pihin(sredm.odnlj, value, DetachMetadataUpdated); }
}

 
public event System.EventHandler<buhix> bvays
{
add { eventHandlers.mswsy(sredm.vhrzg, value, AttachClearPreview); }
remove { eventHandlers.pihin(sredm.vhrzg, value, DetachClearPreview); }
}

 
/// <summary>
/// The read and write stream requests share kyhtm but use different keys (iarct and lnpif).
/// </summary>
public event System.EventHandler<kyhtm> sdhfk
{
add { eventHandlers.mswsy(sredm.iarct, value, AttachReadStreamRequested); }
remove { eventHandlers.pihin(sredm.iarct, value, DetachReadStreamRequested); }
}

 
public event System.EventHandler<kyhtm> rcuqc
{
add { eventHandlers.mswsy(sredm.lnpif, value, AttachWriteStreamRequested); }
remove { eventHandlers.pihin(sredm.lnpif, value, DetachWriteStreamRequested); }
}

 
public event System.EventHandler<buhix> lgkcz
{
add { eventHandlers.mswsy(sredm.qzafd, value, AttachClearData); }
remove { eventHandlers.pihin(sredm.qzafd, value, DetachClearData); }
}

 
/// <summary>
/// In both update events, only Item1 is filtered. The items in the Item3 sequence reach handlers
/// without an eligibility check.
/// </summary>
public event System.EventHandler<qqhwq> xzbel
{
add { eventHandlers.mswsy(sredm.dpdbx, value, AttachUpdateContentData); }
remove { eventHandlers.pihin(sredm.dpdbx, value, DetachUpdateContentData); }
}

 
public event System.EventHandler<qqhwq> rnwry
{
add { eventHandlers.mswsy(sredm.spnqk, value, AttachUpdateCustomData); }
remove { eventHandlers.pihin(sredm.spnqk, value, DetachUpdateCustomData); }
}

 
/// <summary>
/// Cancelable; the itrlf half of the pair is not part of the filter.
/// </summary>
public event System.EventHandler<ishvf> tgmxb
{
add { eventHandlers.mswsy(sredm.ggyoj, value, AttachDownloadContentRequired); }
remove { eventHandlers.pihin(sredm.ggyoj, value, DetachDownloadContentRequired); }
}

 
/// <summary>
/// Read-content and read-custom text share fadpi and the triple payload. A handler's replacement
/// triple is written back to the provider.
/// </summary>
public event System.EventHandler<fadpi> fggbz
{
add { eventHandlers.mswsy(sredm.lieco, value, AttachReadContentText); }
remove { eventHandlers.pihin(sredm.lieco, value, DetachReadContentText); }
}

 
public event System.EventHandler<fadpi> cnfgj
{
add { eventHandlers.mswsy(sredm.aghpu, value, AttachReadCustomText); }
remove { eventHandlers.pihin(sredm.aghpu, value, DetachReadCustomText); }
}

    /// <summary>
    /// Returns a deferred check, not a result. The Raise methods call it just before looking up
    /// handlers, so eligibility reflects item state at raise time. Only an explicit null array
    /// yields a filter that always passes; an empty array also passes, because All over no elements
    /// is true. Example: a move of source S to target T is raised only if IsItemEligible holds for
    /// both S and T.
    /// </summary>
    private System.Func<bool> CreateItemsFilter(params xtecu[] items)
    {
        if (items == null)
        {
            return () => true;
        }
        // Enumerable.All stops at the first ineligible item, so later items are not checked.
        return () => System.Linq.Enumerable.All(items, IsItemEligible);

    }

    /// <summary>
    /// Decides each item in order. An item whose kccut is false qualifies. A flagged item that is
    /// not a jzawt also qualifies. A flagged jzawt is rejected when its uncxk lookup under
    /// k.z(6138) finds true; otherwise it qualifies only if xjest().zmkbh is true. Example: a
    /// flagged jzawt with no entry under that key and zmkbh false is rejected.
    /// </summary>
    private static bool IsItemEligible(xtecu item)
    {
        if (!item.kccut)
        {
            return true;
        }
        jzawt entry = item as jzawt;
        if (entry == null)
        {
            return true;
        }
        object synchronizing;
        // The && short-circuits, so the unboxing cast runs only when the lookup found a value.
        if (item.uncxk.ttdeu(k.z(6138), out synchronizing) && (bool)synchronizing)
        {
            return false;
        }
        // Reached only for a flagged jzawt without a true entry. xjest() is called again each time
        // the filter runs.
        return entry.xjest().zmkbh;
    }

    /// <summary>
    /// The argument is built from e.mxldx, the same pair that createArgs receives. Only the item in
    /// Item1 is filtered.
    /// </summary>
    private void OnDownloadContentRequired(object sender, mcgws<System.Tuple<xtecu, itrlf>> e)
    {
                this.RaiseCancelableEvent(sredm.ggyoj, value => new ishvf(e.mxldx), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnReadContentText(object sender, wrhvi<System.Tuple<xtecu, itrlf, crhyx>> e)
    {
                this.RaiseValueEvent(sredm.lieco, value => new fadpi(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnReadCustomText(object sender, wrhvi<System.Tuple<xtecu, itrlf, crhyx>> e)
    {
                this.RaiseValueEvent(sredm.aghpu, value => new fadpi(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    /// <summary>
    /// RaiseItemAction makes this a cancelable event with a buhix argument over the single item.
    /// </summary>
    private void OnClearData(object sender, mcgws<xtecu> e)
    {
                this.RaiseItemAction(sredm.qzafd, e, CreateItemsFilter(e.mxldx));
    }

    private void OnUpdateContentData(object sender, wrhvi<System.Tuple<xtecu, zxeln, System.Collections.Generic.IEnumerable<xtecu>>> e)
    {
                this.RaiseValueEvent(sredm.dpdbx, value => new qqhwq(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnUpdateCustomData(object sender, wrhvi<System.Tuple<xtecu, zxeln, System.Collections.Generic.IEnumerable<xtecu>>> e)
    {
                this.RaiseValueEvent(sredm.spnqk, value => new qqhwq(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnClearPreview(object sender, mcgws<xtecu> e)
    {
                this.RaiseItemAction(sredm.vhrzg, e, CreateItemsFilter(e.mxldx));
    }

    private void OnReadStreamRequested(object sender, wrhvi<System.Tuple<xtecu, mcied>> e)
    {
                this.RaiseValueEvent(sredm.iarct, value => new kyhtm(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnWriteStreamRequested(object sender, wrhvi<System.Tuple<xtecu, mcied>> e)
    {
                this.RaiseValueEvent(sredm.lnpif, value => new kyhtm(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnClearAllData(object sender, mcgws<xtecu> e)
    {
                this.RaiseItemAction(sredm.crnwl, e, CreateItemsFilter(e.mxldx));
    }

    private void OnMetadataUpdateRequested(object sender, wrhvi<System.Tuple<xtecu, jpzxs>> e)
    {
                this.RaiseValueEvent(sredm.gduak, value => new ujvsa(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnMetadataUpdated(object sender, wrhvi<System.Tuple<xtecu, jpzxs>> e)
    {
                this.RaiseValueEvent(sredm.odnlj, value => new ujvsa(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnLockProperty(object sender, mcgws<xtecu> e)
    {
                this.RaiseItemAction(sredm.eatxw, e, CreateItemsFilter(e.mxldx));
    }

    private void OnSetSize(object sender, wrhvi<System.Tuple<xtecu, long>> e)
    {
                this.RaiseValueEvent(sredm.sdsve, value => new lddgt(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnInsertData(object sender, wrhvi<System.Tuple<xtecu, long>> e)
    {
                this.RaiseValueEvent(sredm.rkfyr, value => new lddgt(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnPreviewContentRequired(object sender, mcgws<System.Tuple<xtecu, mcied>> e)
    {
                this.RaiseCancelableEvent(sredm.azpxk, value => new zztaq(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnGetContentStream(object sender, wrhvi<System.Tuple<xtecu, mcied>> e)
    {
                this.RaiseValueEvent(sredm.hdhoq, value => new pgpyd(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    /// <summary>
    /// SurrogateRequired and SaveContentCompletedData both wrap the bare item in ysdkx and write a
    /// handler's replacement item back into e.
    /// </summary>
    private void OnSurrogateRequired(object sender, wrhvi<xtecu> e)
    {
                this.RaiseValueEvent(sredm.cydyk, value => new ysdkx(value), e, CreateItemsFilter(e.mxldx));
    }

    private void OnSaveContentPreviewData(object sender, mcgws<System.Tuple<xtecu, jpzxs>> e)
    {
                this.RaiseCancelableEvent(sredm.nskuh, value => new qeppr(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnSaveContentSurrogateData(object sender, wrhvi<System.Tuple<xtecu, jpzxs>> e)
    {
                this.RaiseValueEvent(sredm.gdoij, value => new synzs(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnSaveContentCompletedData(object sender, wrhvi<xtecu> e)
    {
                this.RaiseValueEvent(sredm.lbbht, value => new ysdkx(value), e, CreateItemsFilter(e.mxldx));
    }

    /// <summary>
    /// This method and OnSaveContentPreview both hang off the provider's ybdcx but raise different
    /// keys (pffwx and ofgnk) with different argument types.
    /// </summary>
    private void OnSetContentPreview(object sender, mcgws<System.Tuple<xtecu, crhyx>> e)
    {
                this.RaiseCancelableEvent(sredm.pffwx, value => new foklz(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnSetContentSurrogate(object sender, wrhvi<System.Tuple<xtecu, crhyx>> e)
    {
                this.RaiseValueEvent(sredm.fncbl, value => new dgtfb(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    /// <summary>
    /// Serves both the atewd and the rxijt public events, because both attach this same method and
    /// share key vmdra.
    /// </summary>
    private void OnSetContentCompleted(object sender, wrhvi<xtecu> e)
    {
                this.RaiseValueEvent(sredm.vmdra, value => new ysdkx(value), e, CreateItemsFilter(e.mxldx));
    }

    private void OnSaveContentPreview(object sender, mcgws<System.Tuple<xtecu, crhyx>> e)
    {
                this.RaiseCancelableEvent(sredm.ofgnk, value => new bafep(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnSaveContentSurrogate(object sender, wrhvi<System.Tuple<xtecu, crhyx>> e)
    {
                this.RaiseValueEvent(sredm.plgdk, value => new sdxev(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    /// <summary>
    /// Lock events use CreateItemFilter rather than CreateItemsFilter. A flagged item is rejected
    /// here even when it would qualify as a jzawt under IsItemEligible.
    /// </summary>
    private void OnAcquiringLock(object sender, mcgws<xtecu> e)
    {
                this.RaiseItemAction(sredm.qouty, e, CreateItemFilter(e.mxldx));
    }

    private void OnLockAcquired(object sender, wrhvi<xtecu> e)
    {
                // The argument is built from e.mxldx rather than from value; both are the same
                // item here, since createArgs receives original.mxldx.
                this.RaiseValueEvent(sredm.jnczl, value => new ysdkx(e.mxldx), e, CreateItemFilter(e.mxldx));
    }

    private void OnLockReleased(object sender, wrhvi<xtecu> e)
    {
                this.RaiseValueEvent(sredm.spovt, value => new ysdkx(e.mxldx), e, CreateItemFilter(e.mxldx));
    }

    /// <summary>
    /// Both the source and the target must be eligible. A cancel request from a handler is passed
    /// back through mgogn.
    /// </summary>
    private void OnMovingItem(object sender, mcgws<System.Tuple<xtecu, xtecu>> e)
    {
                this.RaiseCancelableEvent(sredm.odpep, value => new gzqrt(value), e, CreateItemsFilter(e.mxldx.Item1, e.mxldx.Item2));
    }

    private void OnMovedItem(object sender, wrhvi<System.Tuple<figwy, xtecu, xtecu>> e)
    {
                this.RaiseValueEvent(sredm.vfrxd, value => new ibfsa(value), e, CreateItemsFilter(e.mxldx.Item2, e.mxldx.Item3));
    }

    private void OnCopyingItem(object sender, mcgws<System.Tuple<xtecu, xtecu>> e)
    {
                this.RaiseCancelableEvent(sredm.mqjxz, value => new gzqrt(value), e, CreateItemsFilter(e.mxldx.Item1, e.mxldx.Item2));
    }

    private void OnCopiedItem(object sender, wrhvi<System.Tuple<xtecu, xtecu>> e)
    {
        System.Tuple<xtecu, xtecu> items = e.mxldx;
        // The triple's first element comes from the target's tsopm: vuctg is applied to the
        // source's ppwcu. This gives the payload the same shape as OnMovedItem, so both raise
        // ibfsa.
        wrhvi<System.Tuple<figwy, xtecu, xtecu>> copied = new wrhvi<System.Tuple<figwy, xtecu, xtecu>>(System.Tuple.Create(items.Item2.tsopm.vuctg(items.Item1.ppwcu), items.Item1, items.Item2));
        // The filter checks both source and target from the provider's pair before any handler
        // sees the triple.
        this.RaiseValueEvent(sredm.sgdhr, value => new ibfsa(value), copied, CreateItemsFilter(items.Item1, items.Item2));
        // The triple is only a temporary wrapper, so a replacement set by a handler does not reach
        // the provider on its own. The pair is rebuilt here in the provider's order: the
        // triple's second element (the source) becomes Item1 and its third (the target) becomes
        // Item2. For example, a handler that sets (x, S, T) hands (S, T) back to the provider.
        if (copied.xtfep)
        {
            e.mxldx = System.Tuple.Create(copied.mxldx.Item2, copied.mxldx.Item3);
        }
    }

    private void OnDeletedItem(object sender, wrhvi<System.Tuple<xtecu, xtecu>> e)
    {
                this.RaiseValueEvent(sredm.nmedo, value => new qykzz(value), e, CreateItemsFilter(e.mxldx.Item1, e.mxldx.Item2));
    }

    private void OnDeletingItem(object sender, wrhvi<System.Tuple<xtecu, xtecu>> e)
    {
                this.RaiseValueEvent(sredm.mjcom, value => new qykzz(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    /// <summary>
    /// Raised with no filter, so every hydration start reaches the internal khrgb handlers.
    /// </summary>
    private void OnStartingToHydrate(object sender, mcgws<xtecu> e)
    {
                this.RaiseItemAction(sredm.ehrws, e);
    }

    /// <summary>
    /// Both the before-read and before-write events are unfiltered value events over an (item,
    /// figwy) pair.
    /// </summary>
    private void OnBeforeRead(object sender, wrhvi<System.Tuple<xtecu, figwy>> e)
    {
                this.RaiseValueEvent(sredm.lwmoy, value => new cmdhs(value), e);
    }

    private void OnBeforeWrite(object sender, wrhvi<System.Tuple<xtecu, figwy>> e)
    {
                this.RaiseValueEvent(sredm.zyuah, value => new cmdhs(value), e);
    }

    /// <summary>
    /// Cancelable and unfiltered; the string in Item1 is handed to handlers as is.
    /// </summary>
    private void OnGetCustomProperty(object sender, mcgws<System.Tuple<string, xtecu>> e)
    {
                this.RaiseCancelableEvent(sredm.whfnu, value => new mzmgg(value), e);
    }

    private void OnSetCustomProperty(object sender, wrhvi<System.Tuple<string, xtecu>> e)
    {
                this.RaiseValueEvent(sredm.hsdvt, value => new svjzk(value), e);
    }

    private void OnSetProperties(object sender, wrhvi<System.Tuple<xtecu, xtecu>> e)
    {
                this.RaiseValueEvent(sredm.eorff, value => new dolcu(value), e);
    }

    private void OnItemOpening(object sender, mcgws<xtecu> e)
    {
                this.RaiseItemAction(sredm.edasl, e, CreateItemFilter(e.mxldx));
    }

    /// <summary>
    /// Also deferred: it captures the single item and reads kccut at raise time. Example: an item
    /// with kccut true is rejected here even when it is a jzawt with zmkbh true, which
    /// CreateItemsFilter would accept.
    /// </summary>
    private System.Func<bool> CreateItemFilter(xtecu item)
    {
        return () => item.kccut == false;

    }

    private void OnItemClosing(object sender, wrhvi<xtecu> e)
    {
                this.RaiseValueEvent(sredm.hiamq, value => new ysdkx(value), e, CreateItemFilter(e.mxldx));
    }

    private void OnItemClosed(object sender, wrhvi<xtecu> e)
    {
                this.RaiseValueEvent(sredm.bfvdq, value => new ysdkx(value), e, CreateItemFilter(e.mxldx));
    }

    /// <summary>
    /// Dehydration start goes through CreateItemsFilter, so flagged items can pass, unlike in the
    /// opening and lock events.
    /// </summary>
    private void OnStartingToDehydrate(object sender, mcgws<xtecu> e)
    {
                this.RaiseItemAction(sredm.klbsd, e, CreateItemsFilter(e.mxldx));
    }

    /// <summary>
    /// A shortcut for single-item cancelable events. With the filter left null, as in
    /// OnStartingToHydrate, every raise reaches handlers.
    /// </summary>
    private void RaiseItemAction(object key, mcgws<xtecu> e, System.Func<bool> filter = null)
    {
                this.RaiseCancelableEvent(key, value => new buhix(value), e, filter);
    }

    private void OnDehydratingContent(object sender, wrhvi<System.Tuple<xtecu, bool>> e)
    {
                this.RaiseValueEvent(sredm.mvepb, value => new xwvdl(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    private void OnDehydratedContent(object sender, wrhvi<System.Tuple<xtecu, bool>> e)
    {
                this.RaiseValueEvent(sredm.dfsja, value => new xwvdl(value), e, CreateItemsFilter(e.mxldx.Item1));
    }

    /// <summary>
    /// Cancelable over a single figwy; no item filter applies because the payload holds no xtecu.
    /// </summary>
    private void OnItemChanged(object sender, mcgws<figwy> e)
    {
                this.RaiseCancelableEvent(sredm.erxvy, value => new oxhop(value), e);
    }

    private void OnItemCreating(object sender, wrhvi<System.Tuple<figwy, xtecu>> e)
    {
                this.RaiseValueEvent(sredm.yzywa, value => new rivmh(value), e);
    }

    private void OnItemCreated(object sender, wrhvi<System.Tuple<figwy, xtecu>> e)
    {
                this.RaiseValueEvent(sredm.pxgee, value => new rivmh(value), e);
    }

    /// <summary>
    /// Both sequences are forwarded to handlers as given, without filtering, and a replaced tuple
    /// is written back.
    /// </summary>
    private void OnDehydrationNotify(object sender, wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>> e)
    {
                this.RaiseValueEvent(sredm.okdie, value => new knwdb(value), e);
    }

    private void OnHydrationNotify(object sender, wrhvi<System.Tuple<System.Collections.Generic.IEnumerable<figwy>, System.Collections.Generic.IEnumerable<xtecu>>> e)
    {
                this.RaiseValueEvent(sredm.fcecd, value => new knwdb(value), e);
    }

    /// <summary>
    /// Runs in a fixed order. It returns early when a filter exists and yields false, leaving the
    /// wrapper untouched. Otherwise it looks up the handler stored under key, builds args from the
    /// current payload, calls the handler, and copies hihoz() back into the wrapper only when wrhpb
    /// is true afterwards. Example: if wrhpb is set after a read-text raise, the provider sees
    /// hihoz()'s triple in e.mxldx.
    /// </summary>
    private void RaiseValueEvent<TEventArgs, TOriginalValue>(object key, System.Func<TOriginalValue, TEventArgs> createArgs, wrhvi<TOriginalValue> original, System.Func<bool> filter = null) where TEventArgs : tdfas
    {
        if (filter != null && !filter())
        {
            return;
        }
        // The lookup's delegate type comes from TEventArgs, which is inferred from createArgs. The
        // key and the lambda at each call site must therefore belong to the same public event.
        System.EventHandler<TEventArgs> handler = eventHandlers.wzbvt<System.EventHandler<TEventArgs>>(key);
        TEventArgs args = createArgs(original.mxldx);
        handler(this, args);
        if (args.wrhpb)
        {
            // The cast through object compiles for any return type of hihoz. At run time, a value
            // that is not a TOriginalValue throws InvalidCastException.
            original.mxldx = (TOriginalValue)(object)args.hihoz();
        }
    }

    /// <summary>
    /// Returns the stored provider typed as ntajn, the type whose events every Attach and Detach
    /// method subscribes to.
    /// </summary>
    private ntajn GetProvider() => provider;

    private void OnFolderWatcherNotify(object sender, mcgws<System.Collections.Generic.IEnumerable<figwy>> e)
    {
                this.RaiseCancelableEvent(sredm.wgoqy, value => new olybl(value), e);
    }

    /// <summary>
    /// Same shape as RaiseValueEvent except for the outcome. Nothing is written back; if leprf is
    /// true after handlers run, mgogn is called on the provider's wrapper. A raise rejected by the
    /// filter returns before handlers and never calls mgogn.
    /// </summary>
    private void RaiseCancelableEvent<TOriginalValue, TEventArgs>(object key, System.Func<TOriginalValue, TEventArgs> createArgs, mcgws<TOriginalValue> original, System.Func<bool> filter = null) where TEventArgs : hngdd
    {
        if (filter != null && !filter())
        {
            return;
        }
        System.EventHandler<TEventArgs> handler = eventHandlers.wzbvt<System.EventHandler<TEventArgs>>(key);
        TEventArgs args = createArgs(original.mxldx);
        handler(this, args);
        if (args.leprf)
        {
            original.mgogn();
        }
    }

    /// <summary>
    /// Each Attach method adds one On handler to one provider event, and its Detach partner removes
    /// the same method. The pair must name the same event and handler, because removing a delegate
    /// that was never added leaves the original subscription in place.
    /// </summary>
    private void AttachFolderWatcherNotify()
    {
        GetProvider().jnbxt += OnFolderWatcherNotify;

    }

    private void DetachFolderWatcherNotify()
    {
        GetProvider().jnbxt -= OnFolderWatcherNotify;

    }

    private void AttachHydrationNotify()
    {
        GetProvider().pzvre += OnHydrationNotify;

    }

    private void DetachHydrationNotify()
    {
        GetProvider().pzvre -= OnHydrationNotify;

    }

    private void AttachDehydrationNotify()
    {
        GetProvider().uxbdv += OnDehydrationNotify;

    }

    private void DetachDehydrationNotify()
    {
        GetProvider().uxbdv -= OnDehydrationNotify;

    }

    private void AttachItemChanged()
    {
        GetProvider().rkyyj += OnItemChanged;

    }

    private void DetachItemChanged()
    {
        GetProvider().rkyyj -= OnItemChanged;

    }

    private void AttachItemCreating()
    {
        GetProvider().brtxl += OnItemCreating;

    }

    private void DetachItemCreating()
    {
        GetProvider().brtxl -= OnItemCreating;

    }

    private void AttachItemCreated()
    {
        GetProvider().roisz += OnItemCreated;

    }

    private void DetachItemCreated()
    {
        GetProvider().roisz -= OnItemCreated;

    }

    private void AttachItemOpening()
    {
        GetProvider().kebxo += OnItemOpening;

    }

    private void DetachItemOpening()
    {
        GetProvider().kebxo -= OnItemOpening;

    }

    private void AttachItemClosing()
    {
        GetProvider().blycx += OnItemClosing;

    }

    private void DetachItemClosing()
    {
        GetProvider().blycx -= OnItemClosing;

    }

    private void AttachItemClosed()
    {
        GetProvider().xelwp += OnItemClosed;

    }

    private void DetachItemClosed()
    {
        GetProvider().xelwp -= OnItemClosed;

    }

    private void AttachStartingToDehydrate()
    {
        GetProvider().irxam += OnStartingToDehydrate;

    }

    private void DetachStartingToDehydrate()
    {
        GetProvider().irxam -= OnStartingToDehydrate;

    }

    private void AttachDehydratingContent()
    {
        GetProvider().pohns += OnDehydratingContent;

    }

    private void DetachDehydratingContent()
    {
        GetProvider().pohns -= OnDehydratingContent;

    }

    private void AttachDehydratedContent()
    {
        GetProvider().yfjcg += OnDehydratedContent;

    }

    private void DetachDehydratedContent()
    {
        GetProvider().yfjcg -= OnDehydratedContent;

    }

    /// <summary>
    /// Hooks the internal hydration-start handler. This is one of three attach methods serving
    /// internal-only events.
    /// </summary>
    private void AttachStartingToHydrate()
    {
        GetProvider().utgfk += OnStartingToHydrate;

    }

    private void DetachStartingToHydrate()
    {
        GetProvider().utgfk -= OnStartingToHydrate;

    }

    private void AttachBeforeRead()
    {
        GetProvider().txcfc += OnBeforeRead;

    }

    private void DetachBeforeRead()
    {
        GetProvider().txcfc -= OnBeforeRead;

    }

    private void AttachBeforeWrite()
    {
        GetProvider().kjoff += OnBeforeWrite;

    }

    private void DetachBeforeWrite()
    {
        GetProvider().kjoff -= OnBeforeWrite;

    }

    private void AttachGetCustomProperty()
    {
        GetProvider().rmrly += OnGetCustomProperty;

    }

    private void DetachGetCustomProperty()
    {
        GetProvider().rmrly -= OnGetCustomProperty;

    }

    private void AttachSetCustomProperty()
    {
        GetProvider().ixhub += OnSetCustomProperty;

    }

    private void DetachSetCustomProperty()
    {
        GetProvider().ixhub -= OnSetCustomProperty;

    }

    private void AttachSetProperties()
    {
        GetProvider().mmace += OnSetProperties;

    }

    private void DetachSetProperties()
    {
        GetProvider().mmace -= OnSetProperties;

    }

    private void AttachMovingItem()
    {
        GetProvider().lbjjs += OnMovingItem;

    }

    private void DetachMovingItem()
    {
        GetProvider().lbjjs -= OnMovingItem;

    }

    private void AttachMovedItem()
    {
        GetProvider().trdew += OnMovedItem;

    }

    private void DetachMovedItem()
    {
        GetProvider().trdew -= OnMovedItem;

    }

    private void AttachDeletingItem()
    {
        GetProvider().cxkfu += OnDeletingItem;

    }

    private void DetachDeletingItem()
    {
        GetProvider().cxkfu -= OnDeletingItem;

    }

    private void AttachCopyingItem()
    {
        GetProvider().vyljx += OnCopyingItem;

    }

    private void DetachCopyingItem()
    {
        GetProvider().vyljx -= OnCopyingItem;

    }

    private void AttachCopiedItem()
    {
        GetProvider().yooaj += OnCopiedItem;

    }

    private void DetachCopiedItem()
    {
        GetProvider().yooaj -= OnCopiedItem;

    }

    private void AttachDeletedItem()
    {
        GetProvider().bnmrw += OnDeletedItem;

    }

    private void DetachDeletedItem()
    {
        GetProvider().bnmrw -= OnDeletedItem;

    }

    private void AttachAcquiringLock()
    {
        GetProvider().kswre += OnAcquiringLock;

    }

    private void DetachAcquiringLock()
    {
        GetProvider().kswre -= OnAcquiringLock;

    }

    private void AttachLockAcquired()
    {
        GetProvider().bstlq += OnLockAcquired;

    }

    private void DetachLockAcquired()
    {
        GetProvider().bstlq -= OnLockAcquired;

    }

    private void AttachLockReleased()
    {
        GetProvider().ckvcw += OnLockReleased;

    }

    private void DetachLockReleased()
    {
        GetProvider().ckvcw -= OnLockReleased;

    }

    /// <summary>
    /// Subscribes to ybdcx, the same provider event AttachSaveContentPreview uses, but with
    /// OnSetContentPreview.
    /// </summary>
    private void AttachSetContentPreview()
    {
        GetProvider().ybdcx += OnSetContentPreview;

    }

    private void DetachSetContentPreview()
    {
        GetProvider().ybdcx -= OnSetContentPreview;

    }

    private void AttachSetContentSurrogate()
    {
        GetProvider().yyzmn += OnSetContentSurrogate;

    }

    private void DetachSetContentSurrogate()
    {
        GetProvider().yyzmn -= OnSetContentSurrogate;

    }

    private void AttachSetContentCompleted()
    {
        GetProvider().ogyns += OnSetContentCompleted;

    }

    private void DetachSetContentCompleted()
    {
        GetProvider().ogyns -= OnSetContentCompleted;

    }

    /// <summary>
    /// Shares ybdcx with AttachSetContentPreview; a provider raise runs each subscribed On method
    /// once.
    /// </summary>
    private void AttachSaveContentPreview()
    {
        GetProvider().ybdcx += OnSaveContentPreview;

    }

    private void DetachSaveContentPreview()
    {
        GetProvider().ybdcx -= OnSaveContentPreview;

    }

    private void AttachSaveContentSurrogate()
    {
        GetProvider().yyzmn += OnSaveContentSurrogate;

    }

    private void DetachSaveContentSurrogate()
    {
        GetProvider().yyzmn -= OnSaveContentSurrogate;

    }

    /// <summary>
    /// Subscribes OnSetContentCompleted, the same method AttachSetContentCompleted adds to ogyns.
    /// </summary>
    private void AttachSaveContentCompleted()
    {
        GetProvider().ogyns += OnSetContentCompleted;

    }

    private void DetachSaveContentCompleted()
    {
        GetProvider().ogyns -= OnSetContentCompleted;

    }

    /// <summary>
    /// Hooks the cancelable preview-data handler. The surrogate-data and completed-data handlers
    /// below are value events.
    /// </summary>
    private void AttachSaveContentPreviewData()
    {
        GetProvider().xugdd += OnSaveContentPreviewData;

    }

    private void DetachSaveContentPreviewData()
    {
        GetProvider().xugdd -= OnSaveContentPreviewData;

    }

    private void AttachSaveContentSurrogateData()
    {
        GetProvider().afutu += OnSaveContentSurrogateData;

    }

    private void DetachSaveContentSurrogateData()
    {
        GetProvider().afutu -= OnSaveContentSurrogateData;

    }

    private void AttachSaveContentCompletedData()
    {
        GetProvider().qftsj += OnSaveContentCompletedData;

    }

    private void DetachSaveContentCompletedData()
    {
        GetProvider().qftsj -= OnSaveContentCompletedData;

    }

    /// <summary>
    /// Hooks the cancelable preview-content handler, which filters only the item in Item1.
    /// </summary>
    private void AttachPreviewContentRequired()
    {
        GetProvider().hutsg += OnPreviewContentRequired;

    }

    private void DetachPreviewContentRequired()
    {
        GetProvider().hutsg -= OnPreviewContentRequired;

    }

    private void AttachGetContentStream()
    {
        GetProvider().oerjm += OnGetContentStream;

    }

    private void DetachGetContentStream()
    {
        GetProvider().oerjm -= OnGetContentStream;

    }

    private void AttachSurrogateRequired()
    {
        GetProvider().cnmdb += OnSurrogateRequired;

    }

    private void DetachSurrogateRequired()
    {
        GetProvider().cnmdb -= OnSurrogateRequired;

    }

    /// <summary>
    /// Hooks OnLockProperty, which uses CreateItemsFilter, unlike the lock acquire and release
    /// events.
    /// </summary>
    private void AttachLockProperty()
    {
        GetProvider().utevr += OnLockProperty;

    }

    private void DetachLockProperty()
    {
        GetProvider().utevr -= OnLockProperty;

    }

    private void AttachSetSize()
    {
        GetProvider().ohsch += OnSetSize;

    }

    private void DetachSetSize()
    {
        GetProvider().ohsch -= OnSetSize;

    }

    private void AttachInsertData()
    {
        GetProvider().clvhm += OnInsertData;

    }

    private void DetachInsertData()
    {
        GetProvider().clvhm -= OnInsertData;

    }

    private void AttachClearAllData()
    {
        GetProvider().fyrwv += OnClearAllData;

    }

    private void DetachClearAllData()
    {
        GetProvider().fyrwv -= OnClearAllData;

    }

    private void AttachMetadataUpdateRequested()
    {
        GetProvider().hkvup += OnMetadataUpdateRequested;

    }

    private void DetachMetadataUpdateRequested()
    {
        GetProvider().hkvup -= OnMetadataUpdateRequested;

    }

    private void AttachMetadataUpdated()
    {
        GetProvider().vqunv += OnMetadataUpdated;

    }

    private void DetachMetadataUpdated()
    {
        GetProvider().vqunv -= OnMetadataUpdated;

    }

    private void AttachClearPreview()
    {
        GetProvider().bonbw += OnClearPreview;

    }

    private void DetachClearPreview()
    {
        GetProvider().bonbw -= OnClearPreview;

    }

    /// <summary>
    /// The read and write stream handlers use different provider events (hoith and cdafk) but build
    /// the same kyhtm argument.
    /// </summary>
    private void AttachReadStreamRequested()
    {
        GetProvider().hoith += OnReadStreamRequested;

    }

    private void DetachReadStreamRequested()
    {
        GetProvider().hoith -= OnReadStreamRequested;

    }

    private void AttachWriteStreamRequested()
    {
        GetProvider().cdafk += OnWriteStreamRequested;

    }

    private void DetachWriteStreamRequested()
    {
        GetProvider().cdafk -= OnWriteStreamRequested;

    }

    private void AttachClearData()
    {
        GetProvider().afnng += OnClearData;

    }

    private void DetachClearData()
    {
        GetProvider().afnng -= OnClearData;

    }

    private void AttachUpdateContentData()
    {
        GetProvider().jfcoz += OnUpdateContentData;

    }

    private void DetachUpdateContentData()
    {
        GetProvider().jfcoz -= OnUpdateContentData;

    }

    private void AttachUpdateCustomData()
    {
        GetProvider().roskv += OnUpdateCustomData;

    }

    private void DetachUpdateCustomData()
    {
        GetProvider().roskv -= OnUpdateCustomData;

    }

    /// <summary>
    /// Hooks the cancelable download handler on the provider's nfkgw.
    /// </summary>
    private void AttachDownloadContentRequired()
    {
        GetProvider().nfkgw += OnDownloadContentRequired;

    }

    private void DetachDownloadContentRequired()
    {
        GetProvider().nfkgw -= OnDownloadContentRequired;

    }

    private void AttachReadContentText()
    {
        GetProvider().swjfk += OnReadContentText;

    }

    private void DetachReadContentText()
    {
        GetProvider().swjfk -= OnReadContentText;

    }

    /// <summary>
    /// Hooks the custom-text reader, which mirrors the content-text reader except for its key and
    /// provider event.
    /// </summary>
    private void AttachReadCustomText()
    {
        GetProvider().xtgbl += OnReadCustomText;

    }

    private void DetachReadCustomText()
    {
        GetProvider().xtgbl -= OnReadCustomText;

    }
/// <summary>
/// Disposes only the handler store; the provider passed to the constructor is not disposed here.
/// </summary>
public void Dispose()
{
eventHandlers.Dispose();
}

/// <summary>
/// A keyed handler store shared by all event accessors and both Raise methods; created with the
/// object and never replaced.
/// </summary>
private readonly cevfz eventHandlers = new cevfz();
/// <summary>
/// Set once in the constructor after the null check, so it is never null while the object exists.
/// </summary>
private readonly pzunc provider;
}
}
