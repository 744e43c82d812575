/*
 * Handles FTP session commands: storing or appending an upload, reporting structure, platform,
 * transfer type and status, accepting a user name, and finishing a pending data transfer. Replies
 * go out through hsinz, qeysk or chzbb. LoginUserAsync sets urapw, ufsij and ncctj, which
 * StoreFileAsync later uses to resolve and open paths. StoreFileAsync hands its stream to xjlpu,
 * and CompleteTransferAsync later awaits the task in xugjz.
 */
namespace hpetd;
using System;
using System.Threading.Tasks;
using Rebex.Net.Servers.Ftp;
internal partial class gukau : lkhdb, IDisposable, gorxr, qzcbq {
  private async Task StoreFileAsync(bool append, string command, string path) {
    orwmf stream = null;
    bool started = false;
    try {
      if (!await rmoml(false).ConfigureAwait(false))
        return;
      // An append with a nonzero fkxgk offset is refused before any file is opened.
      if (fkxgk > 0 & append) {
        await qeysk(ca.cp(1341), command).ConfigureAwait(false);
        return;
      }
      string fullPath = ufsij.plfue(ncctj, path);
      if (append) {
        // An append is positioned at repoq.End. A nonzero fkxgk instead positions the stream at
        // that offset, so 1000 resumes at byte 1000. Otherwise dzmbi.Create is used with no
        // repositioning.
        stream = urapw.gbxiu(fullPath, dzmbi.OpenOrCreate, xxoji.Write);
        stream.igfex(repoq.End, 0);
      } else if (fkxgk > 0) {
        stream = urapw.gbxiu(fullPath, dzmbi.OpenOrCreate, xxoji.Write);
        stream.igfex(repoq.Begin, fkxgk);
      } else {
        stream = urapw.gbxiu(fullPath, dzmbi.Create, xxoji.Write);
      }
      if (!await rfuoi().ConfigureAwait(false))
        return;
      uaeey connection = await gywft().ConfigureAwait(false);
      if (connection != null) {
        jmdqd = xjlpu(connection, stream);
        started = true;
      }
    } finally {
      // If no connection took the stream, ltqbr and uoiha run. This also happens on an early
      // return or an exception.
      if (!started) {
        ltqbr(stream, started);
        await uoiha().ConfigureAwait(false);
      }
    }
  }
  private async Task ProcessStructureAsync(string structure) {
    if (pqwai.yfqcd(structure, ca.cp(1286))) {
      await hsinz(ca.cp(1288)).ConfigureAwait(false);
    } else {
      await hsinz(ca.cp(1405) + structure.ToUpperInvariant() + ca.cp(4006)).ConfigureAwait(false);
    }
  }
  private async Task SendPlatformAsync() {
    await qeysk(ca.cp(1372), (object)Environment.OSVersion.Platform).ConfigureAwait(false);
  }
  private async Task ProcessTypeAsync(string type) {
    type = type.ToUpperInvariant().Trim();
    // The argument is upper-cased and trimmed first, so lower-case or padded input compares the
    // same. An unknown type replies and leaves glpuw unchanged.
    if (type == ca.cp(22440) || type == ca.cp(1348)) {
      glpuw = wbbxz.gvvli;
    } else if (type == ca.cp(1352)) {
      glpuw = wbbxz.jvfdm;
    } else {
      await hsinz(ca.cp(1354) + type + ca.cp(4006)).ConfigureAwait(false);
      return;
    }
    await hsinz(ca.cp(1187) + type + ca.cp(23745)).ConfigureAwait(false);
  }
  private async Task SendStatusAsync(string text) {
    await qeysk(ca.cp(1170), text).ConfigureAwait(false);
  }
  private async Task LoginUserAsync(string userName) {
    if (kuqws.jlnvm) {
      await hsinz(ca.cp(3745)).ConfigureAwait(false);
      return;
    }
    if (vecqe == 0 && !jtyji.rnfei) {
      await hsinz(ca.cp(2053)).ConfigureAwait(false);
      return;
    }
    if (string.IsNullOrEmpty(userName)) {
      await hsinz(ca.cp(1268)).ConfigureAwait(false);
      return;
    }
    bool accepted = false;
    try {
      // ehkji can accept a name while giving a null user. That case records only the name through
      // atfxq and loads no file system.
      if (!amssd.ehkji(bxnhi, userName, out tmbcu user, out string message)) {
        message = message ?? ca.cp(3837);
        await chzbb(ca.cp(3797), message).ConfigureAwait(false);
        return;
      }
      if (user != null) {
        kuqws.wutfi(user);
        acpff = amssd.xuoan(bxnhi, user);
        urapw = amssd.drzqs(bxnhi, user, acpff);
        ufsij = urapw.npaie();
        ncctj = acpff.kvlzz();
        message = message ?? pqwai.vivhj(ca.cp(3801), (object)userName);
        await chzbb(ca.cp(3791), message).ConfigureAwait(false);
      } else {
        kuqws.atfxq(userName);
        message = message ?? pqwai.vivhj(ca.cp(1235), (object)userName);
        await chzbb(ca.cp(1230), message).ConfigureAwait(false);
      }
      accepted = true;
    } finally {
      // An accepted name leads to Authenticated only when kuqws.gzzyk is ckdlx.vhiwt, and
      // otherwise to WaitingForPassword. A rejection or exception clears kuqws and returns to
      // Running.
      if (accepted) {
        gqass(kuqws.gzzyk == ckdlx.vhiwt ? FtpState.Authenticated : FtpState.WaitingForPassword);
      } else {
        kuqws.byfry();
        gqass(FtpState.Running);
      }
    }
  }
  private async Task<uaeey> CompleteTransferAsync() {
    try {
      // The fields are cleared before the await, so the pending task is taken at most once. A
      // missing task throws.
      Task<cytgk> pending = xugjz;
      if (pending == null)
        throw new FtpSessionException(ca.cp(1074), true);
      xugjz = null;
      kqjkb = false;
      tdsqe.qklgo();
      cytgk result = await pending.ConfigureAwait(false);
      // A non-null qentf goes to shlrv before xzioe is returned. jwutj(false) runs whatever the
      // outcome.
      if (result.qentf != null) {
        await shlrv(result.qentf, false).ConfigureAwait(false);
      }
      return result.xzioe;
    } finally {
      jwutj(false);
    }
  }
}
