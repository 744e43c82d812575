/*
 * Abstract stream base that adds a disposed flag, an asynchronous close and dispose path, and
 * Begin/End read and write methods. BeginRead and BeginWrite hand off to a task-based read or
 * write when the runtime type is mwmwl or amanb with its flag set. Otherwise they run the
 * synchronous Read or Write through a delegate, and the matching End method repeats the same type
 * check to pick its helper. Dispose(true) and the close state machine call jemsa only after
 * disposedFlag.gdbqo() returns true, and fjvuz awaits that close path before calling
 * Dispose(false).
 */
using hyohg = System.Threading.CancellationToken;
namespace idwzl {
    internal abstract class bvjkk : System.IO.Stream, dfofa {
        /// <summary>
        /// Guard for derived members: throws ObjectDisposedException carrying the runtime type's
        /// name once disposedFlag.rafix reports true.
        /// </summary>
        protected void esfja() {
            if (disposedFlag.rafix) {
                throw new System.ObjectDisposedException(((System.Reflection.MemberInfo)base.GetType()).Name);
            }
        }

        /// <summary>
        /// Starts the dispose state machine on the calling thread through czbgi and returns the
        /// builder's task, which completes after qryua's task, Dispose(false) and SuppressFinalize
        /// have run; state -1 marks a machine that has not yet suspended.
        /// </summary>
        [
            System.Diagnostics.DebuggerStepThroughAttribute,
            bnbfj(typeof(DisposeAsyncStateMachine))]
        public virtual uasit fjvuz() {
            DisposeAsyncStateMachine stateMachine = default;
            stateMachine.owner = this;
            stateMachine.builder = qpizq.qidcn();
            stateMachine.state = -1;
            qpizq builder = stateMachine.builder;
            builder.czbgi<DisposeAsyncStateMachine>(ref stateMachine);
            return stateMachine.builder.ncqnt;
        }

        /// <summary>
        /// Same start-up as fjvuz but drives CloseAsyncStateMachine; its task completes without
        /// awaiting anything when disposedFlag.gdbqo() returns false.
        /// </summary>
        [
            bnbfj(typeof(CloseAsyncStateMachine)),
            System.Diagnostics.DebuggerStepThroughAttribute]
        protected uasit qryua() {
            CloseAsyncStateMachine stateMachine = default;
            stateMachine.owner = this;
            stateMachine.builder = qpizq.qidcn();
            stateMachine.state = -1;
            qpizq builder = stateMachine.builder;
            builder.czbgi<CloseAsyncStateMachine>(ref stateMachine);
            return stateMachine.builder.ncqnt;
        }

        /// <summary>
        /// Hook for derived streams: the awaited bool tells the close path whether cleanup was
        /// handled asynchronously, and a false value makes it fall back to jemsa.
        /// </summary>
        protected virtual uybxl<bool> qnymn() {
            return dwxsl.gelhn;
        }

        /// <summary>
        /// Synchronous cleanup hook, reached from Dispose(true) or when qnymn yields false; empty
        /// by default.
        /// </summary>
        protected virtual void jemsa() { }

        /// <summary>
        /// Stream.Close invokes Dispose(true), so this reaches jemsa through the disposedFlag gate.
        /// </summary>
        public void Close() {
            base.Close();
        }

        public override System.IAsyncResult BeginRead(byte[] buffer, int offset, int count, System.AsyncCallback callback, object state) {
            mwmwl mwmwl;
            uybxl<int> task;
            var closure = new ReadClosure();
            closure.buffer = buffer;
            closure.offset = offset;
            closure.count = count;
            closure.stream = this;
            mwmwl = this as mwmwl;
            // The task path is taken only when the runtime type is mwmwl and lhaqz is set; EndRead
            // repeats this test, so lhaqz must keep its value between the Begin and End calls.
            if (mwmwl != null && mwmwl.lhaqz) {
                task = mwmwl.narmr(closure.buffer, closure.offset, closure.count, hyohg.None);
                return hthzk.ayuue(callback, state, task);
            }
            // The closure holds the arguments so the synchronous Read can be passed as a
            // parameterless delegate.
            return dwxsl.tbzwa<int>(new System.Func<int>(closure.Read), callback, state);
        }

        public override int EndRead(System.IAsyncResult asyncResult) {
            mwmwl mwmwl = this as mwmwl;
            if (mwmwl != null && mwmwl.lhaqz) {
                return hthzk.wegce<int>(asyncResult);
            }
            return dwxsl.qvvbb<int>(asyncResult);
        }

        public override System.IAsyncResult BeginWrite(byte[] buffer, int offset, int count, System.AsyncCallback callback, object state) {
            amanb amanb;
            uasit task;
            var closure = new WriteClosure();
            closure.buffer = buffer;
            closure.offset = offset;
            closure.count = count;
            closure.stream = this;
            amanb = this as amanb;
            // Same dispatch as BeginRead, keyed on amanb.dyzow, which EndWrite checks again.
            if (amanb != null && amanb.dyzow) {
                task = amanb.WriteAsync(closure.buffer, closure.offset, closure.count, hyohg.None);
                return hthzk.ayuue(callback, state, task);
            }
            // object is the result type only because Write returns nothing; WriteClosure.Write
            // yields null.
            return dwxsl.tbzwa<object>(new System.Func<object>(closure.Write), callback, state);
        }

