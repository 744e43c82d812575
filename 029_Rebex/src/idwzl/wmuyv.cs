namespace idwzl
{
	/// <summary>
	/// The validator returns its result asynchronously, as a uybxl&lt;bool&gt;.
	/// </summary>
	internal delegate uybxl<bool> PasswordValidator(string username, string password);
}
