/*
 * Declares a method-only, non-inherited attribute whose constructor passes the state machine type
 * to MethodStateMachineAttribute, which exposes it as StateMachineType.
 */
namespace jikdl
{
    using System;
    
    
    // 
    //     Indicates that a method is an iterator.
    //     
    [System.AttributeUsageAttribute(System.AttributeTargets.Method, Inherited=false)]
    internal sealed class IteratorMethodAttribute : jikdl.MethodStateMachineAttribute
    {
        
        public IteratorMethodAttribute(System.Type stateMachineType) : 
                base(stateMachineType)
        {
        }
    }
}
