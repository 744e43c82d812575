/*
 * Runs an async-void state machine without any task: miquy calls its kxmwl step directly on the
 * caller's thread, setup and completion do nothing, and pdawr throws a reported exception at the
 * caller.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace idwzl
{
    // A struct copy of AsyncVoidMethodBuilder
    [DebuggerStepThrough]
    internal struct asxdy
    {
        public static asxdy jdfrw()
        {
            return default(asxdy);
        }

        public void fhfhc(qezrr stateMachine)
        {
        }

        public void fjxwi()
        {
        }

        public void pdawr(Exception exception)
        {
            throw exception;
        }

        [DebuggerStepThrough]
        public void miquy<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : qezrr
        {
            stateMachine.kxmwl();
        }
    }
}
