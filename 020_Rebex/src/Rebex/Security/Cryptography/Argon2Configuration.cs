using System;
using System.Globalization;

namespace Rebex.Security.Cryptography;

using Rebex.Security.Cryptography.Internal;

/// <summary>
/// Encapsulates Argon2 configuration.
/// </summary>
public class Argon2Configuration : IEquatable<Argon2Configuration>
{
    /// <summary>
    /// The type is kept next to the parameters so that Argon2Type returns the caller's value.
    /// Equals and GetHashCode use both fields.
    /// </summary>
    private readonly Argon2Parameters _value;
    private readonly Argon2Type _type;

    /// <summary>
    /// Initializes a new instance of the <see cref="Argon2Configuration"/> class.
    /// </summary>
    /// <param name="argon2Type">Type of the argon2.</param>
    /// <param name="numberOfLanes">The number of lanes.</param>
    /// <param name="numberOfIterations">The number of iterations.</param>
    /// <param name="memoryCost">The memory cost in KB.</param>
    public Argon2Configuration(Argon2Type argon2Type, int numberOfLanes, int numberOfIterations, int memoryCost)
    {
        // Only types 0 to 2 pass, so an integer cast to Argon2Type outside that range is rejected
        // here.
        if (!argon2Type.IsValid())
        {
            ThrowHelper.ThrowArgumentOutOfRangeException(nameof(argon2Type), argon2Type,
                "Argument is out of range of valid values.");
        }

        // The upper bound is 2^24 − 1 = 16777215 lanes.
        if (numberOfLanes < 1 || numberOfLanes > 16777215)
        {
            ThrowHelper.ThrowArgumentOutOfRangeException(nameof(numberOfLanes), numberOfLanes,
                "Argument 'numberOfLanes' must have a value between 1 and 16777215. Current value: {0} lanes.");
        }

        if (numberOfIterations < 1)
        {
            ThrowHelper.ThrowArgumentOutOfRangeException(nameof(numberOfIterations), numberOfIterations,
                "Argument 'numberOfIterations' must have a value greater than 0. Current value: {0} iterations.");
        }

        // Any value from 1 upward is accepted. This class does not check memory cost against the
        // number of lanes.
        if (memoryCost < 1)
        {
            ThrowHelper.ThrowArgumentOutOfRangeException(nameof(memoryCost), memoryCost,
                "Argument 'memoryCost' must have a value greater than 1 KB. Current value: {0} KB.");
        }

        _type = argon2Type;
        // Argon2Parameters takes memory cost, iterations and lanes in the reverse of this
        // constructor's order. All three are int, so a swap would still compile.
        _value = new Argon2Parameters(_type.GetArgon2Id(), memoryCost, numberOfIterations, numberOfLanes);
    }

    /// <summary>
    /// Gets the type of argon2.
    /// </summary>
    public Argon2Type Argon2Type => _type;

    /// <summary>
    /// Gets the number of lanes.
    /// </summary>
    /// <value>
    /// The number of lanes.
    /// </value>
    public int NumberOfLanes => _value.Lanes;

    /// <summary>
    /// Gets the number of iterations.
    /// </summary>
    /// <value>
    /// The number of iterations.
    /// </value>
    public int NumberOfIterations => _value.Iterations;

    /// <summary>
    /// Gets the memory cost in KB.
    /// </summary>
    /// <value>
    /// The memory cost in KB.
    /// </value>
    public int MemoryCost => _value.MemoryCost;

    internal Argon2Parameters Parameters => _value;

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="other">The object to compare with the current object.</param>
    /// <returns>
    /// <c>true</c> if the specified object  is equal to the current object; otherwise, <c>false</c>.</returns>
    public bool Equals(Argon2Configuration other)
    {
        if (other == null)
        {
            return false;
        }

        if (ReferenceEquals(this, other))
        {
            return true;
        }

        // Equality of two configurations depends on how Argon2Parameters defines Equals.
        return object.Equals(_value, other._value) && _type == other._type;
    }

    /// <summary>
    /// Determines whether the specified object is equal to the current object.
    /// </summary>
    /// <param name="obj">The object to compare with the current object.</param>
    /// <returns>
    /// <c>true</c> if the specified object  is equal to the current object; otherwise, <c>false</c>.</returns>
    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        if (ReferenceEquals(this, obj))
        {
            return true;
        }

        // This is an exact type comparison, so an instance of a derived class never equals a plain
        // Argon2Configuration, even when the values are the same.
        if (obj.GetType() != GetType())
        {
            return false;
        }

        return Equals((Argon2Configuration) obj);
    }

    /// <summary>
    /// Returns a hash code for this instance.
    /// </summary>
    /// <returns>
    /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table. 
    /// </returns>
    public override int GetHashCode()
    {
        unchecked
        {
            // The constructor always sets _value. The unchecked block lets the multiplication by
            // 397 wrap instead of throwing in a checked build.
            return ((_value != null ? _value.GetHashCode() : 0) * 397) ^ (int)_type;
        }
    }

    /// <summary>
    /// Returns a <see cref="string"/> that represents this instance.
    /// </summary>
    /// <returns>
    /// A <see cref="string"/> that represents this instance.
    /// </returns>
    public override string ToString()
    {
        return string.Format(CultureInfo.InvariantCulture,
            "Argon2Type: {0}, NumberOfLanes: {1}, NumberOfIterations: {2}, MemoryCost: {3} KB", Argon2Type, NumberOfLanes,
            NumberOfIterations, MemoryCost);
    }
}
