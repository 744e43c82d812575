using System;
using System.Reflection;

namespace CmdParse
{
    /// <summary>
    /// Identifies a parsed subcommand.
    /// </summary>
    public class ParserSubCommand: IParserSubCommand
    {
        private readonly PropertyInfo _info;
        private readonly object _value;
        private readonly int _score;

        /// <summary>
        /// Initializes a new instance of the <see cref="ParserSubCommand"/> class.
        /// </summary>
        /// <param name="info">A <see cref="PropertyInfo">PropertyInfo</see> that represents the set of subcommands that contains the subcommand name.</param>
        /// <param name="value">The value of the subcommand.</param>
        /// <param name="score">The subcommand relevance score.</param>
        public ParserSubCommand(PropertyInfo info, object value, int score)
        {
            // Only info is required; value may be null, and SetValue then decides whether null
            // fits the property type.
            _info = info ?? throw new ArgumentNullException("info");
            _value = value;
            _score = score;
        }

        /// <summary>
        /// Gets the subcommand relevance score.
        /// </summary>
        public int Score
        {
            get { return _score; }
        }

        /// <summary>
        /// Invokes the <see cref="PropertyInfo.SetValue(object,object)">SetValue</see> method on a target object.
        /// </summary>
        /// <param name="target">A target object for which to invoke the <see cref="PropertyInfo.SetValue(object,object)">SetValue</see> method, or <code>null</code> to invoke the method on the enclosing object.</param>
        public void SetValue(object target)
        {
            // Checking here means a bad value surfaces as InvalidOperationException naming both
            // types, rather than as the reflection call's own exception.
            if (_value == null)
            {
                // Null is accepted for reference types, interfaces included, and for Nullable<T>;
                // other value types are rejected.
                if (_info.PropertyType.IsValueType && Nullable.GetUnderlyingType(_info.PropertyType) == null)
                {
                    throw new InvalidOperationException("Type " + _info.PropertyType.Name + " is not nullable.");
                }
            }
            else if (!_info.PropertyType.IsInstanceOfType(_value))
            {
                throw new InvalidOperationException("Unable to cast " + _value.GetType().Name + " to " + _info.PropertyType.Name + ".");
            }

            _info.SetValue(target, _value);
        }
    }
}
