/*
 * Binds a reflected property to a fixed value and score, then writes that value into a target's
 * property when applied, checking type compatibility first.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace Rebex.CmdParse
{
	public class PropertyAssignment : IValueAssignment
	{
		readonly PropertyInfo property;
		readonly object value;
		readonly int score;

		public PropertyAssignment(PropertyInfo info, object value, int score)
		{
			property = info ?? throw new ArgumentNullException(nameof(info));
			this.value = value;
			this.score = score;
		}

		public int Score
		{
			get { return score; }
		}

		public void Apply(object target)
		{
			if (value == null)
			{
				// Null passes for reference types and Nullable<T>: int? accepts it, int throws.
				if (property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
					throw new InvalidOperationException("Type " + property.PropertyType.Name + " is not nullable.");
			}
			else if (!property.PropertyType.IsInstanceOfType(value))
			{
				// No conversion is tried, so a string value for an int property throws here.
				throw new InvalidOperationException(
						"Unable to cast " + value.GetType().Name +
						" to " + property.PropertyType.Name + "."
				);
			}

			property.SetValue(target, value);
		}
	}
}
