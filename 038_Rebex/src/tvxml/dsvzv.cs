/*
 * Mutable struct pairing a string field with a boolean flag.
 */
namespace tvxml
{
	internal struct dsvzv
	{
		public string rbsjj;
		
		public bool tbcyq;
	}
}
