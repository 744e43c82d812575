/*
 * Process-wide static cache of shared instances, keyed first by runtime type and then by a string
 * id, with a null id stored under the empty string. Each closed generic type gets its own static
 * dictionary, so MessageObjectCache and ElementCache never see each other's entries. Every access
 * locks the outer dictionary. Add keeps the first instance stored for a key, and Get returns null
 * for a missing one.
 */
using System;
namespace alvodor
{
  internal class EwsMessageCache<T0> where T0: class
  {
        /// <summary>
    /// Return cached instance of specified message of type and key.
    /// </summary>
    /// <typeparam name="T">The type of the requested instance.</typeparam>
        /// <param name="distinguishedId">The key.</param>
    /// <returns>Cached instance</returns>
    public static T Get<T>(System.String distinguishedId) where T: T0
    {
            lock (EwsMessageCache<T0>.cache)
            {
                System.Collections.Generic.Dictionary<System.String, T0> dictionary;
                // Even a lookup that finds nothing leaves an empty inner dictionary behind for
                // that type.
                if (!EwsMessageCache<T0>.cache.TryGetValue(typeof(T), out dictionary))
                {
                    dictionary = new System.Collections.Generic.Dictionary<System.String, T0>();
                    // Get files entries under typeof(T) while Add uses the instance's runtime
                    // type, so a lookup only finds instances whose exact type is T, not a subclass
                    // of it.
                    EwsMessageCache<T0>.cache.Add(typeof(T), dictionary);
                }

                System.String key = distinguishedId ?? String.Empty;
                if (dictionary.ContainsKey(key))
                    return (T)dictionary[key];
                return default(T);
            }
        }

        /// <summary>
        /// Cache message
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="distinguishedId">The key.</param>
    public static void Add(T0 message, System.String distinguishedId)
        {
      lock (EwsMessageCache<T0>.cache)
      {
        System.Collections.Generic.Dictionary<System.String, T0> dictionary;
        if (!EwsMessageCache<T0>.cache.TryGetValue(message.GetType(), out dictionary))
        {
          dictionary = new System.Collections.Generic.Dictionary<System.String, T0>();
          EwsMessageCache<T0>.cache.Add(message.GetType(), dictionary);
        }

        System.String key = distinguishedId ?? String.Empty;
        // A duplicate key is ignored, so later instances never replace the first cached one.
        if (!dictionary.ContainsKey(key))
          dictionary.Add(key, message);
      }
        }

    public static void Clear()
        {
      lock (EwsMessageCache<T0>.cache)
      {
        foreach (System.Collections.Generic.Dictionary<System.String, T0> dictionary in EwsMessageCache<T0>.cache.Values)
            {
                dictionary.Clear();
            }

            // Inner dictionaries are emptied before the outer one is cleared, so references held
            // elsewhere to them also become empty.
            EwsMessageCache<T0>.cache.Clear();
      }
        }


    static EwsMessageCache()
    {
      EwsMessageCache<T0>.cache = new System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.Dictionary<System.String, T0>>();
    }

    private static System.Collections.Generic.Dictionary<System.Type, System.Collections.Generic.Dictionary<System.String, T0>> cache;
  }

  internal class MessageObjectCache: EwsMessageCache<cqnpr>
  {

        public static T GetMessage<T>(System.String distinguishedId) where T: cqnpr
        {
            return EwsMessageCache<cqnpr>.Get<T>(distinguishedId);
        }

        ///<summary>
        /// Caches message
        ///</summary>
        ///<param name="message">The message.</param>
    public static void CacheMessage(cqnpr message)
        {
            // The key joins two fields with a slash, so tjnea "x" and uhbjz "y" give the key
            // "x/y".
            EwsMessageCache<cqnpr>.Add(message, message.tjnea + "/" + message.uhbjz);
   }

  }

  internal class ElementCache: EwsMessageCache<XmlElementHandler>
  {
        public static T GetElement<T>(System.String distinguishedId) where T: XmlElementHandler
        {
            return EwsMessageCache<XmlElementHandler>.Get<T>(distinguishedId);
        }

        ///<summary>
        /// Caches message
        ///</summary>
        ///<param name="message">The message.</param>
    public static void CacheElement(XmlElementHandler message)
        {
            // An element whose Name is null is cached under the empty string.
            EwsMessageCache<XmlElementHandler>.Add(message, message.Name);
        }
  }
}
