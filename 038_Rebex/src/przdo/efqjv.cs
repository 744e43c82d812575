/*
 * Turns transfer progress and settings into integer-keyed dictionaries and converts between option
 * flags and followed-change values. vlgek and jqnzg work out percentage figures. badnk, pcfex,
 * tnvjp and moiat pack settings or an item into a Dictionary<int, object>, and zaimo reads one
 * entry back by casting a qedzj key to int. The translation helpers throw
 * InvalidOperationException or NotImplementedException when a value has no counterpart.
 */
using System.Collections.Generic;
using Rebex;
using Rebex.IO;

namespace przdo;

internal class efqjv {
  /// <summary>
  /// Clamps the result to 0..100. A negative total gives 0, and done reaching total gives 100, so
  /// total 0 with done 0 gives 100. Otherwise done 50 of total 200 gives 25.0.
  /// </summary>
  public static double vlgek(long done, long total) {
    if(total < 0) return 0.0;
    if(done >= total) return 100.0;
    double percent = 100.0 * done / total;
    if(percent >= 100.0) return 100.0;
    if(percent <= 0.0)   return 0.0;
    return percent;
  }

  /// <summary>
  /// For action 4 the result is all or nothing: 100 for states 2 or 3, else 0. For any other action
  /// the listed states force 0, and every other state truncates the percentage, so 99.9 gives 99.
  /// </summary>
  public static int jqnzg(TransferAction action, bknrk state, double percentage) {
    switch(action) {
      case (TransferAction)4:
        return state is (bknrk)2 or (bknrk)3 ? 100 : 0;
      default:
        if(state is bknrk.xpovi or >= bknrk.gvhoj and <= bknrk.wakyy)
          return 0;
        return (int)percentage;
    } }

  /// <summary>
  /// Returns default(T) when data is not a Dictionary&lt;int, object&gt;. A missing key throws
  /// KeyNotFoundException, and a stored value of another type throws InvalidCastException.
  /// </summary>
  public static T zaimo<T>(object data, qedzj key) {
    Dictionary<int, object> values = data as Dictionary<int, object>;
    if(values == null) return default(T);
    return (T)values[(int)key];
  }

  
  /// <summary>
  /// Only qagld depends on mode, which picks one of four watoz values. Each other listed change
  /// maps to exactly one value, and an unlisted change or mode throws.
  /// </summary>
  public static watoz aslkh(jnbpc change, yunzx mode) {
    switch(change) {
      case jnbpc.qagld:
        switch(mode) {
          case yunzx.lvszo:
            return watoz.rdobx;
          case yunzx.ebkqr:
            return watoz.lyyvx;
          case yunzx.jijkz:
            return watoz.eaoev;
          case yunzx.ifhzy:
            return watoz.xxnld;
          default:
            throw new System.InvalidOperationException("Invalid delta filtering mode");
        }
      case jnbpc.tncmf:
        return watoz.giytw;
      case jnbpc.bociz:
        return watoz.cdcwq;
      case jnbpc.wykny:
        return watoz.znhzt;
      case jnbpc.idhhm:
        return watoz.rguyw;
      case jnbpc.pbndj:
        return watoz.lfdct;
      case jnbpc.graam:
        return watoz.zvuem;
      case jnbpc.crhgl:
        return watoz.qkxrj;
    }
    throw new System.InvalidOperationException("One of the configured followed changes cannot be translated into TransferOptions");
  }

  /// <summary>
  /// Works as the inverse of aslkh for a single value: the four mode-specific values all collapse
  /// to qagld. A combination of flags matches no case and throws.
  /// </summary>
  private static jnbpc GetFollowedChange(watoz options) {
    switch(options) {
      case watoz.rdobx:
      case watoz.lyyvx:
      case watoz.xxnld:
      case watoz.eaoev:
        return jnbpc.qagld;
      case watoz.giytw:
        return jnbpc.tncmf;
      case watoz.cdcwq:
        return jnbpc.bociz;
      case watoz.znhzt:
        return jnbpc.wykny;
      case watoz.rguyw:
        return jnbpc.idhhm;
      case watoz.lfdct:
        return jnbpc.pbndj;
      case watoz.zvuem:
        return jnbpc.graam;
      case watoz.qkxrj:
        return jnbpc.crhgl;
    }
    throw new System.NotImplementedException("Unabled to translate TransferOptions to FileChange");
  }

