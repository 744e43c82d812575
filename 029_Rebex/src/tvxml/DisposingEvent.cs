/*
 * Carries a target, a DisposingKind and a state object to one static Handler shared by all
 * callers.
 */
namespace tvxml
{
    internal struct DisposingEvent
    {
        /// <summary>
        /// Calls vanish unless SSH_CHECKED_BUILD is defined. Handler is copied to a local once, so
        /// a null set between check and call is never invoked; with no handler nothing is built.
        /// </summary>
        [System.Diagnostics.Conditional("SSH_CHECKED_BUILD")]
        public static void Raise(object target, DisposingEvent.DisposingKind kind, object state) { var callback = Handler; if (callback == null) { return; } var args = new DisposingEvent(target, kind, state); callback(args); }
        public static bool IsEnabled { get { return false; } }
        public DisposingEvent.DisposingKind Kind { readonly get { return kind; } private set { kind = value; } }
        public object Target { readonly get { return target; } private set { target = value; } }
        public object State { readonly get { return state; } private set { state = value; } }
        public static System.Action<DisposingEvent> Handler { get { return handler; } set { handler = value; } }
        /// <summary>
        /// Assigning default first lets the property setters run on a fully assigned struct.
        /// </summary>
        private DisposingEvent(object target, DisposingEvent.DisposingKind kind, object state) { this = default(DisposingEvent); Target = target; State = state; Kind = kind; }
        private DisposingEvent.DisposingKind kind;
        private object target;
        private object state;
        private static System.Action<DisposingEvent> handler;
        public enum DisposingKind { None = 0x0, Dispose = 0x1, Finalize = 0x2 }
    }
}
