namespace jikdl
{
    using System;
    
    
    // 
    //     Identifies the state machine type that implements a method.
    //     
    [System.AttributeUsageAttribute(System.AttributeTargets.Method, Inherited=false)]
    internal class MethodStateMachineAttribute : System.Attribute
    {
        
        private System.Type stateMachineType;
        /// <summary>
        /// Set only in the constructor, and the private setter keeps it fixed after that.
        /// Inherited=false means overriding methods do not report the attribute.
        /// </summary>
        public System.Type StateMachineType
        {
            get
            {
                return this.stateMachineType;
            }
            private set
            {
                this.stateMachineType = value;
            }
        }
        
        // 
        //         Initializes the attribute to reference the specified state machine type.
        //         
        // <param name="stateMachineType">The state machine type associated with the marked method.</param>
        public MethodStateMachineAttribute(System.Type stateMachineType)
        {
            this.StateMachineType = stateMachineType;
        }
    }
}
