/*
 * Pairs a reflected property with a value and a score; SetValue checks the value against the
 * property type before writing it onto the target object.
 */
using System;
using System.Reflection;

namespace Rebex.CmdParse
{
	public class Parameter :ParameterBase
	{
		readonly PropertyInfo _info;
		readonly object? _value;
		/// <summary>
		/// A non-null value must already be an instance of the property type, since no conversion
		/// is made: a boxed int fails for a long property.
		/// </summary>
		readonly int _score;

		public Parameter(PropertyInfo info, object? value, int score)
		{
			_info = info ?? throw new ArgumentNullException(nameof(info));

			_value = value;
			_score = score;
		}

		public int Score => _score;

		public void SetValue(object target)
		{
			if(_value == null)
			{
				// Null is accepted for reference types (including interfaces) and for
				// Nullable<T> properties.
				if(_info.PropertyType.IsValueType && Nullable.GetUnderlyingType(_info.PropertyType) == null)
					throw new InvalidOperationException($"Type {_info.PropertyType.Name} is not nullable.");
			}
			else if(!_info.PropertyType.IsInstanceOfType(_value))
			{
				throw new InvalidOperationException($"Unable to cast {_value.GetType().Name} to {_info.PropertyType.Name}.");
			}

			_info.SetValue(target, _value);
		}
	}
}