  /// <summary>
  /// Splits a flag combination group by group and clears each handled group from options, so any
  /// leftover bit reaches the final throw. For example, lyyvx | giytw yields qagld | tncmf.
  /// </summary>
  private static jnbpc GetFollowedChanges(watoz options) {
    jnbpc changes = 0;
    if((options & (watoz.rdobx | watoz.lyyvx | watoz.xxnld | watoz.eaoev)) != 0) {
      changes |= jnbpc.qagld;
      options &= ~(watoz.rdobx | watoz.lyyvx | watoz.xxnld | watoz.eaoev);
    }
    if((options & watoz.giytw) != 0) {
      changes |= jnbpc.tncmf;
      options &= ~watoz.giytw;
    }
    if((options & watoz.cdcwq) != 0) {
      changes |= jnbpc.bociz;
      options &= ~watoz.cdcwq;
    }
    if((options & watoz.znhzt) != 0) {
      changes |= jnbpc.wykny;
      options &= ~watoz.znhzt;
    }
    if((options & watoz.rguyw) != 0) {
      changes |= jnbpc.idhhm;
      options &= ~watoz.rguyw;
    }
    if((options & watoz.lfdct) != 0) {
      changes |= jnbpc.pbndj;
      options &= ~watoz.lfdct;
    }
    if((options & watoz.zvuem) != 0) {
      changes |= jnbpc.graam;
      options &= ~watoz.zvuem;
    }
    if((options & watoz.qkxrj) != 0) {
      changes |= jnbpc.crhgl;
      options &= ~watoz.qkxrj;
    }
    // qfbyk is carried over as the raw jnbpc value 32768.
    if((options & watoz.qfbyk) != 0) {
      changes |= (jnbpc)32768;
      options &= ~watoz.qfbyk;
    }
    if(options != 0)
      throw new System.NotImplementedException("The translation of TransferOptions to FileChange is unsupportable, since values ​​were passed with different filtering modes. For available translations, see the FileChange enumeration fields.");
    return changes;
  }

  /// <summary>
  /// Any value other than the three listed falls back to lvszo, including rdobx or a combination.
  /// </summary>
  private static yunzx GetDeltaMode(watoz options) {
    switch(options) {
      case watoz.eaoev:
        return yunzx.jijkz;
      case watoz.lyyvx:
        return yunzx.ebkqr;
      case watoz.xxnld:
        return yunzx.ifhzy;
    }
    return yunzx.lvszo;
  }

  /// <summary>
  /// Keys 21 and 26 both come from hrsvd, one as its change kind and the other as its delta mode. A
  /// combined hrsvd therefore makes key 21 throw while the dictionary is built.
  /// </summary>
  public static Dictionary<int, object> badnk(ggkts settings) => new Dictionary<int, object> {
    { 1, settings.mmgfr },
    { 15, settings.lmpdm },
    { 16, settings.wqubu },
    { 19, settings.eqelo },
    { 17, settings.lwtes },
    { 20, settings.bjblb },
    { 18, settings.spunn },
    { 21, GetFollowedChange(settings.hrsvd) },
    { 22, GetFollowedChanges(settings.djwsc) },
    { 26, GetDeltaMode(settings.hrsvd) },
    { 25, settings.eafme },
    { 23, settings.qavaa },
    { 27, settings.rmsvh },
    { 14, settings.ydsri }
  };

  public static Dictionary<int, object> pcfex(xmjub kind, liyaf item) => new Dictionary<int, object> {
    { 2, kind },
    { 1, item.bpzxl },
    { 3, item.Item },
    { 7, item.lkytq },
    { 10, item.dqlwp },
    { 14, item.kizzz }
  };

  /// <summary>
  /// Key 24 is the percentage after adding bytes to nbrfw, measured against dqlwp. For example,
  /// nbrfw 300 plus bytes 200 of 1000 gives 50.0.
  /// </summary>
  public static Dictionary<int, object> tnvjp(bjdik kind, liyaf item, long bytes, int count) => new Dictionary<int, object> {
    { 2, kind },
    { 1, item.bpzxl },
    { 3, item.Item },
    { 4, item.lbnhg },
    { 5, item.tzrmr },
    { 6, item.irerq },
    { 7, item.lkytq },
    { 8, item.cwdih },
    { 9, item.oezox },
    { 10, item.dqlwp },
    { 11, item.xemhk },
    { 12, count },
    { 13, item.zyahm },
    { 24, efqjv.vlgek(item.nbrfw + bytes, item.dqlwp) },
    { 14, item.kizzz }
  };


  public static Dictionary<int, object> moiat(uoabl kind, liyaf item) => new Dictionary<int, object> {
    { 2, kind },
    { 3, item.Item },
    { 7, item.lkytq },
    { 8, item.cwdih },
    { 9, item.oezox },
    { 14, item.kizzz }
  };
}
