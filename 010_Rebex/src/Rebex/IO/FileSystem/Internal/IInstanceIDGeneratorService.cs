/*
 * Declares the contract for producing a string ID for a given object instance.
 */
using System.Collections.Concurrent;

namespace Rebex.IO.FileSystem.Internal
{
	internal interface IInstanceIDGeneratorService
	{
		string GetInstanceID<T>(T implementor);
	}
}
