using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Rebex.FileSystem;
/// <summary>
/// Represents a dictionary that actually holds weak references instead of values.
/// </summary>
internal class WeakDictionary<TKey, TValue> where TValue : class
{
	readonly ConcurrentDictionary<TKey, WeakReference> refs;
	readonly int cleaningModulus;
	int cleaningModulusCounter;

	public WeakDictionary(IEqualityComparer<TKey> comparer = null, int cleaningFrequecy = 8)
    {
        // The counter is masked with this value, so cleaning runs every cleaningFrequecy adds only
        // when that is a power of two; with the default 8 the mask is 7 and every eighth add
        // cleans.
        cleaningModulus = cleaningFrequecy - 1;

        refs = new ConcurrentDictionary<TKey, WeakReference>(comparer ?? EqualityComparer<TKey>.Default);
        cleaningModulusCounter = 0;
    }

    public TValue this[TKey key]
    {
        get
        {
			// A key that exists but whose target was collected is reported as missing, the same as
			// an absent key.
			if (refs[key].Target is not TValue result)
            {
                throw new KeyNotFoundException();
            }
            return result;
        }
        set => refs[key] = new WeakReference(value);
    }

    /// <summary>
    /// Amount of items that cannot be garbage collected.
    /// </summary>
    public int ImmortalCount => refs.Count(pq => pq.Value.IsAlive);

    /// <summary>
    /// Total amount of items, including the ones that can be garbage collected.
    /// </summary>
	public int TotalCount => refs.Count;
    public bool IsInstanceless => ImmortalCount == 0;
    /// <summary>
    /// Keys and Values are snapshots copied into new lists; entries collected later can still
    /// appear in them.
    /// </summary>
    public ICollection<TKey> Keys => new List<TKey>(refs.Keys.Where(IsKeyAlive));

    private bool IsKeyAlive(TKey key)
    {
        // A key removed by another thread between enumeration and this lookup counts as not alive.
        return refs.TryGetValue(key, out WeakReference wr) && wr.IsAlive;
    }

    public ICollection<TValue> Values => new List<TValue>(refs.Values.Select(wr => wr.Target as TValue).Where(value => value != null));

    /// <summary>
    /// Attempts to add the specified key and value to the dictionary.
    /// </summary>
    public bool TryAdd(TKey key, TValue value)
    {
        // Adds share one counter without locking; when it reaches int.MaxValue it is reset to
        // zero, so the masking below never sees an overflowed negative value.
        int curCounter = Interlocked.Increment(ref cleaningModulusCounter);
        if (curCounter == int.MaxValue)
        {
            cleaningModulusCounter = 0;
        }
        // Collected entries are purged before adding, which keeps dead keys from piling up while
        // TryAdd still refuses a key whose old target is gone.
        if ((curCounter & cleaningModulus) == 0)
        {
            RemoveArtifacts();
        }
        return refs.TryAdd(key, new WeakReference(value));
    }

    /// <summary>
    /// Determines whether the <see cref="WeakDictionary{TKey, TValue}"/> contains the specified key.
    /// </summary>
    public bool ContainsKey(TKey key)
    {
        return refs.ContainsKey(key);
    }

    /// <summary>
    /// Attempts to remove and return the value with the specified key from the
    /// <see cref="WeakDictionary{TKey, TValue}"/>.
    /// </summary>
    public bool TryRemove(TKey key, out TValue value)
    {
        if (refs.TryRemove(key, out WeakReference wr))
        {
            value = wr.Target as TValue;
            // An entry whose target was already collected is still removed, yet the call reports
            // false.
            return value != null;
        }
        value = null;
        return false;
    }

    /// <summary>
    /// Attempts to get the value associated with the specified key from the
    /// <see cref="WeakDictionary{TKey, TValue}"/>.
    /// </summary>
    public bool TryGetValue(TKey key, out TValue value)
    {
        if (refs.TryGetValue(key, out WeakReference wr))
        {
            value = wr.Target as TValue;
            // A live key with a collected target reads as not found.
            return value != null;
        }
        value = null;
        return false;
    }

    /// <summary>
    /// Removes all values from the <see cref="WeakDictionary{TKey, TValue}"/>.
    /// </summary>
    public void Clear()
    {
        refs.Clear();
    }

    public KeyValuePair<TKey, TValue>[] ToArray()
    {
        return refs.Select(kv => new KeyValuePair<TKey, TValue>(kv.Key, kv.Value.Target as TValue))
            .Where(kv => kv.Value != null)
            .ToArray();
    }

    public TValue GetOrAdd(TKey key, System.Func<TKey, WeakReference> valueFactory)
    {
        if (valueFactory == null)
        {
            throw new System.ArgumentNullException(nameof(valueFactory));
        }
        // The factory supplies the weak reference itself, so the result is null when its target is
        // gone or not a TValue.
        return refs.GetOrAdd(key, valueFactory).Target as TValue;
    }

    public TValue GetOrAdd(TKey key, TValue value)
    {
        // An existing but collected entry is replaced by the given value.
        WeakReference created = new WeakReference(value);
        while (true)
        {
            WeakReference existing = refs.GetOrAdd(key, created);
            TValue result = existing.Target as TValue;
            if (result != null)
            {
                return result;
            }
            if (refs.TryUpdate(key, created, existing))
            {
                return value;
            }
        }
    }
	
    public KeyValuePair<TKey, WeakReference>[] ToArrayInternalRefs()
    {
        return refs.ToArray();
    }

    public void RemoveArtifacts()
    {
        // Removal during enumeration is allowed by ConcurrentDictionary; entries collected after
        // this pass stay until the next one.
        foreach (KeyValuePair<TKey, WeakReference> kv in refs.Where(pq => pq.Value.Target == null))
        {
            refs.TryRemove(kv.Key, out _);
        }
    }
}
