/*
 * Declares an attribute whose constructor takes a description and stores nothing.
 */
namespace jikdl
{
    using System;
    
    
    internal class MessageAttribute : System.Attribute
    {
        
        public MessageAttribute(string description)
        {
        }
    }
}
