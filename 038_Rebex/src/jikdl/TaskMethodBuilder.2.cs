namespace jikdl
{
    using System;
    
    
    /// <summary>
    /// Works like the non-generic builder, with TResult carried through to the task.
    /// </summary>
    internal struct TaskMethodBuilder<TResult>
    {
        private jikdl.ibope<TResult> completionSource;
        public jikdl.zdqhv<TResult> Task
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
        public static jikdl.TaskMethodBuilder<TResult> Create()
        {
            // This is the only place completionSource is assigned. An instance made with new or
            // default has none.
            return new jikdl.TaskMethodBuilder<TResult>() {
                    completionSource = new jikdl.ibope<TResult>()};
        }
        
        public void SetStateMachine(jikdl.rlttk stateMachine)
        {
        }
        
        // 
        //         Marks the task as successfully completed.
        //         
        // <param name="result">Value bound to the Result of the task.</param>
        public void SetResult(TResult result)
        {
            this.completionSource.fqdym(result);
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
