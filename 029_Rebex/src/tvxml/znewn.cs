/*
 * Represents one cached TLS session and keeps a process-wide static table of such sessions keyed
 * by a string. lhfqe stores either a placeholder or a real session under a key. strpe looks a
 * session up and marks it reused, unless the entry is a placeholder or has expired. gxkpr
 * occasionally sweeps expired entries out of the table. All table access locks the hashtable's
 * SyncRoot, and every age check compares values read from kqosd.xvcnm against the lifetime
 * constants.
 */
using System;
using System.Collections;

namespace tvxml;

/// <summary>
/// TLS session cache item.
/// </summary>
public class znewn
{
   // session / resumption ticket lifetimes
   private const long ReusedSessionLifetime = 30 * 60 * 1000;
   /// <summary>
   /// Expiry subtracts tick values and compares the difference with these constants, so they must
   /// use the same unit as kqosd.xvcnm.
   /// </summary>
   private const long UnusedSessionLifetime = 5 * 60 * 1000;
   private const long MaxSessionLifetime = 24 * 60 * 60 * 1000;
   // minimum time between cache cleanup runs
   private const long CleanupInterval = 60 * 1000;
   // only run cache cleanup if it has at least this many items
   private const int CleanupThreshold = 100;

   private readonly string key;   // case-sensitive session cache key
   private long lastUsed;              // last use
   private readonly long created;     // creation date
   private readonly byte[] sessionId;     // session ID
   private readonly byte[] secret; // secret
   private readonly yzwyl group;  // keyshare group
   private readonly yzwyl cipherSuite;  // cipher suite
   private readonly bool extendedMasterSecret;    // supports Extended Master Secret
   [tzvij]
   private uhxue<qhgpd> ticket; // TLS 1.3 session ticket
   private bool reused;              // true once the session has been reused

   /// <summary>
   /// Case-sensitive session cache key.
   /// </summary>
   internal string kiper
   {
      get { return key; }
   }

   /// <summary>
   /// Returns session cache key.
   /// </summary>
   /// <returns>Session cache key or <b>null</b> if not set.</returns>
   public override string ToString()
   {
      return key;
   }

   internal void ireli()
   {
      reused = true;
      // Refreshing lastUsed makes ReusedSessionLifetime count from the most recent reuse rather
      // than from creation.
      lastUsed = kqosd.xvcnm;
   }

   static Hashtable cache = new Hashtable();
   internal static object ymojk { get { return cache.SyncRoot; } }
   static long lastCleanup = kqosd.xvcnm;

   internal static void lhfqe(string sessionKey, znewn session)
   {
      lock (ymojk)
      {
         // A null session registers a placeholder with no secret, so qkhqr is true for it. It is
         // added only when the key is absent, so an existing entry is never overwritten.
         if (session == null)
         {
            if (!cache.ContainsKey(sessionKey))
               cache.Add(sessionKey, new znewn(sessionKey, null, null, null, null, default));
         }
         else
         {
            if (session.llfma)
               throw new InvalidOperationException("Wrong TLS session usage.");
            znewn item = cache[sessionKey] as znewn;
            // A placeholder may be replaced by a real session, but a real entry under the same key
            // may not.
            if (item != null && !item.qkhqr)
               throw new ArgumentException("This session was already added into session cache.");

            cache[sessionKey] = session;
         }
      }
   }

   internal static znewn strpe(string sessionKey)
   {
      znewn item;
      lock (ymojk)
      {
         item = cache[sessionKey] as znewn;
      }

      if (item != null)
      {
         // Placeholders and expired items yield null. Expired items stay in the table until gxkpr
         // removes them.
         if (item.qkhqr || IsExpired(item, kqosd.xvcnm))
            return null;
         item.ireli();
      }
      return item;
   }

   internal static string wszla(byte[] id)
   {
      if (id == null || id.Length == 0)
         return null;

      string text = Convert.ToBase64String(id, 0, id.Length);
      // Padding is trimmed from the key, so a 32-byte ID gives 44 Base64 characters with one '='
      // and becomes a 43-character key.
      return text.TrimEnd(['=']);
   }

   internal static void gxkpr()
   {
      lock (ymojk)
      {
         long tickCount = kqosd.xvcnm;
         // Cleanup runs at most once per CleanupInterval and only with at least 100 entries. When
         // the entry count is too low, lastCleanup is left unchanged, so the next call checks
         // again.
         if (tickCount - lastCleanup < CleanupInterval)
            return;
         if (cache.Count < CleanupThreshold)
            return;

         vvllk<string, lzugc<string>> expired = ncylr.pqdkh<string>(8);
         // Keys are gathered first and removed afterwards, because removing from the Hashtable
         // while enumerating Values would invalidate the enumerator.
         foreach (znewn item in cache.Values)
         {
            if (IsExpired(item, tickCount))
               expired.hdmgw(item.kiper);
         }
         foreach (string item2 in expired.nefyy())
            cache.Remove(item2);
         lastCleanup = tickCount;

         expired.nccqm();
      }
   }

   private static bool IsExpired(znewn session, long now)
   {
      // Example: a session created at 0 and never reused is expired at 400000, since 400000 >
      // 300000. A reused session last used at 0 survives at 400000, since that is under 1800000,
      // until its age passes MaxSessionLifetime.
      if (!session.reused && now - session.created > UnusedSessionLifetime)
         return true;
      if (session.reused && now - session.lastUsed > ReusedSessionLifetime)
         return true;
      if (now - session.created > MaxSessionLifetime)
         return true;
      return false;
   }

   internal byte[] idavp
   {
      get { return sessionId; }
   }

   internal byte[] vlnmx
   {
      get { return secret; }
   }

   internal yzwyl khepa
   {
      get { return group; }
   }

   internal yzwyl wtrim
   {
      get { return cipherSuite; }
   }

   internal bool kchat
   {
      get { return extendedMasterSecret; }
   }

   internal uhxue<qhgpd> byazw
   {
      get { return ticket; }
   }

   internal bool llfma
   {
      get { return byazw.pdpna; }
   }

   internal bool qkhqr
   {
      get { return vlnmx == null; }
   }

   internal znewn(byte[] id, byte[] sessionSecret, yzwyl suite, yzwyl keyShareGroup, bool useExtendedMasterSecret)
       : this(wszla(id), id, sessionSecret, suite, keyShareGroup, useExtendedMasterSecret)
   {
   }

   private znewn(string sessionKey, byte[] id, byte[] sessionSecret, yzwyl suite, yzwyl keyShareGroup, bool useExtendedMasterSecret)
   {
      key = sessionKey;
      created = lastUsed = kqosd.xvcnm;
      sessionId = id;
      secret = sessionSecret;
      cipherSuite = suite;
      group = keyShareGroup;
      extendedMasterSecret = useExtendedMasterSecret;
      ticket = uhxue<qhgpd>.dygwr;
   }

   /// <summary>
   /// Only key and ticket are set here, so secret stays null and qkhqr is true. strpe therefore
   /// returns null for such an item, and created and lastUsed keep their default of 0.
   /// </summary>
   internal znewn(qhgpd pskSessionTicket)
   {
      if (pskSessionTicket == null)
         throw new ArgumentNullException("pskSessionTicket");

      key = pskSessionTicket.wygim;
      ticket = pskSessionTicket;
   }
}
