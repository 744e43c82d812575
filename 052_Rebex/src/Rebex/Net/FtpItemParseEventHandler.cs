namespace Rebex.Net
{
	/// <summary>
	/// Represents the method that will handle the <see cref="FtpClient.ItemParse"/> event of a <see cref="FtpClient"/>.
	/// </summary>
	public delegate void FtpItemParseEventHandler(object sender, FtpItemParseEventArgs e);
}
