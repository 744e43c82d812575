/*
 * Holds a property, a value and a score, and when applied writes the value to a target object's
 * property through reflection, after checking that the value fits the property's type.
 */
using System.Reflection;

namespace Rebex.CmdParse
{
    public class PropertyAssignment : IAssignment
    {
        private readonly PropertyInfo property;
        private readonly object? value;
        private readonly int score;

        public PropertyAssignment(PropertyInfo info, object? value, int score)
        {
            this.property = info ?? throw new System.ArgumentNullException(nameof(info));
            this.value = value;
            this.score = score;
        }

        public int Score => this.score;

        public void Apply(object target)
        {
            // A null value is allowed for reference types and Nullable<T>, but rejected for plain
            // value types such as int.
            if (this.value == null)
            {
                if (this.property.PropertyType.IsValueType && System.Nullable.GetUnderlyingType(this.property.PropertyType) == null)
                {
                    throw new System.InvalidOperationException("Type " + this.property.PropertyType.Name + " is not nullable.");
                }
            }
            else if (!this.property.PropertyType.IsInstanceOfType(this.value))
            {
                throw new System.InvalidOperationException("Unable to cast " + this.value.GetType().Name + " to " + this.property.PropertyType.Name + ".");
            }

            // Reached only after the checks above pass; SetValue can still throw if the target
            // does not have this property.
            this.property.SetValue(target, this.value);
        }
    }
}
