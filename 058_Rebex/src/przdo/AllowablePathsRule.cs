/*
 * Holds a single UserRoot path string as a bkqdu rule that compares by value. Printing, equality,
 * hashing and copying each let bkqdu handle its own part first through base calls, and only then
 * add UserRoot. Equals(object), Equals(bkqdu?) and == with a non-null left operand all end in
 * Equals(AllowablePathsRule?), so they give the same answer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace przdo;

/// <summary>
/// Allowable paths rule model that defines the root directory accessible to a user.
/// </summary>
public sealed class AllowablePathsRule : bkqdu {
    /// <summary>
    /// Initializes a new instance of allowable paths rule.
    /// </summary>
    /// <param name="pUserRoot">The path to user root physical directory.</param>
    public AllowablePathsRule(string pUserRoot) {
        this.UserRoot = pUserRoot;
    }

    /// <inheritdoc/>
    protected override Type kztnj => typeof(AllowablePathsRule);

    /// <summary>
    /// The path to user root physical directory.
    /// </summary>
    public string UserRoot { get; init; }

    /// <inheritdoc/>
    public override string ToString() {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append(global::af.av(2873));
        stringBuilder.Append(global::af.av(11115));
        // gcwpe always returns true here, so a space always comes before the closing '}'.
        if (this.gcwpe(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool gcwpe(StringBuilder builder) {
        // A true result from the base means it wrote members, so af.av(12233) is added to separate
        // them from UserRoot.
        if (base.gcwpe(builder)) {
            builder.Append(global::af.av(12233));
        }

        builder.Append(global::af.av(2862));
        builder.Append(this.UserRoot);
        return true;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public static bool operator != (AllowablePathsRule left, AllowablePathsRule right) => !(left == right);

    /// <inheritdoc/>
    public static bool operator == (AllowablePathsRule left, AllowablePathsRule right) {
        if (left is null) {
            return right is null;
        } else {
            return left.Equals(right);
        }
    }

    /// <inheritdoc/>
    public override int GetHashCode()
        => (base.GetHashCode() * -1521134295) +
           EqualityComparer<string>.Default.GetHashCode(this.UserRoot);

    /// <inheritdoc/>
    public override bool Equals(object? obj) => this.Equals(obj as AllowablePathsRule);
    /// <inheritdoc/>
    public sealed override bool Equals(bkqdu? other) => this.Equals((object?)other);
    /// <inheritdoc/>
    public bool Equals(AllowablePathsRule? other) {
        // The && stops before reading UserRoot when the bkqdu parts differ. UserRoot is then
        // compared ordinally and case-sensitively, and two nulls count as equal.
        if (ReferenceEquals(this, other)) return true;

        return (base.Equals((bkqdu?)other)) &&
               EqualityComparer<string>.Default.Equals(this.UserRoot, other.UserRoot);
    }

    public AllowablePathsRule Copy(){
      return new AllowablePathsRule(this);
    }
  /// <summary>
  /// base(original) copies the bkqdu state before UserRoot is assigned, so a Copy carries the same
  /// UserRoot and a base-copied bkqdu part.
  /// </summary>
  private AllowablePathsRule(AllowablePathsRule original) : base(original) {
      this.UserRoot = original.UserRoot;
    }

    public void Deconstruct(out string UserRoot) {
      UserRoot = this.UserRoot;
    }
}
