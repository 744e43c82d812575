/*
 * Holds an xgavb public key as a zqvwy credential created with CredentialType.PublicKey. Printing,
 * equality, hashing and copying let zqvwy handle its part first, then add PublicKey. Equals and
 * Copy are virtual and the copy constructor is protected, leaving room for subclasses.
 */
using Rebex.SftpServer.Users;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;

namespace przdo;

/// <summary>
/// The public key credential model.
/// </summary>
public class PublicKeyCredential : zqvwy {
    /// <summary>
    /// Initializes a new instance of a public key credential model.
    /// </summary>
    /// <param name="pPublicKey"></param>
    public PublicKeyCredential(xgavb pPublicKey) : base(CredentialType.PublicKey) {
        this.PublicKey = pPublicKey;
    }
    /// <inheritdoc/>
    protected override Type rnvnw => typeof(PublicKeyCredential);

    /// <summary>
    /// The public key.
    /// </summary>
    public xgavb PublicKey { get; init; }

    /// <inheritdoc/>
    public override string ToString() {
        // The output is the af.av(11045) and af.av(11115) texts, whatever zqdha writes, a space
        // because zqdha returns true, and a closing '}'.
        System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
        stringBuilder.Append(global::af.av(11045));
        stringBuilder.Append(global::af.av(11115));
        if (this.zqdha(stringBuilder))
        {
            stringBuilder.Append(' ');
        }

        stringBuilder.Append('}');
        return stringBuilder.ToString();
    }

    /// <summary>
    /// PublicKey is appended through Append(object), so xgavb's ToString supplies the text; a null
    /// key appends nothing.
    /// </summary>
    protected override bool zqdha(StringBuilder builder)
    {
        if (base.zqdha(builder)) {
            builder.Append(global::af.av(12233));
        }

        builder.Append(global::af.av(11016));
        builder.Append((object)this.PublicKey);
        return true;
    }

    /// <inheritdoc/>
    [ExcludeFromCodeCoverage]
    public static bool operator != (PublicKeyCredential left, PublicKeyCredential right) => !(left == right);

    /// <inheritdoc/>
    public static bool operator == (PublicKeyCredential left, PublicKeyCredential right) {
        // Only two nulls are equal without calling Equals.
        if (left is null) {
            return right is null;
        } else {
            return left.Equals(right);
        }
    }

    /// <inheritdoc/>
    public override int GetHashCode()
        => (base.GetHashCode() * -1521134295) +
           EqualityComparer<xgavb>.Default.GetHashCode(this.PublicKey);

    /// <inheritdoc/>
    public override bool Equals(object? obj) => this.Equals(obj as PublicKeyCredential);
    /// <inheritdoc/>
    public sealed override bool Equals(zqvwy? other) => this.Equals((object?)other);
    /// <inheritdoc/>
    public virtual bool Equals(PublicKeyCredential? other) {
        // EqualityComparer<xgavb>.Default uses xgavb's own Equals when it defines one and
        // reference identity otherwise; two null keys count as equal.
        if (ReferenceEquals(this, other)) return true;

        return (base.Equals((zqvwy)other)) &&
               EqualityComparer<xgavb>.Default.Equals(this.PublicKey, other.PublicKey);
    }

    public virtual PublicKeyCredential Copy(){
      return new PublicKeyCredential(this);
    }
  /// <summary>
  /// base(original) copies the zqvwy part before PublicKey is assigned.
  /// </summary>
  protected PublicKeyCredential(PublicKeyCredential original) : base(original) {
      this.PublicKey = original.PublicKey;
    }

    public void Deconstruct(out xgavb PublicKey) {
      PublicKey = this.PublicKey;
    }
}
