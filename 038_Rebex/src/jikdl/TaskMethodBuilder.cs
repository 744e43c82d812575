namespace jikdl
{
    using System;
    
    
    /// <summary>
    /// Create is the only place completionSource is assigned. An instance made with new or default
    /// has none.
    /// </summary>
    internal struct TaskMethodBuilder
    {
        private jikdl.ibope<object> completionSource;
        public jikdl.icjyv Task
        {
            get
            {
                return this.completionSource.jmffd;
            }
        }
        
        // 
        //         Creates an instance of the asynchronous task method builder.
        //         
        // <returns>A new instance of the builder.</returns>
        public static jikdl.TaskMethodBuilder Create()
        {
            return new jikdl.TaskMethodBuilder() {
                    completionSource = new jikdl.ibope<object>()};
        }
        
        /// <summary>
        /// No-op, because the state machine is passed by ref to Start and never stored.
        /// </summary>
        public void SetStateMachine(jikdl.rlttk stateMachine)
        {
        }
        
        // 
        //         Marks the task as successfully completed.
        //         
        public void SetResult()
        {
            // The non-generic task is backed by an object-typed source, and its result is always
            // null.
            this.completionSource.fqdym(null);
        }
        
        // 
        //         Marks the task as failed and binds the specified exception to the task.
        //         
        // <param name="exception">The exception to bind to the task.</param>
        public void SetException(System.Exception exception)
        {
            // A zegjp, which is the type ThrowIfCancellationRequested throws, goes to vpjtz. Every
            // other exception is passed to gjggc.
            if ((exception is jikdl.zegjp))
            {
                this.completionSource.vpjtz();
            }
            else
            {
                this.completionSource.gjggc(exception);
            }
        }
        
        // 
        //         Begins running the builder with the associated state machine.
        //         
        // <typeparam name="TStateMachine">Specifies the type of the state machine.</typeparam>
        // <param name="stateMachine">The state machine instance, passed by reference.</param>
        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : jikdl.rlttk
        {
            // Calls ykmhv synchronously on the calling thread. This builder schedules nothing
            // elsewhere.
            stateMachine.ykmhv();
        }
    }
}
