using System;
using System.Globalization;
using Rebex.Net;

namespace vcglw
{
    /// <summary>
    /// Notifies the subject of a pending response that it has been received by the server.
    /// </summary>
    public class bpitf : EventArgs
    {
        /// <summary>
        /// Gets the user state object passed along with the response.
        /// </summary>
        public object oxnco { get; private set; }

        /// <summary>
        /// Gets the complete line of response received from the server.
        /// </summary>
        public string ezqic { get; private set; }
        /// <summary>
        /// The publicly constructed instance leaves oxnco null. Only the internal constructor sets
        /// user state.
        /// </summary>
        public brcog Item { get; private set; }

        /// <summary>
        /// Suppresses the further processing of the line received from the server. This method
        /// signals that the subject has handled the processing of the received response line.
        /// </summary>
        public void tvksq()
        {
            // Handlers can only set this flag, never clear it, so one handler marking the line
            // handled cannot be undone by a later one.
            handled = true;
        }

        /// <summary>
        /// Suppresses the processing of DataFlow for the response that is currently being
        /// processed. This method signals that the subject does not consider the response
        /// part of the DataFlow.
        /// </summary>
        public void ijghs()
        {
            // Like handled, this flag is one-way for the lifetime of the event data.
            ignoreDataFlow = true;
        }

        /// <summary>
        /// Gets a value indicating whether the received line should not be further processed
        /// (<c>true</c>) or whether it should be further processed and returned to
        /// the caller as it is (<c>false</c>).
        /// </summary>
        protected bool anyia
        {
            get { return handled; }
        }

        /// <summary>
        /// Gets a value indicating whether the data flow subject should process the response
        /// (<c>true</c>) or ignore it and consider it part of the DataFlow
        /// (<c>false</c>).
        /// </summary>
        protected bool kovez
        {
            get { return ignoreDataFlow; }
        }

        private bool ignoreDataFlow;
        private bool handled;

        /// <summary>
        /// Creates an instance of <see cref="bpitf"/> with the specified raw line.
        /// </summary>
        /// <param name="rawLine">Complete line of response received from the server.</param>
        /// <param name="item">列表项.</param>
        public bpitf(string rawLine, brcog item)
        {
            ezqic = rawLine;
            Item = item;
        }

        /// <summary>
        /// Creates an instance of <see cref="bpitf"/> with the specified raw line.
        /// </summary>
        /// <param name="rawLine">Complete line of response received from the server.</param>
        /// <param name="item">列表项.</param>
        /// <param name="userState">User state.</param>
        internal bpitf(string rawLine, brcog item, object userState)
        {
            ezqic = rawLine;
            Item = item;

            oxnco = userState;
        }
    }

    /// <summary>
    /// Communicates the action taken.
    /// </summary>
    public class qrtdl
    {
        private string protocolName;
        private string value2;
        private string value4;
        private string value3;
        private string value1;

        private qrtdl()
        { }

        /// <summary>
        /// Only a null protocol raises ArgumentNullException. Other arguments may be null and are
        /// stored as given.
        /// </summary>
        public static qrtdl bvnhc(string protocol, string arg1, string arg2, string arg3, string arg4)
        {
            if (protocol == null)
            {
                throw new System.ArgumentNullException("protocol");
            }
            qrtdl n = new qrtdl();
            n.value3 = arg3;
            n.value4 = arg4;
            // Matching uses the invariant culture so that names such as "tcp" and "TCP" compare
            // the same under any current culture.
            switch (protocol.ToLower(CultureInfo.InvariantCulture))
            {
                case "udp":
                    n.value1 = arg1;
                    n.value2 = arg2;
                    // The protocol name is always stored in upper case, whatever case the caller
                    // used.
                    n.protocolName = "UDP";
                    break;

                case "tcp":
                    n.value1 = arg1;
                    n.value2 = arg2;
                    n.protocolName = "TCP";
                    break;

                case "http":
                    n.value1 = arg1;
                    n.value2 = arg2;
                    n.protocolName = "HTTP";
                    break;

                default:
                    // arg3 and arg4 were assigned before this check, but the instance is discarded
                    // when the exception is thrown.
                    throw new System.ArgumentException("protocol must be UDP, TCP or HTTP", "protocol");
            }
            return n;
        }

        /// <summary>
        /// 按索引获取字段值。
        /// </summary>
        public object wrvnh(int index)
        {
            // Index 0 is the protocol name and 1 to 4 are the arguments in call order. Any other
            // index returns null rather than throwing.
            switch (index)
            {
                case 0:
                    return protocolName;

                case 1:
                    return value1;

                case 2:
                    return value2;

                case 3:
                    return value3;

                case 4:
                    return value4;

                default:
                    return null;
            }
        }
    }
}
