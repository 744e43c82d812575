/*
 * Assigns one stored value to one reflected property of a target object, checking the value
 * against the property type before calling SetValue.
 */
using System;
using System.Reflection;

namespace Rebex.CmdParse.Binders
{
	public class PropertyBinder : IBinder
	{
		private readonly object _value;
		private readonly PropertyInfo _propertyInfo;
		public PropertyBinder(PropertyInfo info, object value, int score)
		{
			_propertyInfo = info ?? throw new ArgumentNullException(nameof(info));
			_value = value;
			Score = score;
		}

		public int Score
		{
			get;
		}

		public void Bind(object obj)
		{
			// A null value is allowed for reference types and Nullable<T> but throws for a plain
			// value type such as int. A non-null value must be an instance of the exact property
			// type, so a boxed int is rejected for a long property.
			if (_value is null)
			{
				// we should not set null to a non-nullable type
				if (_propertyInfo.PropertyType.IsValueType && Nullable.GetUnderlyingType(_propertyInfo.PropertyType) == null)
					throw new InvalidOperationException($"Type {_propertyInfo.PropertyType.Name} is not nullable.");
			}
			else
			{
				// check type
				if (!_propertyInfo.PropertyType.IsInstanceOfType(_value))
					throw new InvalidOperationException($"Unable to cast {_value.GetType().Name} to {_propertyInfo.PropertyType.Name}.");
			}

			// assign
			_propertyInfo.SetValue(obj, _value);
		}
	}
}
