/*
 * Drives a terminal session. czxmm pulls characters from a channel and feeds them one at a time
 * into an emulator, optionally copying them to a log writer and a capture buffer, while wbihc
 * tests whether received text ends at one of a set of prompts. A caller runs ngmos with a handler,
 * and ProcessAvailableData keeps reading while the channel yields characters. The nested EventSink
 * routes emulator events back into czxmm's shared state: output items go to outputBuffer, data
 * events set stopRequested through the current handler, and anliq writes a log entry and notifies
 * the handler. Log entries produced while the emulator's dfjhr flag is set are queued, then
 * written after the raw characters buffered before them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rebex.TerminalEmulation;

namespace xaaom
{
    /// <summary>
    /// Keeps its own copy of a prompt list and decides whether received text ends at one of those
    /// prompts; instances come from mgdlg.
    /// </summary>
    internal class wbihc
    {
        private readonly string[] prompts;

        private readonly gtuue matcher;

        /// <summary>
        /// Returns null rather than an instance when prompts is null or empty, so callers must
        /// check the result before calling wbchk.
        /// </summary>
        public static wbihc mgdlg(TerminalOptions options, string[] prompts)
        {
            if (prompts == null || prompts.Length <= 0)
            {
                return null;
            }
            return new wbihc(options, prompts);
        }

        private wbihc(TerminalOptions options, string[] prompts)
        {
            this.matcher = new gtuue(options);
            // The array is copied element by element, so later changes to the caller's array do
            // not affect matching.
            this.prompts = new string[prompts.Length];
            for (int i = 0; i < this.prompts.Length; i++)
            {
                string text = prompts[i];
                this.prompts[i] = text;
            }
        }

        /// <summary>
        /// Returns true when, for some prompt, everything after its last occurrence in text is CR,
        /// LF or characters the matcher accepts. For example, prompt "$ " and text "ls\r\n$ " give
        /// index 4 with nothing after it, so the result is true. Only the last occurrence of each
        /// prompt is examined, and a null text throws.
        /// </summary>
        public bool wbchk(string text)
        {
            for (int i = 0; i < this.prompts.Length; i++)
            {
                string prompt = this.prompts[i];
                int index = text.LastIndexOf(prompt, StringComparison.Ordinal);
                if (index >= 0)
                {
                    // The matcher is reset for each candidate, so state from an earlier prompt's
                    // tail does not carry over.
                    this.matcher.jpjzp();
                    bool matched = true;
                    for (int j = index + prompt.Length; j < text.Length; j++)
                    {
                        // CR and LF are skipped without being offered to the matcher. Any other
                        // character it rejects disqualifies this prompt, and the next one is
                        // tried.
                        if (text[j] != '\r' && text[j] != '\n' && !this.matcher.awmxk(text[j]))
                        {
                            matched = false;
                            break;
                        }
                    }
                    if (matched)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    internal class czxmm
    {
        public fhvon uoqwm
        {
            get
            {
                return this.emulator;
            }
        }

        public xojjq bdyfh
        {
            get
            {
                return this.events;
            }
        }

        /// <summary>
        /// Replaces only the emulator's options; the emulator instance, its events and all buffers
        /// are kept.
        /// </summary>
        internal void ulgjq(TerminalOptions options)
        {
            this.emulator.vaqnm = options;
        }

        /// <summary>
        /// The event sink is created first because the emulator is constructed with it. All buffers
        /// start empty and no log writer is attached.
        /// </summary>
        public czxmm(dtlmj terminal, fmiom channel, tbvye eventTarget, hhozi capture)
        {
            this.events = new czxmm.EventSink(this, eventTarget);
            this.channel = channel;
            this.capture = capture;
            this.emulator = new hqtgo(this.events, terminal);
            this.logBuffer = new StringBuilder();
            this.outputBuffer = new StringBuilder();
            this.captureBuffer = new StringBuilder();
            this.pendingLogEntries = new Queue<string>();
        }

        public int? amgzl
        {
            get
            {
                return this.channel.orzqv;
            }
        }

        public void vkfcx()
        {
            this.channel.naemn();
        }

        public bool qjqzq
        {
            get
            {
                return this.channel.ojari;
            }
        }

        /// <summary>
        /// Waits up to timeout milliseconds of Environment.TickCount and returns the first non-zero
        /// ysfar result, or 0 when time runs out. A timeout of 0 makes a single ysfar(1) call, and
        /// a negative timeout skips the loop and returns 0.
        /// </summary>
        public int pjlqc(int timeout)
        {
            if (timeout == 0)
            {
                return this.channel.ysfar(1);
            }
            int deadline = Environment.TickCount + timeout;
            for (int remaining = timeout; remaining > 0; remaining = deadline - Environment.TickCount)
            {
                // Each slice is capped at 1000 before being multiplied by 1000, and the time left
                // is recomputed from the deadline. For example, 2500 left gives waits of 1000000,
                // 1000000 and then about 500000.
                int wait = Math.Min(remaining, 1000) * 1000;
                int result = this.channel.ysfar(wait);
                if (result != 0)
                {
                    return result;
                }
            }
            return 0;
        }

        private void ProcessAvailableData()
        {
            // A pending channel message is logged before any character is read.
            if (this.channel.vpfpl())
            {
                this.ikqht(buevb.hqytc(this.channel.pcpur));
            }
            char c;
            int available;
            // When no character is available, no elapsed time is logged and no batch events fire.
            if (!this.channel.ozkfw(out c, out available))
            {
                return;
            }
            int tickCount = Environment.TickCount;
            this.LogElapsedTime(tickCount);
            // Thresholds on the count from the first read choose the events. For example, 500
            // raises wqjlx and gseoq, 2000 raises wqjlx and hxeef, and 10 raises only gseoq.
            if (available > 16)
            {
                this.events.wqjlx();
            }
            if (available > 1024)
            {
                this.events.hxeef();
            }
            else
            {
                this.events.gseoq();
            }
            this.logBuffer.Length = 0;
            int remaining = available;
            do
            {
                if (this.logWriter != null)
                {
                    this.logBuffer.Append(c);
                }
                if (this.capture.jvmqc)
                {
                    this.captureBuffer.Append(c);
                }
                // The character passes through the emulator and wjjnd before queued log entries
                // are flushed, so any entry it caused is written after it.
                this.emulator.yxfeh(c);
                this.events.wjjnd();
                this.FlushPendingLogEntries();
                // Once the handler has asked to stop through EventSink.mjzsf, mcyne fires and no
                // further characters are read in this call.
                if (this.stopRequested)
                {
                    this.events.mcyne();
                    break;
                }
                remaining--;
            }
            while (remaining >= 0 && this.channel.ozkfw(out c, out available));
            // Writes the characters left over since the last flush.
            if (this.logWriter != null && this.logBuffer.Length > 0)
            {
                this.logWriter.Write(this.logBuffer.ToString());
                this.logBuffer.Length = 0;
            }
            this.events.rcqli();
            this.events.cjniq();
            this.events.ikdvh();
        }

        /// <summary>
        /// Runs one processing pass with handler installed and returns whether the handler asked to
        /// stop. The finally block clears the stop flag and handler even on exceptions. It hands
        /// any captured text to capture.cumnw with outputBuffer, passes outputBuffer to
        /// outputCallback and then empties both buffers, so the callback must copy what it needs.
        /// </summary>
        public bool ngmos(wkbrm handler, Action<StringBuilder> outputCallback)
        {
            bool result;
            try
            {
                this.currentHandler = handler;
                this.events.eveir();
                this.ProcessAvailableData();
                result = this.stopRequested;
            }
            finally
            {
                this.events.vmytg();
                this.stopRequested = false;
                this.currentHandler = null;
                if (this.captureBuffer.Length > 0)
                {
                    this.capture.cumnw(this.captureBuffer, this.outputBuffer);
                }
                if (outputCallback != null)
                {
                    outputCallback(this.outputBuffer);
                }
                this.captureBuffer.Length = 0;
                this.outputBuffer.Length = 0;
            }
            return result;
        }

        /// <summary>
        /// Attaching the same writer again does nothing. A new writer restarts elapsed-time
        /// tracking and first receives the emulator's jyncn text, and null detaches logging.
        /// </summary>
        public void oobkv(TextWriter writer)
        {
            if (this.logWriter == writer)
            {
                return;
            }
            this.logWriter = writer;
            this.lastLogTick = default(int?);
            if (writer != null)
            {
                writer.Write(this.emulator.jyncn);
            }
        }

        public void dcegw()
        {
            this.ikqht(qugru.mumuv("{0}{1}{2}", buevb.vxjec, ((hqtgo)this.emulator).wjveg, buevb.ikglu));
        }

        /// <summary>
        /// With no writer the entry is dropped. While the emulator's dfjhr is false it is written
        /// at once; otherwise it waits in the queue for FlushPendingLogEntries.
        /// </summary>
        public void ikqht(string entry)
        {
            TextWriter textWriter = this.logWriter;
            if (textWriter == null)
            {
                return;
            }
            if (!this.emulator.dfjhr)
            {
                textWriter.Write(entry);
                return;
            }
            this.pendingLogEntries.Enqueue(entry);
        }

        /// <summary>
        /// The first call only records the tick. A later gap of 40 or more is logged and becomes
        /// the new start, while shorter gaps leave the stored tick alone so they add up. For
        /// example, with 1000 stored, a call at 1030 logs nothing and a call at 1050 logs 50 and
        /// stores 1050.
        /// </summary>
        private void LogElapsedTime(int tickCount)
        {
            if (this.logWriter != null)
            {
                if (this.lastLogTick != null)
                {
                    int elapsed = tickCount - this.lastLogTick.Value;
                    if (elapsed >= 40)
                    {
                        this.ikqht(buevb.kqkgs(elapsed));
                        this.lastLogTick = new int?(tickCount);
                        return;
                    }
                }
                else
                {
                    this.lastLogTick = new int?(tickCount);
                }
            }
        }

        /// <summary>
        /// Buffered raw characters are written before each queued entry, so an entry never gets
        /// ahead of the characters received before it.
        /// </summary>
        private void FlushPendingLogEntries()
        {
            TextWriter textWriter = this.logWriter;
            if (textWriter != null && !this.emulator.dfjhr)
            {
                while (this.pendingLogEntries.Count > 0)
                {
                    if (this.logBuffer.Length > 0)
                    {
                        textWriter.Write(this.logBuffer.ToString());
                        this.logBuffer.Length = 0;
                    }
                    textWriter.Write(this.pendingLogEntries.Dequeue());
                }
            }
        }

        private readonly fmiom channel;

        private readonly fhvon emulator;

        private readonly xojjq events;

        private readonly hhozi capture;

        /// <summary>
        /// Set only while ngmos runs; EventSink reads it to route events to the handler.
        /// </summary>
        private wkbrm currentHandler;

        /// <summary>
        /// Written by EventSink.mjzsf, read by ProcessAvailableData and ngmos, and reset at the end
        /// of every ngmos.
        /// </summary>
        private bool stopRequested;

        private readonly StringBuilder logBuffer;

        private readonly StringBuilder captureBuffer;

        private readonly StringBuilder outputBuffer;

        private TextWriter logWriter;

        /// <summary>
        /// Tick of the last reported gap; null until the first batch after a writer is attached.
        /// </summary>
        private int? lastLogTick;

        private readonly Queue<string> pendingLogEntries;

        private class EventSink : xojjq
        {
            public EventSink(czxmm owner, tbvye target) : base(target)
            {
                this.owner = owner;
            }

            public override void poyru(hljdd item)
            {
                base.poyru(item);
                // Besides the base handling, each item is appended to the owner's outputBuffer,
                // which ngmos later passes to its callback.
                kujql.hpeap(this.owner.outputBuffer, item);
            }

            protected override void mjzsf(khkyi data)
            {
                wkbrm handler = this.owner.currentHandler;
                if (handler != null)
                {
                    // Each data event overwrites the stop flag with the handler's answer. Without
                    // a handler, the flag is left as it was.
                    this.owner.stopRequested = handler.qycia(data);
                }
            }

            protected override void anliq()
            {
                // The log entry is written before the handler is notified through obdsm.
                this.owner.dcegw();
                if (this.owner.currentHandler != null)
                {
                    this.owner.currentHandler.obdsm();
                }
            }

            private readonly czxmm owner;
        }
    }
}
