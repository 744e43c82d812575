using System;
using System.Reflection;
using System.Security;

namespace CmdParse
{
    /// <summary>
    /// Destination for command line switch that wraps a <see cref="PropertyInfo"/>.
    /// </summary>
    /// <remarks>
    /// The value given to the constructor is assigned to the wrapped property on each call of <see cref="SetValue"/>.
    /// A <c>null</c> value is accepted only for properties of a class type.
    /// </remarks>
    public class OptionDestinationProperty : IOptionDestination
    {
        private readonly PropertyInfo targetProperty;
        private readonly object defaultValue; // Value for setting the target.
        private readonly int destinationScore;

        public int Score => destinationScore;

        /// <summary>
        /// Initializes a new instance of the <see cref="OptionDestinationProperty"/> class.
        /// </summary>
        /// <param name="info">Target property.</param>
        /// <param name="value">Value to set in case no value is specified separately.</param>
        /// <param name="score">Score of the destination.</param>
        public OptionDestinationProperty(PropertyInfo info, object value, int score)
        {
            // Score and preset may be anything, but the property is required because every call
            // uses it.
            targetProperty = info ?? throw new ArgumentNullException(nameof(info));
            defaultValue = value;
            destinationScore = score;
        }

        /// <summary>
        /// Sets the value of the destination to the specified value.
        /// </summary>
        /// <param name="obj">Object containing the property which value should be set.</param>
        public void SetValue(object obj)
        {
            if (defaultValue is null)
            {
                // A null preset would fail for plain value types, so only reference-typed and
                // Nullable<T> properties accept it.
                if (targetProperty.PropertyType.IsValueType && Nullable.GetUnderlyingType(targetProperty.PropertyType) == null)
                    throw new InvalidOperationException("Type " + targetProperty.PropertyType.Name + " is not nullable.");
            }
            else
            {
                // Checking the type up front gives a clear message instead of the reflection
                // error; a boxed int preset for a long property fails this check.
                if (!targetProperty.PropertyType.IsInstanceOfType(defaultValue))
                    throw new InvalidOperationException("Unable to cast " + defaultValue.GetType().Name + " to " + targetProperty.PropertyType.Name + ".");
            }

            // The same stored value is assigned on every call, so one instance can fill the
            // property of many settings objects with the preset.
            targetProperty.SetValue(obj, defaultValue);
        }
    }
}
