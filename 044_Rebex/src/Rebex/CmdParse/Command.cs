using System;
using System.Reflection;

namespace Rebex.CmdParse
{
	/// <summary>
	/// Represents a command which sets property to the specified value.
	/// </summary>
	public class Command : ICommand
	{
		readonly PropertyInfo _property;
		readonly object _value; // null is OK
		/// <summary>
		/// The score is only stored and exposed; higher means more confidence, and negatives are
		/// allowed.
		/// </summary>
		readonly int _score;

		/// <summary>
		/// Creates a new instance of a command, which sets a property to a specified value.
		/// </summary>
		/// <param name="info">A <see cref='PropertyInfo'/> describing the property to be set.</param>
		/// <param name="value">A value that the property should be set to.</param>
		/// <param name="score">An integer describing parser confidence in this command.</param>
		public Command(PropertyInfo info, object value, int score)
		{
			// The property is required because Apply reads its type and setter, but the value may
			// legitimately be null.
			_property = info ?? throw new ArgumentNullException("info");
			_value = value;
			_score = score;
		}

		/// <summary>
		/// A 32-bit signed integer containing information about parser confidence in this command (higher values mean greater confidence).
		/// </summary>
		public int Score => _score;

		/// <summary>
		/// Applies changes to a given options instance, by setting a value of the associated property.
		/// </summary>
		/// <param name="options"></param>
		public void Apply(object options)
		{
			if (_value == null)
			{
				// null is a valid value only for reference types and Nullable<T>
				var type = _property.PropertyType;
				// Null is rejected here, before SetValue runs, so a value-type property gets this
				// message instead of a reflection error.
				if (type.IsValueType && Nullable.GetUnderlyingType(type) == null)
				{
					throw new InvalidOperationException("Type " + type.Name + " is not nullable.");
				}
			}
			else
			{
				// check if the value matches the property type
				if (!_property.PropertyType.IsInstanceOfType(_value))
				{
					// IsInstanceOfType also accepts derived types and interface implementations,
					// so no conversion is tried and the stored value is assigned as is.
					throw new InvalidOperationException("Unable to cast " + _value.GetType().Name + " to " + _property.PropertyType.Name + ".");
				}
			}

			// set value
			_property.SetValue(options, _value);
		}
	}
}
