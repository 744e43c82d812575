/*
 * Public twin of KeyUsageBits with identical values, so a cast maps each member to its namesake.
 */
using System;
namespace ojdnq;

[Flags]
public enum KeyUsageFlags
{
	DigitalSignature = 0x80,
	NonRepudiation = 0x40,
	KeyEncipherment = 0x20,
	DataEncipherment = 0x10,
	KeyAgreement = 8,
	KeyCertSign = 4,
	CrlSign = 2,
	EncipherOnly = 1,
	DecipherOnly = 0x8000
}
