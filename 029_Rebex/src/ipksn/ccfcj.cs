namespace ipksn
{
	/// <summary>
	/// Called each time authentication method is executed.
	/// </summary>
	internal delegate System.Threading.Tasks.Task<bool> ccfcj(string username, string password);
}
