/*
 * Wraps a pxmff screen and installs itself as the screen's jznrh handler, keeping the handler it
 * replaced. Nearly every call and property set is forwarded to the screen under the screen's own
 * lock (ypsdt). Queued changes are flushed first, and then protected virtual hooks (vebup, zflvn,
 * enpnn, jpqkg) run that subclasses may override. Notifications from the screen are held in a flag
 * and passed to the previous handler only when mvdqg or xssaf is called. Handler calls the screen
 * makes on this object (mrjbi, ywrid, uscny) do nothing here; the matching forwards happen through
 * gxdsz, mifxg and the kvbxw setter.
 */
using System;
using System.Collections.Generic;
using Rebex.TerminalEmulation;

namespace idwzl
{
    internal class cnumi : fzplg, dnlbu
    {
        /// <summary>
        /// The wrapped screen; all state reads and every mutation go through it.
        /// </summary>
        private readonly pxmff screen;
        /// <summary>
        /// The handler the screen had before this wrapper replaced it; notifications and requests
        /// are forwarded to it.
        /// </summary>
        private readonly dnlbu previousHandler;
        /// <summary>
        /// The same lock object as the screen's ypsdt, so locking here also excludes the screen's
        /// own locked work.
        /// </summary>
        private readonly object syncRoot;
        private List<gkjoe> pendingChanges;
        /// <summary>
        /// Row value copied from screen.zdvhi after each operation that can move it; the zdvhi and
        /// jqzoa getters return this copy.
        /// </summary>
        private int cachedRow;
        private bool flushPending;
        /// <summary>
        /// Set by qjueg and cleared by mvdqg; notifyLock guards both, so one set produces at most
        /// one forwarded notification.
        /// </summary>
        private bool notifyPending;
        private object notifyLock;

        /// <summary>
        /// Each locked setter flushes queued changes before changing the screen, so they are
        /// applied under the old value.
        /// </summary>
        int fzplg.dtoig
        {
            get { return screen.dtoig; }
            set
            {
                lock (syncRoot)
                {
                    Flush();
                    screen.dtoig = value;
                }
            }
        }

        int fzplg.llehy
        {
            get { return screen.llehy; }
            set
            {
                lock (syncRoot)
                {
                    Flush();
                    screen.llehy = value;
                }
            }
        }

        ConsoleUnderline fzplg.akunt
        {
            get { return screen.akunt; }
            set
            {
                lock (syncRoot)
                {
                    Flush();
                    screen.akunt = value;
                }
            }
        }

        kcayb fzplg.qkzgo
        {
            get { return screen.qkzgo; }
            set
            {
                lock (syncRoot)
                {
                    Flush();
                    screen.qkzgo = value;
                }
            }
        }

        uahlm fzplg.okfdp { get { return screen.okfdp; } }

        public wtfif hasmz
        {
            get { return screen.hasmz; }
            set
            {
                lock (syncRoot)
                {
                    Flush();
                    screen.hasmz = value;
                }
            }
        }

        bool fzplg.bnica
        {
            get { return screen.bnica; }
            set
            {
                lock (syncRoot)
                {
                    Flush();
                    screen.bnica = value;
                }
            }
        }

        public bool uozmv
        {
            get { return screen.uozmv; }
            set { screen.uozmv = value; }
        }

        public int gvrfq { get { return screen.gvrfq; } }

        public int zchdv { get { return screen.zchdv; } }

        /// <summary>
        /// Flushes first if a flush is pending, so the returned row reflects every queued change.
        /// </summary>
        public int zdvhi
        {
            get
            {
                lock (syncRoot)
                {
                    if (flushPending)
                    {
                        Flush();
                        vebup();
                    }
                    return cachedRow;
                }
            }
        }

        public int jqzoa
        {
            get
            {
                lock (syncRoot)
                {
                    if (flushPending)
                    {
                        Flush();
                        vebup();
                    }
                    // Clamps the row to the last valid index; for example, with gvrfq 24 and
                    // cachedRow 24 it returns 23.
                    return cachedRow >= screen.gvrfq ? screen.gvrfq - 1 : cachedRow;
                }
            }
        }

        public int aebaa
        {
            get
            {
                lock (syncRoot)
                {
                    if (flushPending)
                    {
                        Flush();
                        vebup();
                    }
                    return screen.aebaa;
                }
            }
        }

        int fzplg.fpzuo { get { return screen.fpzuo; } }

        int fzplg.fjwjt { get { return screen.fjwjt; } }

        public cnumi(pxmff display)
        {
            screen = display;
            // The lock is shared with the screen rather than created here.
            syncRoot = screen.ypsdt;
            // The previous handler must be read before this object replaces it in the next step.
            previousHandler = screen.jznrh;
            screen.jznrh = this;
            pendingChanges = new List<gkjoe>();
            cachedRow = screen.zdvhi;
            flushPending = false;
            screen.xhhye += OnDisplayChanging;
            screen.auzhu += OnDisplayChanged;
            notifyLock = new object();
        }

        /// <summary>
        /// Runs before the screen changes: it applies queued changes and calls the zflvn hook.
        /// </summary>
        void OnDisplayChanging(object sender, EventArgs e)
        {
            Flush();
            zflvn();
        }

