using System.Collections.Generic;

namespace ntcst
{
    /// <summary>
    /// Represents a request received from an external requester (a plugin or the user application)
    /// </summary>
    public class wungr
    {
        private string requesterName;
        private int messageType;
        private object message;

        /// <summary>
        /// Replies are handed out in the order they were queued.
        /// </summary>
        private Queue<vzvac> replies;

        /// <summary>
        /// Name of the external requester
        /// </summary>
        public string tuqje
        {
            get { return requesterName; }
            // Only code in this assembly can set the requester name and message type. The message
            // itself can be set publicly.
            internal set { requesterName = value; }
        }

        /// <summary>
        /// SSH message type
        /// </summary>
        public int tncue
        {
            get { return messageType; }
            internal set { messageType = value; }
        }

        /// <summary>
        /// Managed pointer to the SSH message object
        /// </summary>
        public object sjono
        {
            get { return message; }
            set { message = value; }
        }

        internal wungr()
        {
            replies = new Queue<vzvac>();
        }

        // Puts a reply item in the queue
        internal void cacct(vzvac reply)
        {
            // Queue<T> is not thread-safe, so adding and taking replies both lock the same queue.
            lock (replies)
            {
                replies.Enqueue(reply);
            }
        }

        // Gets reply from the queue; returns null if none is available
        internal vzvac kfjhs()
        {
            lock (replies)
            {
                // An empty queue yields null instead of letting Dequeue throw.
                if (replies.Count == 0)
                {
                    return null;
                }

                return replies.Dequeue();
            }
        }
    }
}
