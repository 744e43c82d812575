/*
 * Two async method builders: qpizq for methods with no result and ezwvc for methods returning T0.
 * Each wraps a jizbl created by its factory method and exposes that jizbl's cuyyz. Starting runs
 * the state machine's kxmwl step synchronously through the ref. A result goes to ymeop, a prcvx
 * exception to fesqu, and any other exception to ekjzb.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace idwzl
{
    // A struct copy of AsyncTaskMethodBuilder,
    // except that we cache the task object directly
    // and throw a custom exception on cancellation.
    [DebuggerStepThrough]
    internal struct qpizq
    {
        private jizbl<object> ndtzx;

        public uasit ncqnt
        {
            get { return ndtzx.cuyyz; }
        }

        /// <summary>
        /// Builders must come from this factory, because a default qpizq has a null jizbl and ncqnt
        /// and the completion methods would then throw NullReferenceException.
        /// </summary>
        public static qpizq qidcn()
        {
            return new qpizq
                   {
                       ndtzx = new jizbl<object>()
                   };
        }

        public void duako(qezrr stateMachine)
        {
        }

        public void kwjrv()
        {
            // With no result to report, null fills the object-typed value.
            ndtzx.ymeop(null);
        }

        public void iyyyy(Exception exception)
        {
            // This is an is test, so types derived from prcvx take this path too.
            if (exception is prcvx)
            {
                ndtzx.fesqu();
            }
            else
            {
                ndtzx.ekjzb(exception);
            }
        }

        [DebuggerStepThrough]
        public void czbgi<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : qezrr
        {
            stateMachine.kxmwl();
        }
    }

    // A struct copy of AsyncTaskMethodBuilder<T>,
    // except that we cache the task object directly
    // and throw a custom exception on cancellation.
    [DebuggerStepThrough]
    internal struct ezwvc<T0>
    {
        private jizbl<T0> nmiyy;

        public uybxl<T0> ztbwc
        {
            get { return nmiyy.cuyyz; }
        }

        public static ezwvc<T0> yaxtt()
        {
            return new ezwvc<T0>
                   {
                       nmiyy = new jizbl<T0>()
                   };
        }

        public void epzzp(qezrr stateMachine)
        {
        }

        public void hmcst(T0 value)
        {
            nmiyy.ymeop(value);
        }

        public void doogj(Exception exception)
        {
            if (exception is prcvx)
            {
                nmiyy.fesqu();
            }
            else
            {
                nmiyy.ekjzb(exception);
            }
        }

        public void nkbsh<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : qezrr
        {
            stateMachine.kxmwl();
        }
    }
}
