namespace Rebex.CmdParse.Errors
{
	/// <summary>
	/// An error or warning found while binding the command line; its text is given by ToString.
	/// </summary>
	public interface IError
	{
	}
}
