/*
 * Carries diagnostic events (begin, end or note, each with a sender and a payload) to one static
 * handler. Raise wraps its arguments in an event value and passes it to Handler only when a
 * handler is set. Because Raise is marked Conditional, calls to it are removed at compile time in
 * any caller that does not define SSH_CHECKED_BUILD. IsEnabled is fixed to false.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Rebex.Net.Tls13.Internal
{
    internal struct SshCheckedBuild
    {
        public enum EventKind
        {
            Begin,
            End,
            Note
        }

        private object sender;
        private object data;
        private EventKind kind;

        public EventKind Kind
        {
            get
            {
                return kind;
            }
            private set
            {
                kind = value;
            }
        }

        public object Sender
        {
            get
            {
                return sender;
            }
            private set
            {
                sender = value;
            }
        }

        public object Data
        {
            get
            {
                return data;
            }
            private set
            {
                data = value;
            }
        }

        private SshCheckedBuild(object sender, EventKind kind, object data)
        {
            // Assigning default first lets this struct constructor use the property setters, since
            // C# requires every field of a struct to be assigned before its members are used.
            this = default(SshCheckedBuild);
            Sender = sender;
            Data = data;
            Kind = kind;
        }

        [Conditional("SSH_CHECKED_BUILD")]
        public static void Raise(object sender, EventKind kind, object data)
        {
            // Handler is copied into a local before the null check. If another thread clears the
            // property between the check and the call, the copied delegate is still invoked
            // instead of a null one.
            Action<SshCheckedBuild> handler = SshCheckedBuild.Handler;
            if (handler == null)
            {
                return;
            }
            SshCheckedBuild obj = new SshCheckedBuild(sender, kind, data);
            handler(obj);
        }

        public static bool IsEnabled => false;

        public static Action<SshCheckedBuild> Handler { get; set; }
    }
}
