/*
 * Binds one parsed value to a property along with a score, and on Apply checks the value against
 * the property type before setting it on the target.
 */
using System;
using System.Reflection;

namespace Rebex.CmdParse
{
    public class PropertyValueSetter : IPropertySetter
    {
        private readonly PropertyInfo _property;
		private readonly object _value;
		private readonly int _score;

        public PropertyValueSetter(PropertyInfo info, object value, int score)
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
                // Null is refused only for value types that are not Nullable<T>; reference-type
                // properties accept it.
                if (_property.PropertyType.IsValueType && Nullable.GetUnderlyingType(_property.PropertyType) == null)
                    throw new InvalidOperationException("Type " + _property.PropertyType.Name + " is not nullable.");
            }
            else if (!_property.PropertyType.IsInstanceOfType(_value))
            {
                // No conversion is attempted, so a boxed int given for a long property fails here.
                throw new InvalidOperationException("Unable to cast " + _value.GetType().Name + " to " + _property.PropertyType.Name + ".");
            }

			_property.SetValue(target, _value); 
		}
    }
}
