using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Rebex.CmdParse
{
	/// <summary>Represents a parsed property value.</summary>
	[ComVisible(false)]
	public class PropertyValue : IParsedProperty
	{
		private readonly PropertyInfo propertyInfo;
		private readonly object value;
		private readonly int score;

		/// <summary>Initializes a new instance of the <see cref="PropertyValue"/> class.</summary>
		/// <param name="info">Property information.</param>
		/// <param name="value">Parsed property value.</param>
		/// <param name="score">Property value score.</param>
		public PropertyValue(PropertyInfo info, object value, int score)
		{
			// Null info is rejected early; SetValue always dereferences it.
			this.propertyInfo = info ?? throw new ArgumentNullException(nameof(info));
			this.value = value;
			this.score = score;
		}

		public int Score => score;

		/// <summary>Sets property value.</summary>
		/// <param name="dest">Destination command and context.</param>
		public void SetValue(object dest)
		{
			if (value == null)
			{
				// Only non-nullable value types reject null; reference types and Nullable<T>
				// accept it and are set to null.
				if (propertyInfo.PropertyType.IsValueType && Nullable.GetUnderlyingType(propertyInfo.PropertyType) == null)
				{
					throw new InvalidOperationException($"Type {propertyInfo.PropertyType.Name} is not nullable.");
				}
			}
			else if (!propertyInfo.PropertyType.IsInstanceOfType(value))
			{
				throw new InvalidOperationException($"Unable to cast {value.GetType().Name} to {propertyInfo.PropertyType.Name}.");
			}

			// Throws from reflection if dest is not an instance of the declaring type.
			propertyInfo.SetValue(dest, value);
		}
	}
}
