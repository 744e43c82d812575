namespace ghric
{
	/// <summary>
	/// Specifies the method to support callbacks of 6 arguments.
	/// </summary>
	/// <typeparam name="T0">The type of the first parameter of the method that this delegate encapsulates.</typeparam>
	/// <typeparam name="T1">The type of the second parameter of the method that this delegate encapsulates.</typeparam>
	/// <typeparam name="T2">The type of the third parameter of the method that this delegate encapsulates.</typeparam>
	/// <typeparam name="T3">The type of the fourth parameter of the method that this delegate encapsulates.</typeparam>
	/// <typeparam name="T4">The type of the fifth parameter of the method that this delegate encapsulates.</typeparam>
	/// <typeparam name="T5">The type of the sixth parameter of the method that this delegate encapsulates.</typeparam>
	/// <typeparam name="T6">The type of the value returned by the method that this delegate encapsulates.</typeparam>
	/// <param name="arg1">The first parameter of the method that this delegate encapsulates.</param>
	/// <param name="arg2">The second parameter of the method that this delegate encapsulates.</param>
	/// <param name="arg3">The third parameter of the method that this delegate encapsulates.</param>
	/// <param name="arg4">The fourth parameter of the method that this delegate encapsulates.</param>
	/// <param name="arg5">The fifth parameter of the method that this delegate encapsulates.</param>
	/// <param name="arg6">The sixth parameter of the method that this delegate encapsulates.</param>
	internal delegate T6 SixArgumentCallback<T0, T1, T2, T3, T4, T5, T6>(T0 arg1, T1 arg2, T2 arg3, T3 arg4, T4 arg5, T5 arg6);
}
