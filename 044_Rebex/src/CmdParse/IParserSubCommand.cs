using System.Reflection;

namespace CmdParse
{
    /// <summary>
    /// Defines an interface for subcommands.
    /// </summary>
    public interface IParserSubCommand
    {
        /// <summary>
        /// Invokes the <see cref="PropertyInfo.SetValue(object,object)">SetValue</see> method on a target object.
        /// </summary>
        /// <param name="target">A target object for which to invoke the <see cref="PropertyInfo.SetValue(object,object)">SetValue</see> method, or <code>null</code> to invoke the method on the enclosing object.</param>
        void SetValue(object target);

        /// <summary>
        /// Gets the subcommand relevance score.
        /// </summary>
        int Score
        {
            // Score only reports the number given at construction and does not compute relevance.
            get;
        }
    }
}
