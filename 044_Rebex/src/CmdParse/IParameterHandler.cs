namespace CmdParse
{
    /// <summary>
    /// Represents a method invoked in response to a parameter being passed on the command line.
    /// </summary>
    public interface IParameterHandler
    {
        /// <summary>
        /// Invokes the handler with the given context object.
        /// </summary>
        void Invoke(object ctx);

        /// <summary>
        /// Determines the number of parameters this handler takes.
        /// </summary>
        int ArgumentCount { get; }
    }
}
