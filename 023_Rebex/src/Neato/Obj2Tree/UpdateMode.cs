namespace Neato.Obj2Tree
{
	/// <summary>
	/// Written from its one caller, neteaseUpdates, with the members it names.
	/// </summary>
	internal enum UpdateMode
	{
		Automatic,
		Manual,
	}
}
