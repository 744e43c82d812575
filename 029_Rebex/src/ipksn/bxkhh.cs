namespace ipksn
{
	/// <summary>
	/// A network transport that is based on a connection to a server.
	/// </summary>
	internal interface bxkhh : hgeop
	{
		int ahjps { get; }
		object wzzvd { get; set; }
		object kfzwr { get; }
		System.Net.EndPoint diizv { get; }
		string xerfc { get; }
		System.Net.EndPoint ufpub { get; }
		Rebex.ILogWriter fmwky { get; set; }
		bprhg[] eaqty();
		System.Threading.Tasks.Task rkhwc();
		System.Threading.Tasks.Task ynxmh();
		event System.EventHandler<szldi<System.Exception>> pznet;
		pusku kbqzy { get; }
		System.DateTime ntwet { get; }
		System.DateTime nggmb { get; }
		System.Threading.Tasks.Task bakvf { get; }
		System.Exception zezeq { get; }
	}
}
