namespace Rebex.CmdParse
{
    /// <summary>
    /// This class wraps errors that may have caused by parsing failure.
    /// </summary>
    public class NotParsed : ParseResult
    {
        /// <summary>
        /// Returns default NotParsed instance with no errors.
        /// </summary>
        public NotParsed() : base(null)
        {
        }

        /// <summary>
        /// Returns NotParsed instance with given errors.
        /// </summary>
        /// <param name="bindingResult">The binding result holding the errors.</param>
        /// <param name="instance">The instance filled from the binding result.</param>
        public NotParsed(BindingResult bindingResult, object instance) : base(instance)
        {
            // Holds the best-scoring failed binding, so callers can read its errors.
            BindingResult = bindingResult;
        }

        public BindingResult BindingResult { get; }
    }
}
