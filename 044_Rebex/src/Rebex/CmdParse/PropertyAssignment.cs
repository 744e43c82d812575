/*
 * Holds one value for one property and writes it into a target object later, checking it against
 * the property type first.
 */
using System;
using System.Reflection;

namespace Rebex.CmdParse;

public class PropertyAssignment : IAssignment {
    private readonly System.Reflection.PropertyInfo _property;

    private readonly object? _value;

    private readonly int _tag;

    public PropertyAssignment(System.Reflection.PropertyInfo info, object? value, int tag) {
        _property = info ?? throw new ArgumentNullException(nameof(info));
        _value = value;
        _tag = tag;
    }


    public int Tag {
        get {
            return _tag;
        }
    }

    /// <summary>
    /// Checks the value's type before any write, so a mismatch throws InvalidOperationException and
    /// leaves the target unchanged.
    /// </summary>
    public void Apply(object target) {
        if (_value is null) {
            // Null is allowed for reference types and Nullable<T>: null into an int property
            // throws, while null into int? is written.
            if (_property.PropertyType.IsValueType && Nullable.GetUnderlyingType(_property.PropertyType) is null) {
                throw new InvalidOperationException("Type " + _property.PropertyType.Name + " is not nullable.");
            }
        }
        else if (!_property.PropertyType.IsInstanceOfType(_value)) {
            throw new InvalidOperationException($"Unable to cast {_value.GetType().Name} to {_property.PropertyType.Name}.");
        }

        // A public setter is used first; the backing-field path below runs only for properties
        // without one.
        if (_property.CanWrite) {
            _property.SetValue(target, _value);
            return;
        }

        // F# record properties are read-only, so the value goes into the private backing field
        // named after the property with a trailing '@', e.g. Count@; other read-only properties
        // throw NotSupportedException.
        if (ReflectionHelper.IsFSharpRecord(_property.DeclaringType!)) {
            FieldInfo field = _property.DeclaringType!.GetField(
                _property.Name + "@",
                BindingFlags.NonPublic | BindingFlags.Instance)!;
            field.SetValue(target, _value);

        }
        else {
            throw new NotSupportedException("Unable to set property.");
        }
    }
}
