namespace Rebex.Utils.Functional
{

	/// <summary>
	/// Encapsulates a method that has one parameter and returns a value of the type specified by the TR parameter.
	/// </summary>
	/// <typeparam name="TA">The type of the parameter of the method that this delegate encapsulates.</typeparam>
	/// <typeparam name="TR">The type of the return value of the method that this delegate encapsulates.</typeparam>
	/// <param name="ta1">The parameter of the method that this delegate encapsulates.</param>
	/// <returns>
	/// The return value of the method that this delegate encapsulates.
	/// </returns>
	internal delegate TR OptionalFunc2<TA, TR>(TA ta1);
}
