namespace ollck;

/// <summary>
/// Check returns an strwq for a message; TryValidate tests the message against data.
/// </summary>
internal interface IMessageValidator : System.IDisposable
{
	strwq Check(qsbev message);

	bool TryValidate(qsbev message, yiuvx<byte> data);
}