        /// <summary>
        /// Runs after the screen changes: it refreshes the cached row and then calls the hooks.
        /// </summary>
        void OnDisplayChanged(object sender, EventArgs e)
        {
            cachedRow = screen.zdvhi;
            vebup();
            jpqkg();
            enpnn(hlxmm.mogrq);
        }

        public void zpuao() { screen.akrih(); }

        public void dizfl() { screen.ghjxs(); }

        public void bvmxh() { screen.cjqrh(); }

        public void weodn() { screen.vvxwo(); }

        /// <summary>
        /// Typical sequence for every mutating forward: flush, zflvn hook, screen call, refresh,
        /// vebup hook, enpnn with a change kind.
        /// </summary>
        public void tzsya(int x, int y)
        {
            lock (syncRoot)
            {
                Flush();
                zflvn();
                screen.tzsya(x, y);
                cachedRow = screen.zdvhi;
                vebup();
                enpnn(hlxmm.jqhns);
            }
        }

        public void hpqgq(int x, int y, int count, int attributeCount)
        {
            lock (syncRoot)
            {
                Flush();
                zflvn();
                screen.hpqgq(x, y, count, attributeCount);
                vebup();
                // Passes 0 when the row being changed is screen.aebaa and at most one attribute is
                // involved, otherwise 1; for example, aebaa 5, y 5, attributeCount 1 gives 0, and
                // attributeCount 2 gives 1.
                enpnn((hlxmm)(screen.aebaa == y && attributeCount <= 1 ? 0 : 1));
            }
        }

        public void tzbkp(int dx, int x0, int x1, int y0, int y1, int flags)
        {
            lock (syncRoot)
            {
                Flush();
                zflvn();
                screen.tzbkp(dx, x0, x1, y0, y1, flags);
                vebup();
                enpnn(hlxmm.mogrq);
            }
        }

        public void mwuvn(ddiee bounds)
        {
            lock (syncRoot)
            {
                Flush();
                zflvn();
                screen.mwuvn(bounds);
                vebup();
                enpnn(hlxmm.mogrq);
            }
        }

        public void qcenm(uahlm attribute, bool fill)
        {
            lock (syncRoot)
            {
                Flush();
                zflvn();
                screen.qcenm(attribute, fill);
                cachedRow = screen.zdvhi;
                vebup();
                enpnn(hlxmm.mogrq);
            }
        }

        public void pzzgi(zmpuy changes)
        {
            lock (syncRoot)
            {
                Flush();
                zflvn();
                screen.pzzgi(changes);
                vebup();
                enpnn(hlxmm.mogrq);
            }
        }

        void fzplg.rgaji(int i, int x)
        {
            screen.rgaji(i, x);
        }

        public void xssaf()
        {
            Flush();
            mvdqg();
        }

        /// <summary>
        /// Hands all queued changes to the screen in one tssqp call, then re-reads the row;
        /// flushPending is cleared even when nothing was queued.
        /// </summary>
        private void Flush()
        {
            lock (syncRoot)
            {
                if (pendingChanges.Count > 0)
                {
                    screen.tssqp(pendingChanges);
                    pendingChanges.Clear();
                    cachedRow = screen.zdvhi;
                }
                flushPending = false;
            }
        }

        protected virtual void vebup() { }
        protected virtual void gxobs(gkjoe changes, bool raiseEvent) { }
        protected virtual void vpomu() { }
        protected virtual void zflvn() { }
        protected virtual void enpnn(hlxmm changeType) { }
        protected virtual void jpqkg() { }

        private static bool IsControlCharacter(gkjoe change)
        {
            switch (change.vcwef)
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
        /// The unlocked check is a fast exit. The flag is then read and cleared under the lock so
        /// that concurrent callers forward only once, and the forward itself happens outside the
        /// lock.
        /// </summary>
        public void mvdqg()
        {
            if (!notifyPending)
                return;
            bool notify;
            lock (notifyLock)
            {
                notify = notifyPending;
                notifyPending = false;
            }
            if (notify)
                previousHandler.qjueg();
        }

        /// <summary>
        /// Called by the screen as its handler; it only records that a notification is owed.
        /// </summary>
        void dnlbu.qjueg()
        {
            lock (notifyLock)
                notifyPending = true;
        }

        public void gxdsz()
        {
            previousHandler.mrjbi();
        }

        /// <summary>
        /// Handler calls from the screen that this wrapper ignores; gxdsz, mifxg and the kvbxw
        /// setter do the forwarding instead.
        /// </summary>
        void dnlbu.mrjbi()
        {
        }

        void dnlbu.wbulc(ref int x, ref int y, bool tracking, out CursorStyle style)
        {
            previousHandler.wbulc(ref x, ref y, tracking, out style);
        }

        /// <summary>
        /// Flushes and runs the vebup hook before passing the request to the previous handler, so
        /// that handler sees current screen state.
        /// </summary>
        void fzplg.mifxg(ActionRequestEventArgs e)
        {
            Flush();
            vebup();
            previousHandler.ywrid(e);
        }

        void dnlbu.ywrid(ActionRequestEventArgs e)
        {
        }

        hcogy fzplg.kvbxw
        {
            get { return screen.kvbxw; }
            set
            {
                // The previous handler is notified only when the value actually changes.
                if (screen.kvbxw == value)
                    return;
                screen.kvbxw = value;
                previousHandler.uscny();
            }
        }

        void dnlbu.uscny()
        {
        }
    }
}
