using System;
using System.Reflection;

namespace Rebex.CmdParse {
    /// <summary>
    /// Represents the match information.
    /// </summary>
    public class PropertyMatchInfo : IMatchInfo {
        private readonly PropertyInfo _property;
        private readonly object _value;
        private readonly int _score;

        /// <summary>
        /// Creates a new instance of the <see cref="PropertyMatchInfo"/> class.
        /// </summary>
        /// <param name="info">The PropertyInfo object.</param>
        /// <param name="value">The value.</param>
        /// <param name="score">The match score.</param>
        public PropertyMatchInfo(PropertyInfo info, object value, int score) {
            // Apply always dereferences the property, so a null one is rejected up front.
            _property = info ?? throw new ArgumentNullException(nameof(info));
            _value = value;
            _score = score;
        }

        /// <summary>
        /// The match score.
        /// </summary>
        public int Score => _score;

        /// <summary>
        /// Applies the value on the target object. Throws if the value cannot be assigned to the target property.
        /// </summary>
        public void Apply(object target) {
            if (_value == null) {
                // A null value is accepted for reference types and Nullable<T>, but a plain value
                // type such as int cannot hold null, so the assignment is refused here.
                if (_property.PropertyType.IsValueType && Nullable.GetUnderlyingType(_property.PropertyType) == null) {
                    throw new InvalidOperationException("Type " + _property.PropertyType.Name + " is not nullable.");
                }
            } else if (!_property.PropertyType.IsInstanceOfType(_value)) {
                // IsInstanceOfType checks only for an existing type relationship; no conversion is
                // attempted, so a string "5" is rejected for an int property.
                throw new InvalidOperationException("Unable to cast " + _value.GetType().Name + " to " + _property.PropertyType.Name + ".");
            }

            // Reaching here means the value fits the property type; a property without a public
            // setter or a mismatched target can still throw.
            _property.SetValue(target, _value);
        }
    }
}
