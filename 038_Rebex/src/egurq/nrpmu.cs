/*
 * Exposes an otprc through the read-only naavb property.
 */
namespace egurq;

internal interface nrpmu
{
	otprc naavb { get; }
}
