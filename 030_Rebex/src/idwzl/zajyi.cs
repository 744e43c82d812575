/*
 * Reads characters from a data source, passes them through a qitwm processor onto a ScreenBuffer,
 * and can record them with timing gaps to a TextWriter. crzbb is the entry point: it installs a
 * matcher, processes the available data, and then clears all shared state. ScreenBuffer callbacks
 * feed processed items to the matcher. A match sets matched, which stops the character loop.
 * Records raised while processor.atyen is true are queued and written later in order.
 */
using jawgz.zubjg;
using jawgz.jxmat;
using jawgz.fgrdd;
using System;
using System.Drawing.Text;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace idwzl
{
    internal class zajyi
    {
        private readonly uuark dataSource;
        private readonly bwhmf processor;
        private readonly olziu screen;
        private readonly levgt textLog;
        /// <summary>
        /// The matcher is set only during crzbb; the ScreenBuffer callbacks read it through owner.
        /// </summary>
        private mpdvq matcher;
        private bool matched;
        private readonly StringBuilder recordedChars;
        private readonly StringBuilder receivedChars;
        private readonly StringBuilder printedChars;
        private TextWriter recorder;
        private int? lastRecordTick;
        /// <summary>
        /// Records held back while processor.atyen is true; FlushPendingRecords writes them after
        /// the next character.
        /// </summary>
        private readonly Queue<string> pendingRecords;

        public bwhmf iaywf { get { return processor; } }

        public olziu tbdpc { get { return screen; } }

        internal void juaak(Rebex.TerminalEmulation.TerminalOptions options)
        {
            processor.arvui = options;
        }

        private class ScreenBuffer : olziu
        {
            private readonly zajyi owner;

            public ScreenBuffer(zajyi owner, pxmff storage) : base(storage)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Each character shown on screen is also collected in printedChars for the log and the
            /// crzbb callback.
            /// </summary>
            public override void nchzk(gkjoe character)
            {
                base.nchzk(character);
                ryheg.mvjad(this.owner.printedChars, character);
            }

            protected override void enpnn(hlxmm item)
            {
                mpdvq currentMatcher = this.owner.matcher;
                if (currentMatcher != null)
                {
                    this.owner.matched = currentMatcher.ezuij(item);
                }
            }

            /// <summary>
            /// Writes a qimzq record, then resets the matcher if one is set.
            /// </summary>
            protected override void jpqkg()
            {
                this.owner.qimzq();
                if (this.owner.matcher != null)
                {
                    this.owner.matcher.tsgbj();
                }
            }
        }

        public zajyi(mkoxa settings, uuark source, pxmff storage, levgt log)
        {
            this.screen = new zajyi.ScreenBuffer(this, storage);
            this.dataSource = source;
            this.textLog = log;
            this.processor = new qitwm(this.screen, settings);
            this.recordedChars = new StringBuilder();
            this.printedChars = new StringBuilder();
            this.receivedChars = new StringBuilder();
            this.pendingRecords = new Queue<string>();
        }

        public int? zoutq
        {
            get
            {
                return dataSource.gaeei;
            }
        }

        public void tfgjh()
        {
            this.dataSource.hoxen();
        }

        public bool ojvjm
        {
            get
            {
                return this.dataSource.iwqaj;
            }
        }

        /// <summary>
        /// With timeout 2500, the first wait is min(2500, 1000) * 1000 = 1000000. The remaining
        /// time is then computed from the deadline, and 0 is returned once it runs out. The int
        /// subtraction still gives the gap when TickCount wraps.
        /// </summary>
        public int xibir(int timeout)
        {
            if (timeout == 0)
            {
                return dataSource.vdbzn(1);
            }
            int deadline = Environment.TickCount + timeout;
            int remaining = timeout;
            while (true)
            {
                if (remaining <= 0)
                {
                    return 0;
                }
                int waitTime = Math.Min(remaining, 1000) * 1000;
                int count = dataSource.vdbzn(waitTime);
                if (count != 0)
                {
                    return count;
                }
                remaining = deadline - Environment.TickCount;
            }
        }

        /// <summary>
        /// A block of more than 16 characters triggers zpuao, and more than 1024 chooses bvmxh over
        /// gxdsz.
        /// </summary>
        private void ProcessAvailableData()
        {
            if (dataSource.iiaxq())
            {
                eeukp(zodzg.lngin(dataSource.vttlk));
            }
            char character;
            int available;
            if (!dataSource.iltxa(out character, out available))
            {
                return;
            }
            int tick = Environment.TickCount;
            RecordDelay(tick);
            if (available > 16)
            {
                screen.zpuao();
            }
            if (available > 1024)
            {
                screen.bvmxh();
            }
            else
            {
                screen.gxdsz();
            }
            recordedChars.Length = 0;
            int remaining = available;
            do
            {
                if (recorder != null)
                {
                    recordedChars.Append(character);
                }
                if (textLog.ewhar)
                {
                    receivedChars.Append(character);
                }
                // Each character is processed and flushed, and queued records are written before
                // the next one, so the recording keeps input and records in order.
                processor.naulm(character);
                screen.mvdqg();
                FlushPendingRecords();
                // A match stops the loop at once and empties the screen text, so the next match
                // starts from new output.
                if (matched)
                {
                    screen.cqqrm();
                    break;
                }
            }
            while (--remaining > -1 && dataSource.iltxa(out character, out available));
            // Characters recorded since the last flush are written here.
            if (recorder != null && recordedChars.Length > 0)
            {
                recorder.Write(recordedChars.ToString());
                recordedChars.Length = 0;
            }
            screen.xssaf();
            screen.dizfl();
            screen.weodn();
        }

        /// <summary>
        /// The finally block resets the matcher, logs received and printed text, and empties both
        /// buffers. The callback receives the live printedChars just before it is cleared, so it
        /// must copy anything it keeps.
        /// </summary>
        public bool crzbb(mpdvq scanner, Action<StringBuilder> printedCallback)
        {
            bool result;
            try
            {
                matcher = scanner;
                screen.ehujs();
                ProcessAvailableData();
                result = matched;
            }
            finally
            {
                screen.nvkam();
                matched = false;
                matcher = null;
                if (receivedChars.Length > 0)
                {
                    textLog.btlwr(receivedChars, printedChars);
                }
                if (printedCallback != null)
                {
                    printedCallback(printedChars);
                }
                receivedChars.Length = 0;
                printedChars.Length = 0;
            }
            return result;
        }

        /// <summary>
        /// Passing null stops recording; a new writer first gets processor.hyomd and starts a new
        /// delay baseline.
        /// </summary>
        public void uktfl(TextWriter writer)
        {
            if (recorder == writer)
            {
                return;
            }
            this.recorder = writer;
            this.lastRecordTick = default(int?);
            if (writer != null)
            {
                writer.Write(this.processor.hyomd);
            }
        }

        public void qimzq()
        {
            eeukp(buqhy.zkafa("{0}{1}{2}", zodzg.jlbgu, ((qitwm)this.processor).gppln, zodzg.zzacy));
        }

        /// <summary>
        /// Nothing is recorded without a writer.
        /// </summary>
        public void eeukp(string record)
        {
            var tw = recorder;
            if (tw == null)
                return;

            if (!processor.atyen)
                tw.Write(record);
            else
                pendingRecords.Enqueue(record);
        }

        /// <summary>
        /// Gaps under 40 ms keep the old baseline and add up: with a baseline of 1000, tick 1030
        /// records nothing, and tick 1050 records a 50 ms delay and moves the baseline to 1050.
        /// </summary>
        private void RecordDelay(int tick)
        {
            if (recorder == null)
                return;

            if (lastRecordTick.HasValue)
            {
                var ospan = tick - lastRecordTick.Value;
                if (ospan >= 40)
                {
                    eeukp(zodzg.udgdy(ospan));
                    lastRecordTick = tick;
                }
            }
            else
            {
                lastRecordTick = tick;
            }
        }

        private void FlushPendingRecords()
        {
            var tw = recorder;
            if (tw != null && !processor.atyen)
            {
                while (pendingRecords.Count > 0)
                {
                    // Characters already recorded are written before each queued record so that
                    // they come first in the output.
                    if (recordedChars.Length > 0)
                    {
                        tw.Write(recordedChars.ToString());
                        recordedChars.Length = 0;
                    }

                    tw.Write(pendingRecords.Dequeue());
                }
            }
        }
    }
}
