/*
 * Contract exposing only the read-only boolean hnaaf.
 */
namespace tvxml
{
	internal interface cukez
	{
		bool hnaaf { get; }
	}
}
