/*
 * Builds three groups of terminal pieces: color pens and image handles with a drawing surface
 * whose wszvf version draws nothing, a wrapper around an nrhpb console, and an adapter that reads
 * and writes text over a ShellChannel. wmmez puts itself in the console's mfved slot and keeps the
 * previous value as inner. It locks on the console's gdnnj object, so each console-changing call
 * flushes queued zouyc events, then runs kunee, the change, ptwek and gauay. knwfl receives raw
 * bytes into a fixed buffer, decodes them into a text buffer that is read one char at a time, and
 * puts all outgoing traffic on a separate lock, so sending never waits on the receive lock.
 * Closing the channel clears the buffers and detaches it, after which reads return nothing and
 * sends do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using Rebex;
using Rebex.TerminalEmulation;

namespace alvodor
{
    /// <summary>
    /// Holds a fixed Color for the object's lifetime. Dispose and the finalizer both route through
    /// gkeiz, with disposing true only on the explicit Dispose path, and Dispose suppresses
    /// finalization so a disposed instance is not finalized again.
    /// </summary>
    internal abstract class xhxhq : IDisposable
    {
        private readonly Color color;

        public xhxhq(Color color)
        {
            this.color = color;
        }

        public Color ffvod
        {
            get { return color; }
        }

        /// <summary>
        /// Returns the color packed as a 32-bit ARGB value; for example opaque red (255, 255, 0, 0)
        /// gives 0xFFFF0000, which is -65536 as an int.
        /// </summary>
        public int gohpc()
        {
            return color.ToArgb();
        }

        /// <summary>
        /// Override hook for releasing resources. disposing is true from Dispose and false from the
        /// finalizer, so overrides should touch other managed objects only when it is true.
        /// </summary>
        protected virtual void gkeiz(bool disposing)
        {
        }

        public void Dispose()
        {
            gkeiz(true);
            GC.SuppressFinalize(this);
        }

        ~xhxhq()
        {
            gkeiz(false);
        }
    }

    /// <summary>
    /// Concrete pen with no resources of its own; wszvf.jpruo hands these out.
    /// </summary>
    internal class hsgue : xhxhq
    {
        public hsgue(Color color)
            : base(color)
        {
        }
    }

    /// <summary>
    /// Abstract drawing target: subclasses must supply the abstract members, while avayn defaults
    /// to false and the other virtual hooks default to doing nothing. Dispose follows the same
    /// pattern as xhxhq, routing through lqkit.
    /// </summary>
    internal abstract class upwyp : IDisposable
    {
        public abstract Rectangle[] vxgjj(int x, int y, int w, int h, int fontWidth, int fontHeight);

        public abstract void vxiuf(xhxhq npen, int x, int width, int height, int style);

        public abstract void mvwkp(int srcx, int y, int dstx, egxeg image, zhxvx opacity, xhxhq color1, xhxhq color2);

        public abstract xhxhq jpruo(Color color);

        public abstract egxeg mynaz(rgjqz image);

        public virtual bool avayn
        {
            get { return false; }
        }

        public virtual void nhpmz(int width, int height)
        {
        }

        public virtual void zivwd()
        {
        }

        public virtual void hddiz()
        {
        }

        public virtual void qlynx()
        {
        }

        public void Dispose()
        {
            lqkit(true);
            GC.SuppressFinalize(this);
        }

        ~upwyp()
        {
            lqkit(false);
        }

        protected virtual void lqkit(bool disposing)
        {
        }
    }

    /// <summary>
    /// Surface that renders nothing. It reports avayn as true, returns null from vxgjj and mynaz,
    /// and ignores every draw and lifecycle call. Only jpruo produces a real object, an hsgue
    /// holding the requested color, so callers of vxgjj and mynaz on this type must handle null.
    /// </summary>
    internal class wszvf : upwyp
    {
        public override bool avayn
        {
            get { return true; }
        }

        public override Rectangle[] vxgjj(int x, int y, int w, int h, int fontWidth, int fontHeight)
        {
            return null;
        }

        public override void vxiuf(xhxhq npen, int x, int width, int height, int style)
        {
        }

        public override void mvwkp(int srcx, int y, int dstx, egxeg image, zhxvx opacity, xhxhq color1, xhxhq color2)
        {
        }

        public override void nhpmz(int width, int height)
        {
        }

        public override void zivwd()
        {
        }

        public override void hddiz()
        {
        }

        public override void qlynx()
        {
        }

        public override xhxhq jpruo(Color color)
        {
            return new hsgue(color);
        }

        public override egxeg mynaz(rgjqz image)
        {
            return null;
        }
    }

    /// <summary>
    /// Abstract image handle exposing two integer properties; Dispose and meexj are virtual no-ops
    /// that subclasses may override.
    /// </summary>
    internal abstract class egxeg : IDisposable
    {
        public abstract int cmiak { get; }

        public abstract int gstor { get; }

        public virtual void Dispose()
        {
        }

        public virtual void meexj()
        {
        }
    }

    /// <summary>
    /// Sits between an nrhpb console and the console's previous mfved handler, forwarding
    /// notifications to that handler while adding event batching and coalesced invalidation.
    /// </summary>
    internal class wmmez : xwqgc, ifrkm
    {
        private readonly nrhpb console;
        private readonly ifrkm inner;
        private readonly object syncRoot;
        /// <summary>
        /// Queued zouyc events not yet given to the console; FlushEvents hands the whole list to
        /// console.anpwa and empties it under syncRoot.
        /// </summary>
        private List<zouyc> pendingEvents;
        /// <summary>
        /// Row value read from console.nnkxk, refreshed after each flush that delivers events and
        /// after operations that can move it; nnkxk and fumrn return it.
        /// </summary>
        private int cachedRow;
        /// <summary>
        /// When set, the nnkxk, fumrn and rsebr getters flush and call ptwek before reading;
        /// FlushEvents clears it.
        /// </summary>
        private bool dirty;
        /// <summary>
        /// Set by ifrkm.gltal and consumed by jllov. It is guarded by invalidateLock rather than
        /// syncRoot, so requesting an invalidation never waits on console work.
        /// </summary>
        private bool invalidatePending;
        private object invalidateLock;

        int xwqgc.lqsud
        {
            get { return console.lqsud; }
            // Each state-changing setter flushes queued events under the console lock first, so
            // they reach the console before the new value takes effect.
            set
            {
                lock (syncRoot)
                {
                    FlushEvents();
                    console.lqsud = value;
                }
            }
        }

        int xwqgc.ljmjk
        {
            get { return console.ljmjk; }
            set
            {
                lock (syncRoot)
                {
                    FlushEvents();
                    console.ljmjk = value;
                }
            }
        }

        ConsoleUnderline xwqgc.jjxqi
        {
            get { return console.jjxqi; }
            set
            {
                lock (syncRoot)
                {
                    FlushEvents();
                    console.jjxqi = value;
                }
            }
        }

        tugme xwqgc.iwppn
        {
            get { return console.iwppn; }
            set
            {
                lock (syncRoot)
                {
                    FlushEvents();
                    console.iwppn = value;
                }
            }
        }

        bwrpc xwqgc.dtzqf
        {
            get { return console.dtzqf; }
        }

        public omgye swear
        {
            get { return console.swear; }
            set
            {
                lock (syncRoot)
                {
                    FlushEvents();
                    console.swear = value;
                }
            }
        }

        bool xwqgc.jbxbi
        {
            get { return console.jbxbi; }
            set
            {
                lock (syncRoot)
                {
                    FlushEvents();
                    console.jbxbi = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other setters, this one neither locks nor flushes.
        /// </summary>
        public bool hnrqd
        {
            get { return console.hnrqd; }
            set { console.hnrqd = value; }
        }

        public int yuexy
        {
            get { return console.yuexy; }
        }

        public int jckcr
        {
            get { return console.jckcr; }
        }

        public int nnkxk
        {
            get
            {
                int num;
                lock (syncRoot)
                {
                    if (dirty)
                    {
                        FlushEvents();
                        ptwek();
                    }
                    num = cachedRow;
                }
                return num;
            }
        }

        public int fumrn
        {
            get
            {
                int num;
                lock (syncRoot)
                {
                    if (dirty)
                    {
                        FlushEvents();
                        ptwek();
                    }
                    // Clamps the row to the last valid one: with yuexy 24, a cachedRow of 24 or
                    // more reads as 23, while 10 reads as 10.
                    num = cachedRow >= console.yuexy ? console.yuexy - 1 : cachedRow;
                }
                return num;
            }
        }

        public int rsebr
        {
            get
            {
                int num;
                lock (syncRoot)
                {
                    if (dirty)
                    {
                        FlushEvents();
                        ptwek();
                    }
                    num = console.rsebr;
                }
                return num;
            }
        }

        int xwqgc.rmmuj
        {
            get { return console.rmmuj; }
        }

        int xwqgc.txbfz
        {
            get { return console.txbfz; }
        }

        /// <summary>
        /// Order matters: the previous mfved is saved before the wrapper replaces it, so forwarded
        /// calls reach the earlier handler and not the wrapper itself. syncRoot is the console's
        /// gdnnj object, so locking here shares one lock object with the console.
        /// </summary>
        public wmmez(nrhpb console)
        {
            this.console = console;
            syncRoot = this.console.gdnnj;
            inner = this.console.mfved;
            this.console.mfved = this;
            pendingEvents = new List<zouyc>();
            cachedRow = this.console.nnkxk;
            dirty = false;
            this.console.uvfej += OnBeforeUpdate;
            this.console.twotb += OnAfterUpdate;
            invalidateLock = new object();
        }

        /// <summary>
        /// Runs before a console update. It flushes queued events and then calls the kunee hook,
        /// the same opening steps the wrapper's own operations take.
        /// </summary>
        private void OnBeforeUpdate(object sender, EventArgs e)
        {
            FlushEvents();
            kunee();
        }

        /// <summary>
        /// Runs after a console update. It rereads the row and then calls ptwek, rtjxt and gauay
        /// with qgwxt.nhnvp, without taking syncRoot itself.
        /// </summary>
        private void OnAfterUpdate(object sender, EventArgs e)
        {
            cachedRow = console.nnkxk;
            ptwek();
            rtjxt();
            gauay(qgwxt.nhnvp);
        }

        public void igjhe()
        {
            console.bbuqc();
        }

        public void qmauu()
        {
            console.qwgkc();
        }

        public void nsfca()
        {
            console.fcxln();
        }

        public void ruihv()
        {
            console.kmmqr();
        }

        /// <summary>
        /// Each console-changing operation below runs one sequence under syncRoot: flush events,
        /// kunee, the console call, ptwek, then gauay with a region kind. bbpwn and fgkrf also
        /// reread cachedRow because they can move the row.
        /// </summary>
        public void bbpwn(int newLineCount, int startRow)
        {
            lock (syncRoot)
            {
                FlushEvents();
                kunee();
                console.bbpwn(newLineCount, startRow);
                cachedRow = console.nnkxk;
                ptwek();
                gauay(qgwxt.pzlxj);
            }
        }

        public void ylsiz(int startCol, int startRow, int endCol, int endRow)
        {
            lock (syncRoot)
            {
                FlushEvents();
                kunee();
                console.ylsiz(startCol, startRow, endCol, endRow);
                ptwek();
                // Picks qgwxt.nhnvp only when the console's rsebr equals startRow and endRow is at
                // most 1, and qgwxt.pzlxj otherwise. For example, rsebr 5, startRow 5 and endRow 0
                // give nhnvp, but endRow 2 gives pzlxj.
                gauay(console.rsebr == startRow && endRow <= 1 ? qgwxt.nhnvp : qgwxt.pzlxj);
            }
        }

        public void kiwta(int removeFrom, int removeTo, int startCol, int startRow, int endCol, int endRow)
        {
            lock (syncRoot)
            {
                FlushEvents();
                kunee();
                console.kiwta(removeFrom, removeTo, startCol, startRow, endCol, endRow);
                ptwek();
                gauay(qgwxt.nhnvp);
            }
        }

        public void bspva(azfzd item)
        {
            lock (syncRoot)
            {
                FlushEvents();
                kunee();
                console.bspva(item);
                ptwek();
                gauay(qgwxt.nhnvp);
            }
        }

        public void fgkrf(bwrpc geometry, bool clearScreen)
        {
            lock (syncRoot)
            {
                FlushEvents();
                kunee();
                console.fgkrf(geometry, clearScreen);
                cachedRow = console.nnkxk;
                ptwek();
                gauay(qgwxt.nhnvp);
            }
        }

        public void lkkbn(giehd charAttributes)
        {
            lock (syncRoot)
            {
                FlushEvents();
                kunee();
                console.lkkbn(charAttributes);
                ptwek();
                gauay(qgwxt.nhnvp);
            }
        }

        void xwqgc.nhlkf(int col, int row)
        {
            console.nhlkf(col, row);
        }

        /// <summary>
        /// Flushes queued events, then delivers any pending invalidation to inner.
        /// </summary>
        public void jyccd()
        {
            FlushEvents();
            jllov();
        }

        /// <summary>
        /// The lock on syncRoot is reentrant, so callers that already hold it can call this.
        /// cachedRow is reread only when events were actually flushed, but dirty is cleared either
        /// way.
        /// </summary>
        private void FlushEvents()
        {
            lock (syncRoot)
            {
                if (pendingEvents.Count > 0)
                {
                    console.anpwa(pendingEvents);
                    pendingEvents.Clear();
                    cachedRow = console.nnkxk;
                }
                dirty = false;
            }
        }

        /// <summary>
        /// Hooks for subclasses; the base versions below do nothing.
        /// </summary>
        protected virtual void ptwek()
        {
        }

        protected virtual void astip(zouyc evt, bool printable)
        {
        }

        protected virtual void mhdti()
        {
        }

        protected virtual void kunee()
        {
        }

        protected virtual void gauay(qgwxt newRect)
        {
        }

        protected virtual void rtjxt()
        {
        }

        /// <summary>
        /// Returns true only for the six bitsw values listed and false for every other value.
        /// </summary>
        private static bool IsControlCharacter(zouyc e)
        {
            switch (e.bitsw)
            {
                case 7:
                case 8:
                case 9:
                case 10:
                case 13:
                case 127:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Coalesces invalidation requests. The unlocked check is a cheap early exit; the flag is
        /// then tested and cleared under invalidateLock, so two concurrent callers cannot both act
        /// on one request. inner.gltal is called outside the lock, and several gltal calls before
        /// one jllov produce a single inner.gltal.
        /// </summary>
        public void jllov()
        {
            if (!invalidatePending)
                return;

            bool invalidated;
            lock (invalidateLock)
            {
                invalidated = invalidatePending;
                invalidatePending = false;
            }

            if (invalidated)
                inner.gltal();
        }

        /// <summary>
        /// Records an invalidation request instead of passing it on at once; jllov delivers it
        /// later.
        /// </summary>
        void ifrkm.gltal()
        {
            lock (invalidateLock)
            {
                invalidatePending = true;
            }
        }

        /// <summary>
        /// Forwards to inner; the wrapper's own ifrkm.hctvi below ignores the call.
        /// </summary>
        public void hhawk()
        {
            inner.hctvi();
        }

        void ifrkm.hctvi()
        {
        }

        void ifrkm.lpyob(ref int cursorRow, ref int cursorCol, bool visible, out CursorStyle cursorStyle)
        {
            inner.lpyob(ref cursorRow, ref cursorCol, visible, out cursorStyle);
        }

        /// <summary>
        /// Brings the console up to date (flush, then ptwek) before handing the action request to
        /// inner.pnyjd.
        /// </summary>
        void xwqgc.bqlts(ActionRequestEventArgs e)
        {
            FlushEvents();
            ptwek();

            inner.pnyjd(e);
        }

        void ifrkm.pnyjd(ActionRequestEventArgs e)
        {
        }

        vklfo xwqgc.vqmaa
        {
            get { return console.vqmaa; }
            // Setting an equal value does nothing; only a real change stores it and notifies inner
            // through vprdf.
            set
            {
                if (console.vqmaa == value)
                    return;

                console.vqmaa = value;
                inner.vprdf();
            }
        }

        void ifrkm.vprdf()
        {
        }
    }

    /// <summary>
    /// Adapter over a ShellChannel that serves decoded chars, raw bytes and outgoing text; channel
    /// may be null, in which case status properties report false or zero and sends are dropped.
    /// Getters copy channel into a local before the null check, so a concurrent vluwi clearing the
    /// field cannot cause a null dereference between check and use.
    /// </summary>
    internal class knwfl : zjpmb, cpzns, tcseg, eppeu
    {
        private readonly object syncRoot;
        /// <summary>
        /// Raw received bytes. The first byteCount of them are still undecoded: either a partial
        /// multi-byte sequence carried over or bytes put back through nazen.
        /// </summary>
        private readonly byte[] byteBuffer;
        /// <summary>
        /// Scratch output for decoding. In the table-lookup mode it is indexed by byte value, and
        /// it is passed to EncodingTools.ndlay when the encoding is chosen.
        /// </summary>
        private readonly char[] charBuffer;
        private int byteCount;
        private bool hasPutBack;
        /// <summary>
        /// Reused for Pick-mode encoding, and also serves as the lock that keeps all outgoing
        /// channel calls from interleaving.
        /// </summary>
        private readonly MemoryStream sendStream;
        /// <summary>
        /// Decoded chars not yet read; textPosition is the index of the next char ylsqg returns.
        /// </summary>
        private readonly StringBuilder textBuffer;
        private int textPosition;
        private ShellChannel channel;
        private TerminalOptions options;
        private hwngj decodingMode;
        private Encoding encoding;
        private Decoder decoder;
        /// <summary>
        /// Exit code recorded on a graceful close of a RemoteExecute channel; empty otherwise.
        /// </summary>
        private int? remoteExitCode;

        public bool jnlfr
        {
            get { return channel != null; }
        }

        public ShellChannel qgcjg
        {
            get { return channel; }
        }

        public bool maawn
        {
            get
            {
                ShellChannel shellChannel = channel;
                if (shellChannel == null)
                    return false;
                return shellChannel.Connected;
            }
        }

        public zfikz skahl
        {
            get
            {
                ShellChannel shellChannel = channel;
                if (shellChannel == null)
                    return zfikz.bdkog;
                return shellChannel.wdpnq;
            }
        }

        bool tcseg.shsqd
        {
            get
            {
                ShellChannel shellChannel = channel;
                if (shellChannel == null)
                    return false;
                return shellChannel.oyvwh;
            }
            set
            {
                ShellChannel shellChannel = channel;
                if (shellChannel != null)
                    shellChannel.oyvwh = value;
            }
        }

        bool eppeu.nfwfp
        {
            get
            {
                ShellChannel shellChannel = channel;
                if (shellChannel == null)
                    return false;
                return shellChannel.dypss;
            }
            set
            {
                ShellChannel shellChannel = channel;
                if (shellChannel != null)
                    shellChannel.dypss = value;
            }
        }

        /// <summary>
        /// Buffers are sized once; ppezn then selects ASCII because options are still null.
        /// </summary>
        public knwfl()
        {
            syncRoot = new object();
            byteBuffer = new byte[32768];
            charBuffer = new char[256];
            sendStream = new MemoryStream(4);
            textBuffer = new StringBuilder();
            ((cpzns)this).ppezn();
        }

        /// <summary>
        /// Attaching a channel discards the buffered bytes and chars and any exit code recorded
        /// from the previous channel.
        /// </summary>
        public void poqsm(ShellChannel channel)
        {
            lock (syncRoot)
            {
                byteCount = 0;
                textBuffer.Length = 0;
                textPosition = 0;
                this.channel = channel;
                remoteExitCode = new int?();
            }
        }

        public TerminalOptions euauk
        {
            get { return options; }
        }

        /// <summary>
        /// After new options, ppezn rebuilds the decoder only if the encoding changed; otherwise
        /// the partial decode state is kept.
        /// </summary>
        public void fpkcs(TerminalOptions options)
        {
            this.options = options;
            ((cpzns)this).ppezn();
        }

        int cpzns.cyepv
        {
            // Unread chars plus one if any raw bytes wait undecoded. For example, 10 buffered
            // chars with 4 read and 2 leftover bytes give 7. svulm and nazen require this to be
            // zero.
            get { return textBuffer.Length - textPosition + (byteCount == 0 ? 0 : 1); }
        }

        /// <summary>
        /// Returns 1 when data is waiting, 0 when the wait times out, and -1 when there is no
        /// channel or the poll reports anything else, closing the channel gracefully in that last
        /// case.
        /// </summary>
        public int frcci(int microSeconds)
        {
            lock (syncRoot)
            {
                if (channel == null)
                    return -1;

                switch (channel.Poll(microSeconds))
                {
                    case PollResult.NoData:
                        return 0;
                    case PollResult.DataAvailable:
                        return 1;
                    default:
                        vluwi(true);
                        return -1;
                }
            }
        }

        bool cpzns.ugtpn
        {
            get
            {
                lock (syncRoot)
                {
                    // Put-back bytes are decoded first so they count as available text.
                    if (hasPutBack)
                        ymgcn(textBuffer);

                    if (textBuffer.Length > textPosition)
                        return true;
                    // With nothing buffered, availability falls back to whether the channel is
                    // still connected.
                    return maawn;
                }
            }
        }

        /// <summary>
        /// Same as frcci, but answers 1 at once without polling when decoded chars are already
        /// waiting.
        /// </summary>
        int cpzns.bsvus(int microSeconds)
        {
            lock (syncRoot)
            {
                if (hasPutBack)
                    ymgcn(textBuffer);

                if (textBuffer.Length > textPosition)
                    return 1;
                return frcci(microSeconds);
            }
        }

        public int blqls
        {
            get
            {
                ShellChannel shellChannel = channel;
                if (shellChannel != null)
                    return shellChannel.TerminalWidth;
                return 0;
            }
        }

        public int zgvgm
        {
            get
            {
                ShellChannel shellChannel = channel;
                if (shellChannel != null)
                    return shellChannel.TerminalHeight;
                return 0;
            }
        }

        Encoding cpzns.vnibc
        {
            get { return encoding; }
        }

        /// <summary>
        /// Returns false and keeps the current decoder when the encoding is unchanged. Otherwise it
        /// replaces the decoder, dropping any partial sequence the old one held, and recomputes the
        /// decoding mode.
        /// </summary>
        bool cpzns.ppezn()
        {
            Encoding newEncoding = options != null ? options.Encoding : EncodingTools.ASCII;
            if (encoding == newEncoding)
                return false;

            encoding = newEncoding;
            decoder = encoding.GetDecoder();
            decodingMode = EncodingTools.ndlay(encoding, charBuffer);

            return true;
        }

        bool cpzns.ylsqg(out char c, out int left)
        {
            lock (syncRoot)
            {
                int length = textBuffer.Length - textPosition;
                // Empty buffer: reset to the start and block on ymgcn until at least one char is
                // decoded. ymgcn returns 0 both for an incomplete multi-byte sequence and when the
                // channel closes; only the closed case, where channel is now null, ends the loop
                // with false.
                if (length == 0)
                {
                    textPosition = 0;
                    textBuffer.Length = 0;
                    while (ymgcn(textBuffer) == 0)
                    {
                        if (channel != null)
                        {
                            // Only part of a character arrived so far; receive more.
                            continue;
                        }
                        c = '\0';
                        left = 0;
                        return false;
                    }
                }
                else if (length < 32 && channel != null
                    && channel.Poll(0) == PollResult.DataAvailable)
                {
                    // Fewer than 32 chars left and more data waiting: drop the already-read prefix
                    // and append a fresh batch. A receive that ends the channel runs vluwi, which
                    // empties textBuffer, so the snapshot restores the unread chars and the read
                    // below still succeeds.
                    textBuffer.Remove(0, textPosition);
                    textPosition = 0;
                    string pending = textBuffer.ToString();
                    ymgcn(textBuffer);
                    if (textBuffer.Length == 0)
                        textBuffer.Append(pending);
                }

                c = textBuffer[textPosition++];
                // left tells the caller how many chars remain before another receive is needed.
                left = textBuffer.Length - textPosition;

                return true;
            }
        }

        /// <summary>
        /// Decodes into sb and returns the number of chars appended. On the put-back path it
        /// decodes the held bytes without receiving; otherwise it receives after any carried-over
        /// bytes. A zero-byte receive closes the channel and returns 0.
        /// </summary>
        public int ymgcn(StringBuilder sb)
        {
            lock (syncRoot)
            {
                if (hasPutBack)
                {
                    hasPutBack = false;
                }
                else
                {
                    if (channel == null)
                        return 0;
                    // New bytes go after the first byteCount bytes, so a partial sequence kept
                    // from the last call is completed by the new data.
                    int count = channel.Receive(byteBuffer, byteCount, byteBuffer.Length - byteCount);
                    if (count == 0)
                    {
                        vluwi(true);
                        return 0;
                    }
                    byteCount += count;
                }


                int result = 0;

                for (int i = 0; i < byteCount; )
                {
                    char ch;
                    switch (decodingMode)
                    {
                        // Stateful decoder mode: bytes go through in chunks of at most
                        // charBuffer.Length (256), and flush false lets the decoder keep an
                        // incomplete sequence for the next call.
                        case hwngj.ndqxo:
                            int length = Math.Min(byteCount - i, charBuffer.Length);
                            int charCount = decoder.GetChars(byteBuffer, i, length, charBuffer, 0, false);
                            sb.Append(charBuffer, 0, charCount);
                            result += charCount;
                            i += length;
                            continue;
                        case hwngj.ndvki:
                            {
                                // Manual multi-byte mode: a byte under 128 maps straight to a
                                // char. A lead byte matching 110xxxxx, 1110xxxx or 11110xxx sets
                                // the sequence length to 2, 3 or 4, and any other byte becomes
                                // U+FFFD.
                                int and = byteBuffer[i];
                                if (and < 128)
                                {
                                    ch = (char)and;
                                    i++;
                                }
                                else
                                {
                                    if ((and & 0xe0) == 0xc0)
                                        and = 2;
                                    else if ((and & 0xf0) == 0xe0)
                                        and = 3;
                                    else if ((and & 0xf8) == 0xf0)
                                        and = 4;
                                    else
                                    {
                                        ch = '\xfffd'; // invalid character value
                                        i++;
                                        break;
                                    }

                                    // Sequence cut off at the end of the data: move its bytes to
                                    // the front and stop, returning only what was already decoded.
                                    // For example, byteCount 5, i 3 and a length of 3 keep 2 bytes
                                    // and set byteCount to 2.
                                    if (i + and - 1 >= byteCount)
                                    {
                                        int bufferedBytes = byteCount - i;
                                        Array.Copy(byteBuffer, i, byteBuffer, 0, bufferedBytes);
                                        byteCount = bufferedBytes;
                                        return result;
                                    }

                                    {
                                        // A complete sequence is decoded on its own; a 4-byte one
                                        // can yield two chars, so decodedCount rather than 1 is
                                        // added.
                                        int decodedCount = encoding.GetChars(byteBuffer, i, and, charBuffer, 0);
                                        sb.Append(charBuffer, 0, decodedCount);
                                        result += decodedCount;
                                        i += and;
                                        continue;
                                    }
                                }
                                break;
                            }
                        default:
                            // Single-byte mode: each byte indexes charBuffer directly.
                            ch = charBuffer[byteBuffer[i++]];
                            break;
                    }

                    sb.Append(ch);
                    result++;
                }

                // Every byte was consumed, so none carry over to the next call.
                byteCount = 0;
                return result;
            }
        }

        /// <summary>
        /// Raw receive that bypasses decoding. It is allowed only when no decoded chars or
        /// undecoded bytes are pending, and a zero-byte result closes the channel.
        /// </summary>
        int cpzns.svulm(byte[] buffer, int offset, int count)
        {
            lock (syncRoot)
            {
                if (((cpzns)this).cyepv > 0)
                    throw new InvalidOperationException("Receive method called in invalid state of the channel.");

                if (channel == null)
                    return 0;

                int num = channel.Receive(buffer, offset, count);
                if (num == 0)
                    vluwi(true);

                return num;
            }
        }

        /// <summary>
        /// Returns bytes so the next ymgcn decodes them before receiving. Since nothing may be
        /// pending, they land at the start of byteBuffer, and exceeding its 32768 bytes throws.
        /// </summary>
        void cpzns.nazen(byte[] bytes, int offset, int count)
        {
            lock (syncRoot)
            {
                if (((cpzns)this).cyepv > 0)
                    throw new InvalidOperationException("PutBack method called in invalid state of the channel.");

                if (channel == null)
                    return;

                if (byteCount + count > byteBuffer.Length)
                    throw new InvalidOperationException("Not enough space in buffer.");

                Array.Copy(bytes, offset, byteBuffer, byteCount, count);
                byteCount += count;
                hasPutBack = true;
            }
        }

        /// <summary>
        /// Encodes and sends text under the sendStream lock; does nothing when no channel is
        /// attached.
        /// </summary>
        public void ewqki(string text)
        {
            if (text == null)
                throw new ArgumentNullException("data");

            ShellChannel shellChannel = channel;
            if (shellChannel == null)
                return;

            lock (sendStream)
            {
                if (options.FunctionKeysMode == FunctionKeysMode.Pick)
                {
                    sendStream.SetLength(0L);

                    // Sized to hold the encoding of one char or one surrogate pair.
                    byte[] bytes = new byte[options.Encoding.GetMaxByteCount(2)];
                    for (int i = 0; i < text.Length; i++)
                    {
                        // In Pick mode, chars U+E000..U+E0FF carry a raw byte in their low 8 bits
                        // and are sent as that single byte. Example: U+E01B sends 0x1B. Every
                        // other char (or surrogate pair) goes through the configured encoding on
                        // its own.
                        if (text[i] >= 0xe000 && text[i] <= 0xe0ff)
                        {
                            sendStream.WriteByte((byte)(text[i] & 0xff));
                        }
                        else
                        {
                            var n = char.IsSurrogatePair(text, i) ? 2 : 1;
                            var count = options.Encoding.GetBytes(text, i, n, bytes, 0);
                            sendStream.Write(bytes, 0, count);
                            i += n - 1;
                        }
                    }

                    // GetBuffer exposes the backing array, which can be longer than the data, so
                    // the length comes from sendStream.Length.
                    shellChannel.Send(sendStream.GetBuffer(), 0, (int)sendStream.Length);
                }
                else
                {
                    // Outside Pick mode the whole string is encoded at once, with no special
                    // handling of any chars.
                    byte[] bytes = options.Encoding.GetBytes(text);
                    shellChannel.Send(bytes, 0, bytes.Length);
                }
            }
        }

        public void ozqwo(byte[] data)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            ShellChannel shellChannel = channel;
            if (shellChannel == null)
                return;

            // Byte sends share the sendStream lock with text sends, resizes, breaks and
            // keep-alives, so their bytes never interleave.
            lock (sendStream)
                shellChannel.Send(data, 0, data.Length);
        }

        public void xvjjv(byte[] data, int position, int length)
        {
            if (data == null)
                throw new ArgumentNullException("data");

            ShellChannel shellChannel = channel;
            if (shellChannel == null)
                return;

            lock (sendStream)
                shellChannel.Send(data, position, length);
        }

        /// <summary>
        /// Empty text is skipped before it reaches the send method.
        /// </summary>
        void zjpmb.wcttb(string text)
        {
            if (text == null || text.Length == 0)
                return;
            ewqki(text);
        }

        /// <summary>
        /// Zero-length data is skipped before it reaches the send method.
        /// </summary>
        void zjpmb.gztax(byte[] data, int offset, int length)
        {
            if (length == 0)
                return;
            xvjjv(data, offset, length);
        }

        void cpzns.qrtca()
        {
            vluwi(true);
        }

        /// <summary>
        /// A graceful close calls Close and, for a RemoteExecute channel, then records its
        /// ExitCode; otherwise the channel is disposed. Either way the buffers are reset and the
        /// channel is detached, so a second call returns at once.
        /// </summary>
        public void vluwi(bool gracefully)
        {
            lock (syncRoot)
            {
                if (channel == null)
                    return;

                if (gracefully)
                {
                    channel.Close();
                    if ((channel.Options & ShellChannelOptions.RemoteExecute) != 0)
                        remoteExitCode = new int?(channel.ExitCode);
                }
                else
                {
                    channel.Dispose();
                }

                byteCount = 0;
                textBuffer.Length = 0;
                textPosition = 0;
                channel = null;
            }
        }

        /// <summary>
        /// Logging goes through the channel and is dropped when none is attached.
        /// </summary>
        public void ehcxk(LogLevel level, string format, params object[] args)
        {
            ShellChannel shellChannel = channel;
            if (shellChannel == null)
                return;
            shellChannel.qniqb(level, format, args);
        }

        public void kyxat(int width, int height)
        {
            ShellChannel shellChannel = channel;
            if (shellChannel == null)
                return;

            // Terminal resize shares the send lock so it cannot split an outgoing write.
            lock (sendStream)
                shellChannel.SetTerminalSize(width, height);
        }

        public void bkitk(int milliseconds)
        {
            ShellChannel shellChannel = channel;
            if (shellChannel == null)
                return;

            lock (sendStream)
                shellChannel.SendBreak(milliseconds);
        }

        public void wnmsk()
        {
            ShellChannel shellChannel = channel;
            if (shellChannel == null)
                return;

            lock (sendStream)
                shellChannel.KeepAlive();
        }

        public int? vdmhp
        {
            get { return remoteExitCode; }
        }

        /// <summary>
        /// Prefers the recorded remote exit code over the given fallback. With 3 recorded and a
        /// fallback of 0 it returns 3; with none recorded it returns 0.
        /// </summary>
        public int vntov(int exitCode)
        {
            if (remoteExitCode.HasValue)
                return remoteExitCode.Value;
            return exitCode;
        }

        /// <summary>
        /// Forwards the extended-data flag to the channel; it reads false and ignores writes when
        /// no channel is attached.
        /// </summary>
        public bool jypai
        {
            get
            {
                ShellChannel shellChannel = channel;
                if (shellChannel == null) return false;
                return shellChannel.TreatExtendedDataAsNormal;
            }
            set
            {
                ShellChannel shellChannel = channel;
                if (shellChannel == null) return;
                shellChannel.TreatExtendedDataAsNormal = value;
            }
        }
    }
}
