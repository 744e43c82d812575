/*
 * Object that writes and reads its state through a SafeSerializer and receives deserialization
 * callbacks.
 */
using System.Runtime.Serialization;

namespace Rebex
{
	internal interface ISafeSerializable : IDeserializationCallback
	{
		SafeSerializer Serializer { get; }
		void Serialize(SafeSerializer info);
		void Deserialize(SafeSerializer info);
	}
}
