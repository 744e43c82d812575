/*
 * Pairs a Format string with an hnhua array as a bkqdu rule that compares by value. ToString,
 * equality, hashing and Copy each handle the bkqdu part first through base calls, then Format and
 * Mark in declaration order. Mark is held by reference throughout: Copy shares the same array, and
 * equality and hashing use the array's reference identity, not its elements.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace przdo;

/// <summary>
/// MarkMan rule model that holds a prefix format and its substitution parameters.
/// </summary>
public sealed class MarkManRule : bkqdu {
    /// <summary>
    /// Initializes a new instance of MarkMan rule.
    /// </summary>
    /// <param name="pFormat">The format of the prefix.</param>
    /// <param name="pMark">The substitution parameters.</param>
    public MarkManRule(string pFormat, hnhua[] pMark) {
        this.Format = pFormat;
        // The array is stored as passed, so later changes the caller makes to its elements are
        // seen through this rule.
        this.Mark = pMark;
    }
    /// <inheritdoc/>
    protected override Type kztnj => typeof(MarkManRule);

    /// <summary>
    /// The format of the prefix.
    /// </summary>
    public string Format { get; init; }

    /// <summary>
    /// The substitution parameters.
    /// </summary>
    public hnhua[] Mark { get; init; }

    /// <inheritdoc/>
    public override string ToString() {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append(global::af.av(2839));
        stringBuilder.Append(global::af.av(11115));
        if (this.gcwpe(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    protected override bool gcwpe(StringBuilder builder) {
        // After the base members and the af.av(12233) separator, Format follows af.av(1264) and
        // Mark follows af.av(1272). Mark goes through Append(object), so the array's own ToString
        // supplies its text.
        if (base.gcwpe(builder)) {
            builder.Append(global::af.av(12233));
        }

        builder.Append(global::af.av(1264));
        builder.Append(this.Format);

        builder.Append(global::af.av(1272));
        builder.Append((object)this.Mark);

        return true;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public static bool operator != (MarkManRule left, MarkManRule right) => !(left == right);

    /// <inheritdoc/>
    public static bool operator == (MarkManRule left, MarkManRule right) {
        if (left is null) {
            return right is null;
        } else {
            return left.Equals(right);
        }
    }

    /// <inheritdoc/>
    public override int GetHashCode()
        => ((base.GetHashCode() * -1521134295) +
            EqualityComparer<string>.Default.GetHashCode(this.Format)) * -1521134295 +
           EqualityComparer<hnhua[]>.Default.GetHashCode(this.Mark);

    /// <inheritdoc/>
    public override bool Equals(object? obj) => this.Equals(obj as MarkManRule);
    /// <inheritdoc/>
    public sealed override bool Equals(bkqdu? other) => this.Equals((object?)other);
    /// <inheritdoc/>
    public bool Equals(MarkManRule? other) {
        if (ReferenceEquals(this, other)) return true;

        // Arrays use reference equality under EqualityComparer.Default. Two rules whose Mark
        // arrays hold equal elements but are distinct instances therefore compare unequal. A Copy
        // shares its source's array, so only the base parts decide whether the two match.
        return (base.Equals((bkqdu?)other)) &&
               EqualityComparer<string>.Default.Equals(this.Format, other.Format) &&
               EqualityComparer<hnhua[]>.Default.Equals(this.Mark, other.Mark);
    }

    public MarkManRule Copy(){
      return new MarkManRule(this);
    }

    /// <summary>
    /// base(original) copies the bkqdu state before the body assigns Format and Mark.
    /// </summary>
    private MarkManRule(MarkManRule original) : base(original) {
      this.Format = original.Format;
      this.Mark = original.Mark;
    }

    public void Deconstruct(out string Format, out hnhua[] Mark) {
      Format = this.Format;
      Mark = this.Mark;
    }
}
