/*
 * Supplies ulong sequence numbers and, being an mlkcw, can be passed to
 * IAeadTransform.SetSequenceSource.
 */
namespace gnyis;

interface ISequenceSource : mlkcw
{
	ulong NextSequenceNumber();
}
