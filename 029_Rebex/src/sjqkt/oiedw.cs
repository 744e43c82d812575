namespace sjqkt;

/// <summary>
/// tncit maps a byte array to a new byte array.
/// </summary>
internal interface oiedw
{
	byte[] aktbo();

	byte[] tncit(byte[] p0);
}
