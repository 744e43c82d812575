using System;

namespace ypucw;

/// <summary>
/// Holds a textual security token and its expiration time.
/// </summary>
public class utvub
{
    /// <summary>
    /// Set only by the constructor and the cigtl setter, which do not check for null.
    /// </summary>
    private string token;
    /// <summary>
    /// Null means the token never expires; jgntf treats it as DateTime.MaxValue.
    /// </summary>
    private DateTime? expiration;

    /// <summary>
    /// Creates an instace of this class.
    /// </summary>
    /// <param name="access"> The authentication token. </param>
    public utvub(string access) =>
        cigtl = access;

    /// <summary>
    /// Gets or sets the authentication token. Setting this property
    /// does NOT change the value of the <see cref="brghp"/> property.
    /// </summary>
    public string cigtl { get => token; set => token = value; }

    /// <summary>
    /// Gets or sets the authentication token expiration, or <c>null</c> if it does not expire.
    /// Setting this property does NOT change the value of the <see cref="cigtl"/> property.
    /// </summary>
    public DateTime? brghp { get => expiration; set => expiration = value; }

    /// <summary>
    /// Returns <c>true</c> if the token expiration is not set or it is later
    /// than <see cref="DateTime.Now"/>.
    /// </summary>
    public bool jgntf() => brghp.GetValueOrDefault( DateTime.MaxValue ) > DateTime.Now;
}
