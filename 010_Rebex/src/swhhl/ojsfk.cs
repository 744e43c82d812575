/*
 * Keeps a chain of operation contexts in a replaceable cetri store (hmpiy by default) under a
 * single key. Each static factory reads the current context, creates a new one whose cgfgv points
 * to it, and makes the new one current. Dispose restores cgfgv, so contexts must be disposed in
 * reverse order of creation. Write access (zmwzl) passes down the chain from any context that
 * opened read-write.
 */
using System;

namespace swhhl
{
    [Serializable]
    internal sealed class ojsfk : IDisposable
    {
        private const string ContextKey = "FspOperationContext_Key";
        private static cetri contextStorage = new hmpiy();

        public static cetri itpul
        {
            get { return contextStorage; }
            // Null assignments are ignored, so the store is never null.
            set { if (value != null) contextStorage = value; }
        }
        
        private bool hasWriteAccess;

        public bool zmwzl
        {
            get { return this.hasWriteAccess; }
            private set { this.hasWriteAccess = value; }
        }
        
        private bool opensInReadWrite;

        public bool acigf
        {
            get { return this.opensInReadWrite; }
            private set { this.opensInReadWrite = value; }
        }
        
        public static bool qkbmu => qpefq != null;
        public static ojsfk qpefq => GetCurrent();

        private ojsfk previous;

        public ojsfk cgfgv
        {
            get { return this.previous; }
            private set { this.previous = value; }
        }
        
        private bool opensInRead;

        public bool zfubm
        {
            get { return this.opensInRead; }
            private set { this.opensInRead = value; }
        }
        
        private ojsfk(bool opensInRW, bool opensInRead, ojsfk prev, bool prevHasWrite)
        {
            this.acigf = opensInRW;
            this.cgfgv = prev;
            this.zfubm = opensInRead;
            // Write access is inherited. For example, if the previous context had write access and
            // this one has acigf false, zmwzl is still true.
            this.zmwzl = this.acigf || prevHasWrite;
        }

        public void Dispose()
        {
            // Restores the previous context instead of clearing the slot. Disposing an outer
            // context before an inner one makes the outer's predecessor current.
            contextStorage.SetValue(ContextKey, this.cgfgv);
        }
        
        /// <summary>
        /// Copies the flags of source, but chains onto the current context rather than
        /// source.cgfgv. A null source returns null and leaves the current context unchanged.
        /// </summary>
        public static ojsfk uxtnf(ojsfk source)
        {
            if (source == null)
            {
                return null;
            }
            
            var ret = new ojsfk(
                source.acigf,
                source.zfubm,
                GetCurrent(),
                source.zmwzl);
            SetCurrent(ret);
            return ret;
        }
        
        /// <summary>
        /// Read-write with write access. The read flag is inherited from the previous context, or
        /// true when there is none.
        /// </summary>
        public static ojsfk mkgsx()
        {
            var prev = qpefq;
            var ret = new ojsfk(
                true,
                prev?.zfubm ?? true,
                prev,
                true);
            SetCurrent(ret);
            return ret;
        }
        
        /// <summary>
        /// Not read-write; write access is kept only if the current context already has it.
        /// </summary>
        public static ojsfk wcrvl()
        {
            var prev = qpefq;
            var ret = new ojsfk(
                false,
                prev?.zfubm ?? true,
                prev,
                CurrentHasWriteAccess());
            SetCurrent(ret);
            return ret;
        }
        
        /// <summary>
        /// Forces the read flag to true and keeps the previous context's read-write flag, which is
        /// false when there is no previous context.
        /// </summary>
        public static ojsfk gamnv()
        {
            var prev = qpefq;
            var ret = new ojsfk(
                OpensInReadWrite(prev),
                true,
                prev,
                CurrentHasWriteAccess());
            SetCurrent(ret);
            return ret;
        }

        private static bool OpensInReadWrite(ojsfk context)
        {
            bool b = context != null && context.acigf;
            return b;
        }

        /// <summary>
        /// Same as gamnv, but forces the read flag to false.
        /// </summary>
        public static ojsfk lyowc()
        {
            var prev = qpefq;
            var ret = new ojsfk(
                OpensInReadWrite(prev),
                false,
                prev,
                CurrentHasWriteAccess());
            SetCurrent(ret);
            return ret;
        }
        
        /// <summary>
        /// With no current context, or one without write access, this gives mkgsx (acigf true).
        /// Otherwise it gives wcrvl, which has acigf false but still inherits zmwzl true.
        /// </summary>
        public static ojsfk ivpbn()
        {
            if (NeedsWriteContext())
            {
                return mkgsx();
            }

            return wcrvl();
        }

        private static bool NeedsWriteContext()
        {
            return !CurrentHasWriteAccess();
        }

        private static ojsfk GetCurrent()
        {
            return itpul.GetValue<ojsfk>(ContextKey);
        }
        
        private static bool CurrentHasWriteAccess()
        {
            var cur = qpefq;
            return cur != null && cur.zmwzl;
        }

        private static void SetCurrent(ojsfk context)
        {
            contextStorage.SetValue(ContextKey, context);
        }
    }
}
