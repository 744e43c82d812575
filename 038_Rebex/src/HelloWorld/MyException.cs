/*
 * Declares an exception type whose constructors pass an optional message and inner cause to
 * Exception.
 */
namespace HelloWorld
{
    using System;

    class MyException : Exception
    {
        public MyException() { }

        public MyException(String Message) : base(Message) { }

        public MyException(String Message, Exception Cause) : base(Message, Cause) { 
        }
    }
}
