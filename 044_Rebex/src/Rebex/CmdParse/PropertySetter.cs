/*
 * Holds a reflected property, a value and a score. Apply writes the value into that property of a
 * given target. It first checks the value's type and throws InvalidOperationException on a
 * mismatch, so reflection never sees a wrong value.
 */
using System;
using System.Reflection;

namespace Rebex.CmdParse
{
    public class PropertySetter : IPropertySetter
    {
        private readonly PropertyInfo _property;
        private readonly object _value;
        private readonly int _score;

        public PropertySetter(PropertyInfo info, object value, int score)
        {
            _property = info ?? throw new ArgumentNullException(nameof(info));
            _value = value;
            _score = score;
        }

        public int Score => _score;

        public void Apply(object target)
        {
            if (_value == null)
            {
                // Null is rejected only for non-nullable value types; for example, int fails but
                // int? and string accept null.
                if (_property.PropertyType.IsValueType && Nullable.GetUnderlyingType(_property.PropertyType) == null)
                    throw new InvalidOperationException("Type " + _property.PropertyType.Name + " is not nullable.");
            }
            else
            {
                if (!_property.PropertyType.IsInstanceOfType(_value))
                    throw new InvalidOperationException("Unable to cast " + _value.GetType().Name + " to " + _property.PropertyType.Name + ".");
            }

            _property.SetValue(target, _value);
        }
    }
}
