/*
 * Operation exposing a Name and a Start call returning fatze<int>.
 */
namespace sqjia
{
	internal interface INamedOperation
	{
		fatze<int> Start();
		string Name { get; }
	}
}
