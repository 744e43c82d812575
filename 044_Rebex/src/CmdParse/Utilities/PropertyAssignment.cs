namespace CmdParse.Utilities;

/// <summary>
/// Represents a <see cref="CmdOptions"/> property assignment.
/// </summary>
public class PropertyAssignment : IAssignment
{
    private readonly System.Reflection.PropertyInfo property;
    private readonly object value;
    private readonly int score;

    /// <summary>
    /// Initializes a new instance of the <see cref="PropertyAssignment"/> class.
    /// </summary>
    /// <param name="info">The target property.</param>
    /// <param name="value">The value to assign.</param>
    /// <param name="score">The confidence score.</param>
    /// <exception cref="System.ArgumentNullException">The specified <paramref name="info"/> is <c>null</c>.</exception>
    public PropertyAssignment(System.Reflection.PropertyInfo info, object value, int score)
    {
        // Only the property must be non-null; value may be null and is checked later in Assign.
        property = info ?? throw new System.ArgumentNullException(nameof(info));
        this.value = value;
        this.score = score;
    }

    /// <summary>
    /// Gets the confidence score.
    /// </summary>
    /// <seealso cref="int"/>
    public int Score => score;

    #region IAssignment Members

    /// <summary>
    /// Assigns the value to the specified <see cref="CmdOptions"/> object.
    /// </summary>
    /// <param name="options">The <see cref="CmdOptions"/> object.</param>
    /// <exception cref="System.InvalidOperationException">Attempted to assign a value of incompatible type.</exception>
    public void Assign(object options)
    {
        // A null value is accepted for reference types and Nullable<T>, but a plain value type
        // like int rejects it here instead of failing inside SetValue.
        if (value == null)
        {
            if (property.PropertyType.IsValueType && System.Nullable.GetUnderlyingType(property.PropertyType) == null)
                throw new System.InvalidOperationException("Type " + property.PropertyType.Name + " is not nullable.");
        }
        else
        {
            // IsInstanceOfType allows subclasses and implemented interfaces, yet performs no
            // conversion, so an int value never goes into a long property.
            if (!property.PropertyType.IsInstanceOfType(value))
                throw new System.InvalidOperationException("Unable to cast " + value.GetType().Name + " to " + property.PropertyType.Name + ".");
        }
        // Both checks run before this point, so the property is never left half-set by a value of
        // the wrong type.
        property.SetValue(options, value);
    }

    #endregion
}
