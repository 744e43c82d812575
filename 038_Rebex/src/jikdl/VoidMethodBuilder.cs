/*
 * Supplies the builder calls for a jikdl.rlttk state machine. Start calls ykmhv on the machine at
 * once, and SetResult and SetStateMachine record nothing.
 */
namespace jikdl
{
    
    internal struct VoidMethodBuilder
    {
        public static VoidMethodBuilder Create()
        {
            return new VoidMethodBuilder();
        }
        
        public void SetStateMachine(jikdl.rlttk stateMachine)
        {
        }
        
        public void SetResult()
        {
        }
        
        public void SetException(System.Exception exception)
        {
            // Throws the given exception to whoever invoked SetException, rather than storing it.
            throw exception;
        }
        
        public void Start<TStateMachine>(ref TStateMachine stateMachine) where TStateMachine : jikdl.rlttk
        {
            stateMachine.ykmhv();
        }
    }
}
