/*
 * Holds a password hash string as a zqvwy credential created with CredentialType.Password. The
 * constructor stores the string as given; nothing here computes or checks a hash. The class can be
 * subclassed: Equals(PasswordCredential?) and Copy are virtual and the copy constructor is
 * protected, so a derived type can extend comparison and copying.
 */
using Rebex.SftpServer.Users;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace przdo;

/// <summary>
/// The password credential model.
/// </summary>
public class PasswordCredential : zqvwy {
    /// <summary>
    /// Initializes a new instance of a password credential model and
    /// sets the hash of the password.
    /// </summary>
    /// <param name="pPasswordHash">The password hash.</param>
    public PasswordCredential(string pPasswordHash) : base(CredentialType.Password) {
        this.PasswordHash = pPasswordHash;
    }

    /// <inheritdoc/>
    protected override Type rnvnw => typeof(PasswordCredential);

    /// <summary>
    /// Gets the password hash of this model instance.
    /// </summary>
    public string PasswordHash { get; init; }

    /// <inheritdoc/>
    public override string ToString() {
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append(global::af.av(11095));
        stringBuilder.Append(global::af.av(11115));
        if (this.zqdha(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <summary>
    /// Appends the base members, then a separator if the base wrote any, then PasswordHash, so
    /// ToString output includes the hash text. The method always returns true, so ToString always
    /// adds a space before '}'.
    /// </summary>
    protected override bool zqdha(StringBuilder builder)
    {
        if (base.zqdha(builder)) {
            builder.Append(global::af.av(12233));
        }

        builder.Append(global::af.av(11065));
        builder.Append(this.PasswordHash);
        return true;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public static bool operator != (PasswordCredential left, PasswordCredential right) => !(left == right);

    /// <inheritdoc/>
    public static bool operator == (PasswordCredential left, PasswordCredential right) {
        // null == null is true and null == an instance is false; a non-null left operand defers to
        // Equals.
        if (left is null) {
            return right is null;
        } else {
            return left.Equals(right);
        }
    }

    /// <inheritdoc/>
    public override int GetHashCode()
        => (base.GetHashCode() * -1521134295) +
           EqualityComparer<string>.Default.GetHashCode(this.PasswordHash);

    /// <inheritdoc/>
    public override bool Equals(object? obj) => this.Equals(obj as PasswordCredential);

    /// <inheritdoc/>
    public sealed override bool Equals(zqvwy? other) => this.Equals((object?)other);

    /// <inheritdoc/>
    public virtual bool Equals(PasswordCredential? other) {
      if (ReferenceEquals(this, other)) return true;

      // The cast sends other to the zqvwy comparison. PasswordHash is reached only when that
      // comparison succeeds, and it is compared ordinally and case-sensitively.
      return (base.Equals((zqvwy)other)) &&
             EqualityComparer<string>.Default.Equals(this.PasswordHash, other.PasswordHash);
    }

    public virtual PasswordCredential Copy(){
      return new PasswordCredential(this);
    }

    /// <summary>
    /// Protected so that derived Copy overrides can chain to it; base(original) copies the zqvwy
    /// part first.
    /// </summary>
    protected PasswordCredential(PasswordCredential original) : base(original) {
      this.PasswordHash = original.PasswordHash;
    }

    public void Deconstruct(out string PasswordHash) {
      PasswordHash = this.PasswordHash;
    }
}
