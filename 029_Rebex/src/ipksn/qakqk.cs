namespace ipksn
{
	// Generic delegate that takes one argument.
	internal delegate T1 qakqk<T0, T1>(T0 ta1);
}
