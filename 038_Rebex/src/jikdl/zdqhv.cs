/*
 * A task that produces a value of type T0, built on icjyv. A public constructor stores either a
 * parameterless function or a function with a state object, and fnkdt records which one it is.
 * opbrw queues Execute through llsfb.aighc. Execute runs the stored function and records its
 * outcome: an exception goes to hvdnl, and a value goes to jhrcg, which writes m_result through
 * s_setResult. Continuations wrap the caller's delegate in a new task and register it with wppph.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;

namespace jikdl {
    internal class zdqhv<T0> : icjyv {
        public zdqhv(Func<T0> func) : base(mftvd.imryq) {
            SetFunc(func);
        }

        public zdqhv(Func<object, T0> func, object state) : base(mftvd.imryq) {
            SetFuncWithState(func, state);
        }

        internal zdqhv(mftvd status) : base(status) {}

        internal zdqhv(object state, mftvd status) : base(state, status) {}

        /// <summary>
        /// The new icjyv passes this task to p0 when it runs. wppph registers it, and the caller
        /// gets it back as a handle.
        /// </summary>
        public icjyv clagf(Action<zdqhv<T0>> p0) {
            if (p0 == null) {
                throw new ArgumentNullException("continuation");
            }

            var task = new icjyv(() => p0(this));
            wppph(task);
            return task;
        }

        public icjyv pxwzm(Action<zdqhv<T0>> p0, mfrmo p1) {
            if (p1 == null) {
                throw new ArgumentNullException("scheduler");
            }

            return clagf(p0);
        }

        /// <summary>
        /// Works like clagf, but whatever p0 returns becomes the result of the returned zdqhv.
        /// </summary>
        public zdqhv<TNewResult> eovlm<TNewResult>(Func<zdqhv<T0>, TNewResult> p0) {
            if (p0 == null) {
                throw new ArgumentNullException("continuation");
            }

            var task = new zdqhv<TNewResult>(() => p0(this));
            wppph(task);
            return task;
        }

        public zdqhv<TNewResult> mvpgl<TNewResult>(Func<zdqhv<T0>, TNewResult> p0, mfrmo p1) {
            if (p1 == null) {
                throw new ArgumentNullException("scheduler");
            }

            return eovlm(p0);
        }

        /// <summary>
        /// Moves the task to status jqxdj through hegls, with s_setResult storing p0 into m_result.
        /// p1 is passed through unchanged.
        /// </summary>
        internal bool jhrcg(T0 p0, bool p1) {
            return hegls(mftvd.jqxdj, s_setResult, null, null, p0, p1);
        }

        private static readonly WaitCallback s_executeCallback = Execute;

        private static void Execute(object p0) {
            // The state argument is the task itself, as queued by opbrw.
            var task = p0 as zdqhv<T0>;
            task.pyogp();
            T0 result;
            try {
                if (task.fnkdt == icjyv.mpoaw.ohvix) {
                    result = task.m_func();
                } else {
                    result = task.m_funcWithState(task.viqxi);
                }
            } catch (Exception ex) {
                // A thrown exception is recorded and the method returns early, so m_result keeps
                // its default value.
                task.hvdnl(ex, true);
                return;
            }

            task.jhrcg(result, true);
        }

        private static readonly Action<icjyv, T0> s_setResult = SetResult;

        private static void SetResult(icjyv p0, T0 p1) {
            ((zdqhv<T0>)p0).m_result = p1;
        }

        /// <summary>
        /// Calls tdhun before m_result is read.
        /// </summary>
        public T0 ifdza {
            get {
                tdhun();
                return m_result;
            }
        }

        private T0 m_result;
        private Func<T0> m_func;

        protected override void opbrw() {
            // Tasks made with the internal status-only constructors have no function, so nothing
            // is queued.
            if (m_func == null && m_funcWithState == null) {
                return;
            }

            llsfb.aighc(s_executeCallback, this);
        }

        private void SetFunc(Func<T0> p0) {
            if (p0 == null) {
                throw new ArgumentNullException("func");
            }

            m_func = p0;
            // A parameterless function takes no state, so any earlier viqxi is cleared.
            viqxi = null;
            fnkdt = icjyv.mpoaw.ohvix;
        }

        private Func<object, T0> m_funcWithState;
        private void SetFuncWithState(Func<object, T0> p0, object p1) {
            if (p0 == null) {
                throw new ArgumentNullException("func");
            }

            m_funcWithState = p0;
            viqxi = p1;
            fnkdt = icjyv.mpoaw.vgbcd;
        }
    }
}
