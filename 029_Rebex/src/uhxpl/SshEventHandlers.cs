using System;
using System.Collections.Generic;

using Rebex.Net;

namespace uhxpl
{
    /// <summary>
    /// Provides data for a debug message event.
    /// </summary>
    public class jxzjm : EventArgs
    {
        private readonly string message;

        /// <summary>
        /// Gets the debug message.
        /// </summary>
        /// <value>The debug message.</value>
        public string bhbya { get { return this.message; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="jxzjm"/> class.
        /// </summary>
        /// <param name="message">Message.</param>
        public jxzjm(string message) { this.message = message; }
    }

    /// <summary>
    /// Provides data for a host key received event.
    /// </summary>
    public class vlyqz : EventArgs
    {
        /// <summary>
        /// The fingerprint-only constructor leaves the server key and server name null.
        /// </summary>
        private readonly byebq fingerprint;
        private readonly hsluw serverKey;
        private readonly string serverName;
        /// <summary>
        /// Defaults to false until a handler sets ffexj.
        /// </summary>
        private bool accept;

        /// <summary>
        /// Gets the server host key fingerprint.
        /// </summary>
        public byebq wpkww { get { return this.fingerprint; } }

        /// <summary>
        /// Gets the server host key.
        /// </summary>
        public hsluw wvwug { get { return this.serverKey; } }

        internal string erjmg { get { return this.serverName; } }

        /// <summary>
        /// Gets or sets a value indicating whether to accept the received host key or not.
        /// </summary>
        public bool ffexj { get { return this.accept; } set { this.accept = value; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="vlyqz" /> class.
        /// </summary>
        /// <param name="fingerprint">The fingerprint.</param>
        public vlyqz(byebq fingerprint)
        {
            this.fingerprint = fingerprint;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="vlyqz"/> class.
        /// </summary>
        /// <param name="serverKey">Server key.</param>
        public vlyqz(hsluw serverKey)
            : this(serverKey, null) { }

        internal vlyqz(hsluw serverKey, string serverName)
        {
            this.serverKey = serverKey;
            // The fingerprint comes from the key, so serverKey must not be null here.
            this.fingerprint = serverKey.ufsbp;
            this.serverName = serverName;
        }
    }

    /// <summary>
    /// Provides data for an authentication prompt event.
    /// </summary>
    public class dstpo : EventArgs
    {
        private readonly string name;
        private readonly string instructions;
        /// <summary>
        /// Three states: false (the initial value), true meaning ignore, and null after yiclr
        /// meaning cancel.
        /// </summary>
        private bool? ignore;
        private nwttm prompts;

        /// <summary>
        /// Gets the authentication name.
        /// </summary>
        public string lahau { get { return this.name; } }
        /// <summary>
        /// Gets the authentication instructions.
        /// </summary>
        public string hnrjh { get { return this.instructions; } }

        /// <summary>
        /// Gets or sets a value indicating whether the prompted information should be ignored.
        /// </summary>
        /// <value>
        /// <c>true</c> if the prompted information should be ignored; otherwise, <c>false</c>.
        /// </value>
        public bool qxbzi
        {
            get
            {
                // Reads false both when not ignored and when cancelled. Assigning a value after
                // yiclr clears the cancellation.
                return this.ignore.GetValueOrDefault() == true && this.ignore.HasValue;
            }
            set
            {
                this.ignore = value;
            }
        }

        /// <summary>
        /// True only after yiclr and before any later assignment to qxbzi.
        /// </summary>
        internal bool zysiw { get { return !this.ignore.HasValue; } }

        /// <summary>
        /// Cancels sending this particular answer.
        /// </summary>
        public void yiclr()
        {
            this.ignore = null;
        }

        /// <summary>
        /// Gets the authentication prompts and answers collection.
        /// </summary>
        public nwttm ydybp { get { return this.prompts; } }

        internal dstpo(string name, string instructions, string[] prompt, bool[] echo)
        {
            this.ignore = false;
            this.name = name;
            this.instructions = instructions;
            this.prompts = new nwttm(prompt, echo);
        }
    }

    /// <summary>
    /// Provides data for an extended channel data event.
    /// </summary>
    public class egveh : EventArgs
    {
        private readonly byte[] data;
        private readonly int code;

        /// <summary>
        /// Gets the data that was received.
        /// </summary>
        /// <returns>The data that was received.</returns>
        public byte[] xkbgn() { return this.data; }

        /// <summary>
        /// Gets the number of received bytes.
        /// </summary>
        /// <returns>The number of bytes received.</returns>
        public int toejb { get { return this.data.Length; } }

        /// <summary>
        /// Gets the extended data channel type code.
        /// </summary>
        /// <returns>The data channel type code.</returns>
        public int fxpvn { get { return this.code; } }

        internal egveh(int code, byte[] buffer, int offset, int count)
        {
            this.code = code;
            // The slice is copied so the event keeps its own bytes even if the caller reuses its
            // buffer. A count of 0 gives an empty array; a range outside the buffer makes
            // Array.Copy throw.
            this.data = new byte[count];
            Array.Copy(buffer, offset, this.data, 0, count);
        }
    }

    /// <summary>
    /// Allows customization of socket channel processing.
    /// </summary>
    public class ulwkn : EventArgs
    {
        private fydvs session;
        private lfhos info;
        private ahjhd handle;
        /// <summary>
        /// null means undecided, true means wrapped, false means cancelled.
        /// </summary>
        private bool? processed;

        /// <summary>
        /// Gets the handle assigned to the channel.
        /// </summary>
        /// <value>The handle.</value>
        public ahjhd wfiri { get { return this.handle; } private set { this.handle = value; } }

        internal bool? mismt { get { return this.processed; } private set { this.processed = value; } }

        /// <summary>
        /// Wraps the <see cref="wiflw" /> object around this channel and returns it.
        /// </summary>
        /// <returns>The wrapped <see cref="wiflw" />.</returns>
        public wiflw vtcfd()
        {
            // The default buffer is 131072 bytes (128 KiB).
            return this.trncj(131072);
        }

        internal wiflw trncj(int bufferSize)
        {
            // Only one of wrapping or cancelling may happen per instance; any second call throws
            // InvalidOperationException.
            if (this.mismt is bool) throw new InvalidOperationException(ez.fo(1909));
            // The flag is set before the session call, so if cftsi throws, a retry still throws
            // here.
            this.mismt = true;
            return this.session.cftsi(this.info, bufferSize);
        }

        /// <summary>
        /// Cancels processing of the channel.
        /// </summary>
        public void esdxh()
        {
            // Shares the single-decision rule with trncj.
            if (this.mismt is bool) throw new InvalidOperationException(ez.fo(1909));
            this.mismt = false;
            this.session.mdpqu(this.info);
        }

        internal ulwkn(fydvs session, ahjhd handle, lfhos info)
        {
            this.session = session;
            this.wfiri = handle;
            this.info = info;
        }
    }
}
