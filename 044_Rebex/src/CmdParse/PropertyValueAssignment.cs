/*
 * Stores a reflected property with a value and score; Apply checks type compatibility, then sets
 * the property on the target.
 */
using System;
using System.Reflection;

namespace CmdParse
{
	public class PropertyValueAssignment : IValueAssignment
	{
		private readonly PropertyInfo property;
		private readonly object value;
		private readonly int score;

		public PropertyValueAssignment(PropertyInfo info, object value, int score)
		{
			this.property = info ?? throw new ArgumentNullException(nameof(info));
			this.value = value;
			this.score = score;
		}

		public int Score
		{
			get { return this.score; }
		}

		public void Apply(object target)
		{
			if (this.value == null)
			{
				// Null passes for reference types and Nullable<T> (int? ok), fails for plain value
				// types like int.
				if (this.property.PropertyType.IsValueType && Nullable.GetUnderlyingType(this.property.PropertyType) == null)
				{
					throw new InvalidOperationException("Type " + this.property.PropertyType.Name + " is not nullable.");
				}
			}
			else if (!this.property.PropertyType.IsInstanceOfType(this.value))
			{
				// No conversion is done: a string value for an int property throws here.
				throw new InvalidOperationException("Unable to cast " + this.value.GetType().Name + " to " + this.property.PropertyType.Name + ".");
			}

			this.property.SetValue(target, this.value);
		}
	}
}
