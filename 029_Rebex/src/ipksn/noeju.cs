namespace ipksn
{
	internal interface noeju
	{
		bool roigt();
		Rebex.Net.ISocket Socket { get; }
	}
}
