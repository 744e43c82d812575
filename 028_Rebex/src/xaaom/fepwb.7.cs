/*
 * Runs the FTP control-connection command loop: hnrwg reads one line at a time, ending the loop
 * with null when input ends, fails or a finished data transfer says stop. The loop rejects
 * commands not allowed during an active transfer or in the current state, and otherwise runs them
 * through sappp. Errors become replies through xdiuq, and a false result from xdiuq ends the loop.
 * The shared state machine in trdlh decides both which commands are accepted and when the loop
 * exits.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography.X509Certificates;
using Rebex.IO;
using Rebex.Net.Servers.Ftp;

namespace xaaom
{
	internal partial class fepwb : luupa, IAsyncDisposable, vicog, jshik
	{
		#region External methods

		async Task yaqfp ( )
		{
			while ( true ) {
				vyelj command = default ( vyelj ) ;

				try {
					var line = await this.hnrwg ( ).ConfigureAwait ( false );
					if ( line == null )
						return;

					command = new vyelj ( line, false );
					// While a transfer is active, only commands whose gafnv flag is set may run;
					// anything else gets a 550 reply and the transfer continues.
					if ( this.iioau.qracj != null && ! command.gafnv ) {
						await this.bspsh (
							"550 Cannot process '{0}' during data transfer." ,
							command.qumff
						) .ConfigureAwait ( false );
						continue;
					}

					switch ( this.trdlh.lxsxl ) {
					case FtpState.Running :
						if ( command.oytur && ! this.szrdn.aevvt ) {
							await this.fzmbp ( rzplk ) .ConfigureAwait ( false );
							continue;
						}
						break ;

					case FtpState.WaitingForPassword :
						// The finally also runs on continue, so a wrong command after USER
						// discards the pending login (sghvb) and returns to Running even if the
						// reply throws.
						if ( command.qumff != "PASS" ) {
							try {
								await this.fzmbp ( pfvsw ) .ConfigureAwait ( false );
								continue;
							}
							finally {
								this.szrdn.sghvb ( );
								this.pvhnm ( FtpState.Running );
							}
						}
						break ;

					case FtpState.WaitingForAccount :
						if ( command.qumff != "ACCT" ) {
							try {
								await this.fzmbp ( tozgg ) .ConfigureAwait ( false );
								continue;
							}
							finally {
								this.szrdn.sghvb ( );
								this.pvhnm ( FtpState.Running );
							}
						}
						break ;

					case FtpState.WaitingForRNTO :
						if ( command.qumff != "RNTO" ) {
							try {
								await this.fzmbp ( yhwsw ) .ConfigureAwait ( false );
								continue;
							}
							finally {
								// An interrupted rename drops both stored values, so a later RNTO
								// cannot reuse the old source.
								this.vxxst = null ;
								this.yshpn = null ;
								this.pvhnm ( FtpState.Running );
							}
						}
						break ;

					case FtpState.EndingSession :
					case FtpState.Closing :
					case FtpState.Closed :
						return;

					default:
						throw kkbjm (
							"Unexpected state (0x{0:X4})." ,
							( int ) this.trdlh.lxsxl
						);
					}

					await command.sappp ( this ) .ConfigureAwait ( false );
				}
				catch ( FilesystemException fileError ) {
					string message;
					// NotFound gets a fixed text instead of the exception message.
					if ( fileError.Status == FilesystemExceptionStatus.NotFound )
						message = "No such file or directory.";
					else
						message = fileError.Message;
					if ( await this.xdiuq ( "550 " + message ).ConfigureAwait ( false ) == false )
						return;
				}
				catch ( FtpSessionException sessionError ) {
					// An unusable session is rethrown to the caller; a handled one needs no
					// further reply.
					if ( ! sessionError.IsSessionUsable )
						throw ;
					if ( ! sessionError.Handled ) {
						this.bfuuy ( "An error occurred: {0}" , sessionError.Message ) ;
						if ( await this.xdiuq ( xwbbs ).ConfigureAwait ( false ) == false )
							return;
					}
				}
				catch ( Exception error ) {
					// wziuv decides whether the error ends the session with ccjoh; either way, an
					// unexpected exception ends the loop after one reply.
					if ( this.wziuv ( error ) ) {
						await this.xdiuq ( ccjoh ) .ConfigureAwait ( false );
						return;
					}
					this.lnwqv ( "An error occurred: {0}" , error , cawtw.lkhhp ( error ) ) ;
					await this.xdiuq ( xwbbs ).ConfigureAwait ( false );
					return;
				}

				// Commands flagged hazvr or jejhn, or a switch to EndingSession, stop the loop
				// after the command has run.
				if ( command.hazvr || command.jejhn || this.trdlh.lxsxl == FtpState.EndingSession )
					return;
			}
		}

		#endregion

		#region Private methods

		async Task < string > hnrwg ( )
		{
			var transfer = this.iioau.qracj;
			// A transfer that finished before this call is settled by mntyr first; false means the
			// session should not read another command.
			if ( transfer != null && transfer.IsCompleted ) {
				if ( ( await this.mntyr ( ).ConfigureAwait ( false ) ) == false ) {
					return null;
				}
			}

			var reading = this.lmazt.zvnfn ( ) ;
			transfer = this.iioau.qracj;
			if ( transfer != null ) {
				// Waits for whichever comes first, the next line or the end of the transfer, so a
				// finished transfer is handled without waiting for client input.
				await lkjse.ftngr ( reading , transfer ) .ConfigureAwait ( false ) ;
				if ( transfer.IsCompleted ) {
					if ( ( await this.mntyr ( ).ConfigureAwait ( false ) ) == false ) {
						this.qctjw.Cancel ( ) ;
						// The pending read is handed to qbdad rather than awaited, because no line
						// will be used.
						ecadz.qbdad ( reading ) ;
						return null;
					}
				}
			}

			var result = await reading.ConfigureAwait ( false ) ;
			switch ( result.afarr ) {
			case bdwka.afkxa.jppfi :
				return result.brzli ;

			case bdwka.afkxa.rckjf :
			case bdwka.afkxa.aiasl :
			case bdwka.afkxa.ziodz :
				if ( result.afarr == bdwka.afkxa.rckjf && this.wziuv ( null ) ) {
					this.itivc.kiezm ( ) ;
					var previous = this.qctjw ;
					// The new linked source is in place and given to ygyim.zmoib before the old
					// one is disposed, so zmoib never holds a token from a disposed source.
					this.qctjw = CancellationTokenSource.CreateLinkedTokenSource ( this.yribp.Token ) ;
					this.ygyim.zmoib = this.qctjw.Token ;
					previous.Dispose() ;
					await this.xdiuq ( "550 Closing session due to inactivity." ) .ConfigureAwait ( false ) ;
					return null ;
				}
				if ( this.iioau.qracj == null ) {
					this.yarxu ( "Control connection lost." ) ;
				}
				else {
					this.yarxu ( "Control connection lost during data transfer." ) ;
					this.qctjw.Cancel();
				}
				return null;

			// Overlong lines get the pkeog reply and end the session.
			case bdwka.afkxa.jcyye :
				this.yarxu ( "Unable to parse command (command too long)." ) ;
				await this.xdiuq ( pkeog ) .ConfigureAwait ( false ) ;
				return null ;

			default :
				this.jfaib ( "Unknown command reader status (0x{0:X4})." , ( int ) result.afarr ) ;
				return null;
			}
		}

		#endregion
	}
}
