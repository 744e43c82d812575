/*
 * An exception carrying only a message; code outside the class and its subclasses can only use the
 * message constructor.
 */
using System;

namespace driep
{

[Serializable]
internal class SshCryptoException : Exception
{

#region Constructors

protected SshCryptoException()
	: base()
{

}

internal SshCryptoException(string message)
	: base(message)
{

}

/// <summary>
/// Lets the serializer rebuild the exception from stored data, which a type marked Serializable
/// needs.
/// </summary>
protected SshCryptoException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
	: base(info, context)
{

}

#endregion

}

}
