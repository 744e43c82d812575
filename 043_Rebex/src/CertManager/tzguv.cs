/*
 * Declares shared types only, with no logic: a name-part record, two callback delegate shapes, and
 * enums for certificate fields and sort directions.
 */
using System.Collections.Generic;

namespace CertManager;

public struct NamePart
{
    public string Value;
    public int Offset;
    public int Length;
}
    
public delegate string NameFormatter(string name, NamePart info);

/// <summary>
/// Members carry explicit values from 0 to 15, so any cast between int and CertificateField depends
/// on this numbering staying fixed.
/// </summary>
public enum CertificateField
{
    Subject = 0,
    Issuer = 1,
    SerialNumber = 2,
    Thumbprint = 3,
    NotBefore = 4,
    NotAfter = 5,
    SignatureAlgorithm = 6,
    PublicKeyAlgorithm = 7,
    KeyUsage = 8,
    ExtendedKeyUsage = 9,
    FriendlyName = 10,
    Version = 11,
    KeyLength = 12,
    CommonName = 13,
    Email = 14,
    Extensions = 15
}

public enum SortDirection
{
    Ascending = 0,
    Descending = 1
}

public delegate Certificate CertificateSelector(ServerUri uri, IList<Certificate> certificates);
