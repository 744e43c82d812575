/*
 * Turns a dgbdi configuration and an anloy state into a JSON tree, optionally filtered by a
 * JmesPath query. Build fills nested JObjects for the password, banner and users auth entries, the
 * root, the mapped directories, the shell and the active session. ToKey and AccessToJson turn enum
 * values into lowercase strings. Query syntax errors go to douwf.pfceg and are then rethrown.
 */
using System;
using System.Reflection;
using DevLab.JmesPath.Utils;
using Newtonsoft.Json.Linq;
using Rebex.SftpServer;
using Rebex.SftpServer.Users;

namespace xqqhh {
 public static class ConfigJson {
  public static string ToJson(dgbdi config,anloy state,string query=null) {
   string json=Build(config,state).ToString();
   // With no query, the full unfiltered JSON text is returned.
   if(query==null)return json;
   try {
    return new DevLab.JmesPath.JmesPath().Transform(json,query);
   } catch(Exception ex) when(ex.Message.Contains("syntax")) {
    // Only exceptions whose message contains "syntax" are caught here; the bare throw rethrows
    // them with the original stack trace.
    douwf.pfceg<Exception>(douwf.ympig<Exception>(ex,zjroj.pfkja),"Invalid query: "+ex.Message+"");
    throw;
   }
  }
  public static string GetProductInfo() => cfaoe.djrcz(Assembly.GetExecutingAssembly(),"dorvifen");
  static JObject Build(dgbdi config,anloy state) {
   var auths=new JArray();
   dynamic password=new JObject();
   password.type="password";
   // The password entry takes qizfa only in Default mode, and the banner entry takes it only
   // otherwise, so the two entries never both show it.
   password.username=ToKey(config.uehex==PasswordAuthMode.Default?config.qizfa:AuthenticationMode.None);
   password.password=config.bmkzu!=null;
   password.homefolder=config.bmkzu?.krzsj.ToString();
   auths.Add(password);
   dynamic banner=new JObject();
   banner.type="banner";
   banner.username=ToKey(config.uehex==PasswordAuthMode.Default?AuthenticationMode.None:config.qizfa);
   banner.max_auth_attempts=ToKey(config.uehex==PasswordAuthMode.Default?PasswordAuthMode.Full:config.uehex);
   banner.banner=config.nwzmu;
   auths.Add(banner);
   dynamic users=new JObject();
   users.type="users";
   users.username=ToKey(config.ksetk?config.qzkdr:AuthenticationMode.None);
   users.users=new JArray();
   foreach(iyocl it in config.ummst){
    dynamic map=new JObject();
    map.username=it.opjnu;
    map.path=it.wpgpc;
    map.access=knnpd.vhxjp(it,true);
    users.users.Add(map);
   }
   auths.Add(users);
   dynamic root=new JObject();
   root.username=config.mkdnl;
   root.banner=config.nwzmu;
   var dirs=new JArray();
   foreach(Rebex.SftpServer.Config.RuntimeConfig.PathMapping it in config.dmjhs){
    dynamic map=new JObject();
    map.virtual_path=it.VirtualPath;
    map.path=it.PhysicalPath;
    map.file_access_num=it.FileAccessNum;
    map.file_access=AccessToJson(it.FileAccess);
    dirs.Add(map);
   }
   dynamic shell=new JObject();
   shell.type=config.ulxyr.adkgd?.ToString().ToLowerInvariant();
   shell.exe=config.ulxyr.krwwp;
   shell.args=config.ulxyr.smxxm;
   dynamic interpreters=new JObject();
   var active=state.hqeoa(config.lvmdc);
   // The session is stored under an empty-string key, and its value is null when hqeoa finds no
   // active session; a start time is written in round-trip "o" format.
   if(active==null)interpreters[""]=JTokens.Null;else{dynamic session=new JObject();string started=active.uhozs?.ToString("o");session.started=started!=null?started:JTokens.Null;session.lockout_reason=ToKey(active.iurtf);interpreters[""]=session;}
   dynamic defaults=new JObject();
   defaults.username=config.lvmdc;
   defaults.users=auths;
   defaults.root=root;
   defaults.dirs=dirs;
   defaults.perm=shell;
   defaults.interpreters=interpreters;
   return defaults;
  }
  internal static string ToKey<T>(T value) {
   if(value==null)return null;
   string key=value.ToString()?.Trim();
   if(key==null)return null;
   // Only the first character is lowered, so "ReadOnly" becomes "readOnly", and an empty string
   // stays empty.
   return key==""?"":char.ToLowerInvariant(key[0])+key[1..];
  }
  internal static JArray AccessToJson(FileAccessRights access) {
   var names=new JArray();
   // When every bit of All is set, "all" alone is written; otherwise List, Read and Write are
   // checked in that order, so List|Read gives ["list","read"].
   if(access.HasFlag(FileAccessRights.All))Add(FileAccessRights.All);
   else{Add(FileAccessRights.List);Add(FileAccessRights.Read);Add(FileAccessRights.Write);}
   return names;
   void Add(FileAccessRights right) { if(access.HasFlag(right))names.Add(right.ToString().ToLowerInvariant()); }
  }
 }
}
