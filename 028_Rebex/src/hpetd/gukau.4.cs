/*
 * Handles several session commands: resolving a path argument and replying, sending an entry's
 * facts as a multi-line reply, setting a transfer option, parsing an option name and value, and
 * checking a password. AuthenticateAsync sets ufsij, urapw and ncctj, and the path commands then
 * read them. Once past its two early checks, authentication calls gqass with FtpState.Running
 * whether it succeeds, fails or throws.
 */
using Rebex.Net.Servers.Ftp;
using System;
using System.Threading.Tasks;

#nullable disable
namespace hpetd;

internal partial class gukau : lkhdb, IDisposable, gorxr, qzcbq
{
  private async Task RunPathCommandAsync(string argument)
  {
    // The argument is resolved against ncctj before use, as in SendEntryFactsAsync.
    string path = this.ufsij.plfue(this.ncctj, argument);
    try
    {
      this.urapw.mrqdl(path);
      await this.qeysk(global::ca.cp(3112), mdxla.ddawf(path)).ConfigureAwait(false);
    }
    catch (iwtyl ex)
    {
      // Only iwtyl exceptions become an error reply; any other exception reaches the caller.
      await this.qeysk(global::ca.cp(3079), ex.Message).ConfigureAwait(false);
    }
  }

  private async Task SendEntryFactsAsync(string argument)
  {
    string path = this.ufsij.plfue(this.ncctj, argument);
    xsuym item = this.urapw.lsfap(path);
    // A null item means no entry, and the reply quotes the raw argument, not the resolved path.
    if (item == null)
    {
      await this.qeysk(global::ca.cp(3087), mdxla.ddawf(argument)).ConfigureAwait(false);
      return;
    }
    // A matching wwrui is replaced: with the path itself for that one path, otherwise with zsngp's
    // result.
    if (item.wwrui == global::ca.cp(23745))
      item.wwrui = path == global::ca.cp(23851) ? path : this.ufsij.zsngp(path);
    // brbhw is a shared field, so uivek runs before any lines are added for this reply.
    this.brbhw.uivek();
    this.brbhw.vqnve(global::ca.cp(3157), mdxla.zqexu(item.wwrui));
    this.brbhw.jdzgz(mdxla.shyhu(item, this.lzsuq));
    this.brbhw.jdzgz(global::ca.cp(3140));
    await this.shlrv(this.brbhw, false).ConfigureAwait(false);
  }

  private async Task SetTransferOptionAsync(string option)
  {
    // Upper-casing and trimming make the match ignore case and surrounding spaces, and the
    // normalized text is echoed in either reply.
    option = option.ToUpperInvariant().Trim();
    if (option == global::ca.cp(3151))
    {
      this.xmadt = fbtky.zhbix;
      await this.hsinz(string.Concat(global::ca.cp(4011), option, global::ca.cp(23745))).ConfigureAwait(false);
    }
    else
    {
      await this.hsinz(string.Concat(global::ca.cp(4017), option, global::ca.cp(4006))).ConfigureAwait(false);
    }
  }

  private async Task SendStaticReplyAsync()
  {
    await this.hsinz(global::ca.cp(3994)).ConfigureAwait(false);
  }

  private async Task ProcessOptionsAsync(string argument)
  {
    string name;
    string value;
    // Splits at the first space: "A B C" gives name "A" and value "B C".
    int index = argument.IndexOf(' ');
    if (index >= 0)
    {
      name = argument.Substring(0, index).ToUpperInvariant();
      value = argument.Substring(index + 1);
    }
    else
    {
      name = argument.ToUpperInvariant();
      value = "";
    }
    if (name == global::ca.cp(3979) || name == global::ca.cp(3982))
    {
      // An empty value takes the same branch as the first keyword.
      if (pqwai.yfqcd(value, global::ca.cp(4084)) || value == "")
      {
        this.jsjna.lwlge = this.umqds.magqk = vfhsp.xgtmi;
        await this.hsinz(global::ca.cp(4089)).ConfigureAwait(false);
      }
      else if (pqwai.yfqcd(value, global::ca.cp(4053)))
      {
        this.jsjna.lwlge = this.umqds.magqk = this.nvopp.nomqj;
        // The reply depends on whether iwoqf accepts the value taken from nomqj.
        if (vfhsp.iwoqf(this.jsjna.lwlge))
          await this.hsinz(global::ca.cp(4057)).ConfigureAwait(false);
        else
          await this.hsinz(global::ca.cp(3898)).ConfigureAwait(false);
      }
      else
      {
        await this.qeysk(global::ca.cp(3865), name).ConfigureAwait(false);
      }
    }
    else if (name == global::ca.cp(8094))
    {
      // lzsuq is later passed to shyhu when SendEntryFactsAsync builds its reply.
      this.lzsuq = fwvsl.oqcwg(value);
      await this.qeysk(global::ca.cp(3958), fwvsl.dutwt(this.lzsuq)).ConfigureAwait(false);
    }
    else
    {
      // An argument starting with a space leaves name empty, which gets its own reply.
      name = name.Trim();
      if (name.Length == 0)
        await this.hsinz(global::ca.cp(3966)).ConfigureAwait(false);
      else
        await this.qeysk(global::ca.cp(3905), name).ConfigureAwait(false);
    }
  }

  private async Task AuthenticateAsync(string password)
  {
    // These early returns happen before the try, so neither byfry nor gqass runs.
    if (this.kuqws.jlnvm)
    {
      await this.hsinz(global::ca.cp(3745)).ConfigureAwait(false);
      return;
    }
    if (this.kuqws.gzzyk != ckdlx.vhiwt)
    {
      await this.hsinz(global::ca.cp(3742)).ConfigureAwait(false);
      return;
    }
    bool authenticated = false;
    try
    {
      string message;
      tmbcu user = this.amssd.lukuk(this.bxnhi, this.kuqws.iuccr, password, out message);
      if (user == null)
      {
        message = message ?? global::ca.cp(3837);
        await this.chzbb(global::ca.cp(3797), message).ConfigureAwait(false);
      }
      else
      {
        // Order matters: drzqs needs acpff, and npaie is called on the new urapw.
        this.acpff = this.amssd.xuoan(this.bxnhi, user);
        this.urapw = this.amssd.drzqs(this.bxnhi, user, this.acpff);
        this.ufsij = this.urapw.npaie();
        this.ncctj = this.acpff.kvlzz();
        message = message ?? pqwai.vivhj(global::ca.cp(3801), (object) this.kuqws.iuccr);
        this.kuqws.wutfi(user);
        await this.chzbb(global::ca.cp(3791), message).ConfigureAwait(false);
        authenticated = true;
      }
    }
    finally
    {
      // byfry runs on rejection and also when any step above throws.
      if (!authenticated)
        this.kuqws.byfry();
      this.gqass(FtpState.Running);
    }
  }
}
