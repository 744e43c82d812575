/*
 * Authenticates a login request in a fixed order: look the name up, apply the sngoq check, refuse
 * a locked account, then run a cucwe authenticator on the credential. Each exit returns a vlnmi
 * with an oflwy status; only a zjjjy result that vmvkj also accepts calls anaty, while ihcgn calls
 * delpq and ends with woeem. Subclasses supply vmvkj and may override sngoq, which accepts every
 * user by default.
 */
using System;
using Rebex.SftpServer.Users;

namespace ralridex;

public abstract class futqn: wllni
{
	private readonly tawrj userDirectory;
	private readonly epnuj lockoutTracker;
	private readonly twkty authSettings;

	protected futqn( tawrj directory, epnuj tracker, twkty settings)
	{
		authSettings= settings ?? throw new ArgumentNullException(nameof(settings));
		userDirectory= directory ?? throw new ArgumentNullException(nameof(directory));
		lockoutTracker= tracker ?? throw new ArgumentNullException(nameof(tracker));
	}

	protected abstract bool vmvkj( crwyx user, CredentialType credentials );

	protected virtual bool sngoq( crwyx user )
	{
		return true;
	}

	public vlnmi cepgr( Serilog.ILogger logger, meiqv request, bslpj credential)
	{
		if (!userDirectory.jswsv( request. duebi, out crwyx user))
		{
			return new vlnmi( null, oflwy. jeose, request. hceeu);
		}

		if (!sngoq( user))
		{
			return new vlnmi(user, oflwy.pvasp, request.hceeu);
		}

		// A locked account yields a null user, as an unknown name does.
		if (lockoutTracker.tzame( user.twsej))
		{
			Serilog.Log.Information( "The account has been locked due to repeated authentication failures. account: {account}", user.twsej);

			return new vlnmi(null, oflwy.nkykc, request.hceeu);
		}

		var authenticator= new cucwe( logger, authSettings, user, request. vcdkn);
		var outcome = authenticator.kqfbz(credential, out var details);
		switch (outcome)
		{
			case ilptt.zjjjy:
				// Request and credential flags are merged with bitwise OR before vmvkj sees them.
				var credentials = request.hceeu | credential.qvizd;
				if (!vmvkj( user, credentials))
				{
					return new vlnmi( user, oflwy.rfqwe, credentials, details);
				}
				lockoutTracker.anaty( user. twsej);
				return new vlnmi( user, oflwy. kckbe, credentials, details);

			case ilptt.yoqgi:
				return new vlnmi( user, oflwy. liqrn, request.hceeu);

			case ilptt.ihcgn:
				lockoutTracker.delpq( user. twsej );
				break;

			default:
				throw new NotSupportedException();
		}

		return new vlnmi(user, oflwy.woeem, request.hceeu);
	}
}
