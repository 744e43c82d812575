/*
 * Defines the argument contract of an Apply step plus a priority, along with enums for value
 * presence and name case matching. PropertyArg captures a reflected property, a value and a score
 * when it is built. On Apply it checks that the value suits the property's type and then assigns
 * it to the target.
 */
using System;
using System.Reflection;

namespace Rebex.CmdParse
{
    public interface IArg
    {
        void Apply(object target);        // apply this argument to the given object
        int Priority { get; }
    }

    public enum ValueMode
    {
        None,
        Optional,
        Required
    }

    public enum NameMatching
    {
        IgnoreCase,
        MatchCase
    }

    public class PropertyArg : IArg
    {
        private readonly PropertyInfo property;
        private readonly object value;
        private readonly int priority;

        public PropertyArg(PropertyInfo info, object value, int score)
        {
            property = info ?? throw new ArgumentNullException(nameof(info));
            this.value = value;
            priority = score;
        }

        public int Priority => priority;

        public void Apply(object target)
        {
            // A null value is accepted for reference-typed and Nullable<T> properties; other
            // value types are rejected here.
            if (value == null)
            {
                if (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
                    throw new InvalidOperationException("Type " + property.PropertyType.Name + " is not nullable.");
            }
            else if (!property.PropertyType.IsInstanceOfType(value))
            {
                // IsInstanceOfType performs no conversion, so a boxed int given for a long
                // property throws here.
                throw new InvalidOperationException("Unable to cast " + value.GetType().Name + " to " +
                                                    property.PropertyType.Name + ".");
            }

            // Only null for a nullable type or an instance of the property type gets this far.
            property.SetValue(target, value);
        }
    }

}
