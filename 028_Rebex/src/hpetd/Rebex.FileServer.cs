/*
 * These methods answer file-server commands for one session, each sending its reply through hsinz
 * (a single string) or qeysk (a format with one argument). They cover opening a file for a data
 * transfer, removing a directory, a two-step rename, an options reply and a query about one file.
 * The rename works across two calls: fdanf stores the source item and path in fields and changes
 * state, and mupfk consumes them.
 */
using System;
using System.Threading.Tasks;
using Rebex.IO;
using Rebex.Net.Servers.Ftp;

namespace hpetd
{
	internal partial class gukau : lkhdb, IDisposable, gorxr, qzcbq
	{
		async Task wkrhq(string fileName)
		{
			orwmf stream = null;
			// Becomes true only once xdqpb has taken the stream, so the finally block no longer
			// closes it.
			bool started = false;
			try
			{
				if (!await rmoml(false).ConfigureAwait(false))
				{
					return;
				}
				string path = ufsij.plfue(ncctj, fileName);
				stream = urapw.gbxiu(path, dzmbi.gknfb, xxoji.vpdsp);
				// A zero fkxgk skips the igfex call.
				if (fkxgk > 0)
				{
					stream.igfex(0, fkxgk);
				}
				if (!await rfuoi().ConfigureAwait(false))
				{
					return;
				}
				uaeey channel = await gywft().ConfigureAwait(false);
				if (channel == null)
				{
					return;
				}
				jmdqd = xdqpb(channel, stream);
				started = true;
			}
			finally
			{
				// Any early return or exception before the hand-off closes the stream, which may
				// still be null, and then calls uoiha.
				if (!started)
				{
					ltqbr(stream, false);
					await uoiha().ConfigureAwait(false);
				}
			}
		}

		async Task qparm(string directoryName)
		{
			string path = ufsij.plfue(ncctj, directoryName);
			// This one path gets its own reply, and no deletion is attempted for it.
			if (path == global::ca.cp(23851))
			{
				await hsinz(global::ca.cp(2889)).ConfigureAwait(false);
				return;
			}
			try
			{
				urapw.zivrx(path);
				await hsinz(global::ca.cp(2731)).ConfigureAwait(false);
			}
			catch (iwtyl error)
			{
				string reply;
				switch (error.rcwlp)
				{
				case crbkw.directoryDoesntExist:
				case crbkw.accessDenied:
				case crbkw.accessDeniedReadOnly:
					reply = global::ca.cp(3512);
					break;
				case crbkw.directoryNotEmpty:
					reply = global::ca.cp(2703);
					break;
				default:
					reply = global::ca.cp(2795) + error.Message;
					break;
				}
				await hsinz(reply).ConfigureAwait(false);
			}
		}

		async Task fdanf(string sourceName)
		{
			string path = ufsij.plfue(ncctj, sourceName);
			xsuym item = urapw.lsfap(path);
			if (item == null)
			{
				await hsinz(global::ca.cp(3313)).ConfigureAwait(false);
				return;
			}
			if (item.qgnhr == ItemType.File || item.qgnhr == ItemType.Directory)
			{
				// Only files and directories are stored as the rename source; other item types
				// fall through to the error reply.
				vfikt = item;
				tupuk = path;
				string kind = (item.qgnhr == ItemType.Directory) ? global::ca.cp(2620) : global::ca.cp(2617);
				await qeysk(global::ca.cp(2598), kind).ConfigureAwait(false);
				gqass(FtpState.WaitingForRNTO);
				return;
			}
			await hsinz(global::ca.cp(2798)).ConfigureAwait(false);
		}

		async Task mupfk(string targetName)
		{
			// With no stored source, only an error is sent and the state is left unchanged.
			if (vfikt == null || tupuk == null)
			{
				await hsinz(global::ca.cp(2674)).ConfigureAwait(false);
			}
			else
			{
				try
				{
					string path = ufsij.plfue(ncctj, targetName);
					// The move runs only when nothing exists at the target, so this path never
					// overwrites an existing item.
					if (urapw.lsfap(path) == null)
					{
						urapw.btksw(tupuk, path);
						string kind = (vfikt.qgnhr == ItemType.Directory) ? global::ca.cp(2620) : global::ca.cp(2617);
						await qeysk(global::ca.cp(2655), kind).ConfigureAwait(false);
					}
					else
					{
						await hsinz(global::ca.cp(1469)).ConfigureAwait(false);
					}
				}
				finally
				{
					// Clearing here, even if the move throws, means each stored source is used for
					// at most one attempt.
					vfikt = null;
					tupuk = null;
					gqass(FtpState.Running);
				}
			}
		}

		async Task lqpcg(string argument)
		{
			string trimmed = argument?.Trim();
			if (pqwai.fhcfw(argument) || pqwai.yfqcd(argument, global::ca.cp(7297)))
			{
				// The shared reply buffer is cleared before three lines are added, so nothing from
				// an earlier reply is sent.
				brbhw.uivek();
				brbhw.jdzgz(global::ca.cp(1430));
				brbhw.jdzgz(global::ca.cp(1525));
				brbhw.jdzgz(global::ca.cp(3253));
				await shlrv(brbhw, false).ConfigureAwait(false);
			}
			else
			{
				await qeysk(global::ca.cp(1531), trimmed.ToUpperInvariant()).ConfigureAwait(false);
			}
		}

		async Task kqxwf(string fileName)
		{
			string path = ufsij.plfue(ncctj, fileName);
			xsuym item = urapw.lsfap(path);
			// A missing item and a non-file item get the same reply.
			if (item != null && item.qgnhr == ItemType.File)
			{
				await qeysk(global::ca.cp(1475), item.otnau).ConfigureAwait(false);
			}
			else
			{
				await hsinz(global::ca.cp(1483)).ConfigureAwait(false);
			}
		}
	}
}
