/*
 * Declares a serializable exception that carries a message and can be rebuilt from serialization
 * data.
 */
namespace Rebex.Internal
{
	[System.Serializable]
	class AsyncLockException : System.Exception
	{
      /// <summary>
      /// With a null message, the base exception reports its default text.
      /// </summary>
      protected AsyncLockException () : base ((string)null) { }

      internal AsyncLockException (string message) : base (message) { }

      protected AsyncLockException (System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base (info, context) { }
  }
}