        public override void EndWrite(System.IAsyncResult asyncResult) {
            amanb amanb = this as amanb;
            if (amanb != null && amanb.dyzow) {
                hthzk.steoo(asyncResult);
            } else {
                dwxsl.qvvbb<object>(asyncResult);
            }
        }

        protected override void Dispose(bool disposing) {
            // Cleanup runs only on the disposing path and only when gdbqo returns true;
            // base.Dispose is called in every case.
            if (disposing && disposedFlag.gdbqo()) {
                jemsa();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Shared by esfja, Dispose and the close state machine: rafix is read for the disposed
        /// check, gdbqo gates jemsa.
        /// </summary>
        private readonly qnulh disposedFlag = new qnulh();

        protected bvjkk() { }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct DisposeAsyncStateMachine : qezrr {
            public int state;
            public qpizq builder;
            public bvjkk owner;
            private bgolj awaiterField;
            private object stack;

            /// <summary>
            /// State -1 starts the close await; if the awaiter is not yet complete, state 0 stores
            /// it and the method returns, and re-entry with state 0 reloads and clears awaiterField
            /// before continuing, with -2 marking completion.
            /// </summary>
            void qezrr.kxmwl() {
                try {
                    bool runFinally = true;
                    int currentState = state;
                    try {
                        int innerState = state;
                        bgolj awaiter;
                        if (innerState != 0) {
                            awaiter = cibgh.qxheh(owner.qryua(), false).hwdiv();
                            if (!awaiter.yxahr) {
                                state = 0;
                                awaiterField = awaiter;
                                builder.yxnvw<bgolj, DisposeAsyncStateMachine>(ref awaiter, ref this);
                                runFinally = false;
                                return;
                            }
                        } else {
                            awaiter = awaiterField;
                            bgolj bgolj;
                            bgolj = default(bgolj);
                            awaiterField = bgolj;
                            state = -1;
                        }
                        // An exception raised from here through SuppressFinalize lands in the
                        // empty catch, so the remaining steps are skipped and the returned task
                        // still completes normally.
                        awaiter.wreoy();
                        awaiter = default(bgolj);
                        // disposing is false here, so Dispose does not call jemsa; cleanup has
                        // already gone through qryua.
                        owner.Dispose(false);
                        System.GC.SuppressFinalize(owner);
                    } catch {
                    }
                } catch (System.Exception exception) {
                    state = -2;
                    builder.iyyyy(exception);
                    return;
                }
                state = -2;
                builder.kwjrv();
            }

            [System.Diagnostics.DebuggerHiddenAttribute]
            void qezrr.nawmo(qezrr p0) {
                builder.duako(p0);
            }
        }

        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
        private struct CloseAsyncStateMachine : qezrr {
            public int state;
            public qpizq builder;
            public bvjkk owner;
            public bool result;
            private tcduh<bool> awaiterField;
            private object stack;

            void qezrr.kxmwl() {
                try {
                    bool runFinally = true;
                    int currentState = state;
                    tcduh<bool> awaiter;
                    tcduh<bool> tcduh;
                    // gdbqo is called only on first entry; when resuming with state 0 the
                    // short-circuit skips it, so the gate is evaluated once per close.
                    if (currentState == 0 || owner.disposedFlag.gdbqo()) {
                        if (currentState != 0) {
                            awaiter = cibgh.gkcfi<bool>(owner.qnymn(), false).totec();
                            if (!awaiter.ykwfe) {
                                state = 0;
                                awaiterField = awaiter;
                                builder.yxnvw<tcduh<bool>, CloseAsyncStateMachine>(ref awaiter, ref this);
                                runFinally = false;
                                return;
                            }
                        } else {
                            awaiter = awaiterField;
                            tcduh = default(tcduh<bool>);
                            awaiterField = tcduh;
                            state = -1;
                        }
                        bool awaitedResult = awaiter.qczln();
                        awaiter = default(tcduh<bool>);
                        bool handled;
                        handled = awaitedResult;
                        result = handled;
                        // A false result from qnymn means the asynchronous hook did not handle
                        // cleanup, so the synchronous jemsa runs instead.
                        if (!result) {
                            owner.jemsa();
                        }
                    }
                } catch (System.Exception exception) {
                    state = -2;
                    builder.iyyyy(exception);
                    return;
                }
                state = -2;
                builder.kwjrv();
            }

            [System.Diagnostics.DebuggerHiddenAttribute]
            void qezrr.nawmo(qezrr p0) {
                builder.duako(p0);
            }
        }

        /// <summary>
        /// Captures BeginRead's arguments so Read can be passed as a parameterless Func&lt;int&gt;.
        /// </summary>
        private sealed class ReadClosure {
            public bvjkk stream;
            public byte[] buffer;
            public int offset;
            public int count;

            public int Read() {
                return stream.Read(buffer, offset, count);
            }
        }
        private sealed class WriteClosure {
            public bvjkk stream;
            public byte[] buffer;
            public int offset;
            public int count;

            /// <summary>
            /// Returns null only to fit the Func&lt;object&gt; shape that BeginWrite hands to
            /// dwxsl.tbzwa.
            /// </summary>
            public object Write() {
                stream.Write(buffer, offset, count);
                return null;
            }
        }

    }
}
