/*
 * Holds one process-wide Key and a collection of further keys, registering each with vdyep and
 * unregistering it when it is dropped. The Key property and every collection member lock the
 * collection's internal list, so key changes and collection changes are serialized against each
 * other. A key that vdyep rejects makes Add throw instead of being stored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using przdo;

namespace przdo
{
    public static class ktwvl
    {
        private static string key;

        public static string Key
        {
            get
            {
                object obj;
                // Locks the same object the collection uses, so a Key read waits for any
                // collection update in progress.
                lock (obj = ktwvl.keys.SyncRoot)
                {
                    return ktwvl.key;
                }
            }
            set
            {
                object obj;
                lock (obj = ktwvl.keys.SyncRoot)
                {
                    if (!string.Equals(ktwvl.key, value, StringComparison.Ordinal))
                    {
                        // The raw value is stored before normalization, so the getter returns
                        // exactly what was assigned, not the trimmed form.
                        ktwvl.key = value;
                        if (value != null)
                        {
                            // Strips '=' at both ends, then whitespace, then removes every
                            // occurrence of the bg.ck(20709) string; a result that ends up empty
                            // is treated as null.
                            value = value.Trim('=').Trim().Replace(bg.ck(20709), "");
                            if (value.Length == 0)
                            {
                                value = null;
                            }
                        }
                        if (value != null)
                        {
                            vdyep.nsdiq("", value);
                        }
                        else
                        {
                            // A null or blank key calls vdyep.tnzpe instead of registering
                            // anything.
                            vdyep.tnzpe("");
                        }
                    }
                }
            }
        }

        public static ICollection<string> vlmsl
        {
            get
            {
                return ktwvl.keys;
            }
        }

        private static readonly ktwvl.KeyCollection keys = new ktwvl.KeyCollection();

        private class KeyCollection : ICollection<string>, IEnumerable<string>, IEnumerable
        {
            public object SyncRoot
            {
                get
                {
                    return this.items;
                }
            }

            public int Count
            {
                get
                {
                    List<string> list = this.items;
                    int count;

                    lock (list)
                    {
                        count = this.items.Count;
                    }
                    return count;
                }
            }

            public KeyCollection()
            {
                this.items = new List<string>();
            }

            public bool IsReadOnly
            {
                get
                {
                    return false;
                }
            }

            public void Add(string item)
            {
                List<string> list = this.items;
                lock (list)
                {
                    syofb syofb;
                    // vdyep.nsdiq returns a syofb on failure; its Message becomes the exception
                    // text and the item is not added. Duplicates are not checked here.
                    if ((syofb = vdyep.nsdiq(item, item)) != null)
                    {
                        throw new InvalidOperationException(syofb.Message);
                    }
                    this.items.Add(item);
                }
            }

            public void Clear()
            {
                List<string> list = this.items;
                lock (list)
                {
                    // Each stored key is unregistered from vdyep before the list is emptied.
                    foreach (string value in this.items)
                    {
                        vdyep.tnzpe(value);
                    }
                    this.items.Clear();
                }
            }

            public bool Contains(string item)
            {
                List<string> list = this.items;
                bool flag;

                lock (list)
                {
                    flag = this.items.Contains(item);
                }
                return flag;
            }

            public void CopyTo(string[] array, int arrayIndex)
            {
                List<string> list = this.items;
                lock (list)
                {
                    this.items.CopyTo(array, arrayIndex);
                }
            }

            public IEnumerator<string> GetEnumerator()
            {
                List<string> list = this.items;
                IEnumerator<string> enumerator;

                lock (list)
                {
                    // Enumerates a copy made under the lock, so callers can iterate while other
                    // threads add or remove without List's modified-during-enumeration error.
                    enumerator = new List<string>(this.items).GetEnumerator();
                }
                return enumerator;
            }

            public bool Remove(string item)
            {
                List<string> list = this.items;
                lock (list)
                {
                    // vdyep.tnzpe runs even when item is not in the list; the result reports only
                    // whether the list held it.
                    vdyep.tnzpe(item);
                    return this.items.Remove(item);
                }
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            private readonly List<string> items;
        }
    }
}
