/*
 * Declares a string-keyed store that gets and sets untyped object values.
 */
using Rebex;
using System.Net.Http;

namespace Rebex
{
	internal interface IObjectCache
	{
		object Get(string key);
		void Set(string key, object value);
	}
}
