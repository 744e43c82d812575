namespace idwzl
{
	/// <summary>
	/// The validator returns its result asynchronously, as a Task&lt;bool&gt;.
	/// </summary>
	internal delegate System.Threading.Tasks.Task<bool> PasswordValidator(string username, string password);
}
