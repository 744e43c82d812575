/*
 * Pairs a reflected property with a preset value and score; Apply checks that the value fits the
 * property's type, then sets it on a target.
 */
using System;
using System.Reflection;

namespace CmdParse
{
    public class PropertyBinding : IBinding
    {
        private readonly PropertyInfo property;
        private readonly object value;
        private readonly int score;
        public PropertyBinding(PropertyInfo info, object value, int score)
        {
            // Failing here means Apply can use the property without checking it for null.
            property = info ??
                    throw new ArgumentNullException(nameof(info));
            this.value = value;
            this.score = score;
        }
        public int Score => score;
        public void Apply(object target)
        {
            // A null value passes only for reference-type and Nullable<T> properties; another
            // value-type property such as int or a struct rejects it before SetValue is reached.
            if (value == null)
            {
                // For int? the underlying type is int, so null passes; for int it is null, so this
                // throws.
                if (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
                {
                    throw new InvalidOperationException("Type " + property.PropertyType.Name + " is not nullable.");
                }
            }
            else if (!property.PropertyType.IsInstanceOfType(value))
            {
                // No conversion is tried: a boxed int for a long property fails here, while a
                // subclass instance passes.
                throw new InvalidOperationException("Unable to cast " + value.GetType().Name + " to " + property.PropertyType.Name + ".");
            }
            property.SetValue(target, value);
        }
    }
}
