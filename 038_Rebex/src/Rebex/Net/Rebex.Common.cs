namespace Rebex.Net {
    /// <summary>The value returned by subroutines producing no actual value. 
    /// Superficially similar to <see cref="T:System.Void"/>.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    struct Unit: System.IEquatable<Unit>, System.IComparable<Unit>
    {
      private const string asString = @"Unit";
      /// <summary>Gets the <see cref="Rebex.Net.Unit"/> value used commonly when <see cref="T:System.Void"/> would be naturally used.</summary>
      public static readonly Unit none;

      /// <summary>Returns the hash code for the current instance.</summary>
      /// <returns>Hash code for the current instance.</returns>
      public override int GetHashCode() {
        // Every Unit is equal to every other, so all must share one hash code to keep Equals and
        // GetHashCode consistent. A hash set or dictionary key therefore holds at most one Unit.
        return 0;
      }

      /// <summary>Returns a value indicating whether this instance is equal to a specified object.</summary>
      /// <param name="obj">The object to compare with this instance.</param>
      /// <returns><see langword="true"/> if the obj parameter is <see cref="Rebex.Net.Unit"/>,
      /// <see langword="false"/> otherwise.</returns>
      public override bool Equals(object obj) {
        // Only a boxed Unit matches. Null and every other type compare unequal.
        return obj is Unit;
      }

      /// <summary>Returns a value indicating whether this instance is equal to a specified <see cref="Rebex.Net.Unit"/> value.</summary>
      /// <param name="other">The struct to compare with this instance.</param>
      /// <returns>Always <see langword="true"/>.</returns>
      public bool Equals(Rebex.Net.Unit other) {
        // The struct has no fields, so default(Unit), new Unit() and none cannot be told apart and
        // are always equal.
        return true;
      }

      /// <summary>Compares this instance to a specified <see cref="Rebex.Net.Unit"/> value and returns an integer that
      /// indicates whether this instance precedes, follows, or appears in the same position
      /// in the sort order.</summary>
      /// <remarks>Always returns <see langword="0"/>.</remarks>
      /// <param name="other">The struct to compare with this instance.</param>
      public int CompareTo(Rebex.Net.Unit other) {
        // Every pair ties, matching Equals, so sorting Units never reorders them by value.
        return 0;
      }

      /// <summary>Converts the value of the current instance to its equivalent <see cref="T:System.String"/> representation.</summary>
      /// <returns>A string with the value "Unit".</returns>
      public override string ToString() {
        return asString;
      }

      /// <summary>Returns a value indicating whether two instances of <see cref="Rebex.Net.Unit"/> are equal.</summary>
      public static bool operator ==(Rebex.Net.Unit lhs, Rebex.Net.Unit rhs) {
        // This stays true for any pair so that == agrees with Equals.
        return true;
      }

      /// <summary>Returns a value indicating whether two instances of <see cref="Rebex.Net.Unit"/> are not equal.</summary>
      public static bool operator !=(Rebex.Net.Unit lhs, Rebex.Net.Unit rhs) {
        return false;
      }

      /// <summary>Returns a value indicating whether a specified a <see cref="Rebex.Net.Unit"/> value is greater
      /// than another <see cref="Rebex.Net.Unit"/> value.</summary>
      public static bool operator >(Rebex.Net.Unit lhs, Rebex.Net.Unit rhs) {
        // The strict operators are always false and the non-strict ones always true, agreeing with
        // CompareTo returning 0.
        return false;
      }

      /// <summary>Returns a value indicating whether a specified <see cref="Rebex.Net.Unit"/> value is
      /// greater than or equal to another <see cref="Rebex.Net.Unit"/> value.</summary>
      public static bool operator >=(Rebex.Net.Unit lhs, Rebex.Net.Unit rhs) {
        return true;
      }

      /// <summary>Returns a value indicating whether a specified <see cref="Rebex.Net.Unit"/> value is
      /// less than another <see cref="Rebex.Net.Unit"/> value.</summary>
      public static bool operator <(Rebex.Net.Unit lhs, Rebex.Net.Unit rhs) {
        return false;
      }

      /// <summary>Returns a value indicating whether a specified <see cref="Rebex.Net.Unit"/> value represents
      /// less than or equal to another <see cref="Rebex.Net.Unit"/> value.</summary>
      public static bool operator <=(Rebex.Net.Unit lhs, Rebex.Net.Unit rhs) {
        return true;
      }
    }
}
