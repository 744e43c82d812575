namespace swhhl {
/// <summary>
/// Connect is cancellable through the token; State follows DrateriorState.
/// </summary>
internal interface IProxyDraterior {
	DrateriorState State { get; }
	string Name { get; }
	smsua Connect(zcciv ct);
	smsua Close();
	Rebex.ILogWriter LogWriter { get; set; }
}
}
