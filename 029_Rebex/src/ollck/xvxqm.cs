/*
 * Parses an HTTP response head and exposes its body as a stream. A status line is matched by a
 * regex, then header lines are read up to the first empty line. From these it derives the
 * authentication schemes, the declared length, keep-alive and how the body is framed, and builds a
 * content stream (ivxum) wrapped in a kcbfj that reports read errors. The synchronous factory
 * parses inside the constructor, while the async factory defers parsing to an awaited qbhqh call.
 * Parsing clears the reader, context and status line afterwards, so it runs once per instance.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;

namespace ollck;

internal class xvxqm
{
	/// <summary>
	/// Holds regex group 2 of the status line, for example "404 Not Found": three code characters,
	/// a separator, then the reason text.
	/// </summary>
	private string status;

	private vbkmu headers;

	/// <summary>
	/// Null when the header is absent or the content stream's bcqpe is non-default; tppmt turns
	/// null into -1.
	/// </summary>
	private long? contentLength;

	private ivxum contentStream;

	private kcbfj responseStream;

	private gidwx authSchemes;

	private bool keepAlive;

	private Version version;

	private Action<ovibf> readerCallback;

	private Func<HttpException, Exception> exceptionWrapper;

	private ovibf reader;

	private kxxak context;

	private string responseLine;

	public string kvqir => status;

	public zptue qmuwh
	{
		get
		{
			// Subtracting 48 ('0') turns the leading digit into its value, so "404 ..." gives 4;
			// anything outside 1–5 maps to mgzyy.
			int num = status[0] - 48;
			if (num < 1 || num > 5)
			{
				return zptue.mgzyy;
			}
			return (zptue)num;
		}
	}

	public HttpStatusCode hhmwr
	{
		get
		{
			if (status.Length < 3)
			{
				return default(HttpStatusCode);
			}
			// A prefix that gldqb.hobhq rejects yields default(HttpStatusCode), the value 0.
			if (!gldqb.hobhq(status.Substring(0, 3), out var result))
			{
				return default(HttpStatusCode);
			}
			return (HttpStatusCode)result;
		}
	}

	public string enzuu
	{
		get
		{
			// Skips the code and the separator, so "200 OK" gives "OK", while "200" or "200 "
			// gives "".
			if (status.Length >= 5)
			{
				return status.Substring(4);
			}
			return "";
		}
	}

	public gidwx crdum
	{
		get
		{
			return authSchemes;
		}
		private set
		{
			authSchemes = value;
		}
	}

	public vbkmu rlevs => headers;

	public long tppmt => contentLength.GetValueOrDefault(-1L);

	public string aptjc => headers[global::gp.he(29887)] ?? global::gp.he(32078);

	internal bool hkhqc
	{
		get
		{
			return keepAlive;
		}
		private set
		{
			keepAlive = value;
		}
	}

	public Version prqyc
	{
		get
		{
			return version;
		}
		private set
		{
			version = value;
		}
	}

	public Action<ovibf> rpnsa
	{
		get
		{
			return readerCallback;
		}
		set
		{
			readerCallback = value;
		}
	}

	public Func<HttpException, Exception> rzpnc
	{
		get
		{
			return exceptionWrapper;
		}
		set
		{
			exceptionWrapper = value;
		}
	}

	internal static xvxqm slqmt(ovibf reader, kxxak context)
	{
		string line = reader.ReadLine();
		// Null here means the reader produced no line, so the caller gets null instead of a
		// response.
		if (line == null)
		{
			return null;
		}
		return new xvxqm(reader, context, line);
	}

	internal static async Task<xvxqm> qhvbz(ovibf reader, kxxak context)
	{
		string line = await reader.ReadLineAsync().ConfigureAwait(continueOnCapturedContext: false);
		if (line == null)
		{
			return null;
		}
		// Parsing is deferred so that header lines can be read with ReadLineAsync rather than
		// blocking inside a constructor.
		xvxqm response = new xvxqm(reader, context, line, deferParsing: true);
		await response.qbhqh(useAsync: true).ConfigureAwait(continueOnCapturedContext: false);
		return response;
	}

	private xvxqm(ovibf reader, kxxak context, string responseLine, bool deferParsing = false)
	{
		this.reader = reader;
		this.context = context;
		this.responseLine = responseLine;
		if (!deferParsing)
		{
			// With useAsync false, qbhqh never awaits the reader, and its task is handed to
			// smvmp.ebcai.
			smvmp.ebcai(qbhqh(useAsync: false));
		}
	}

	internal async Task qbhqh(bool useAsync)
	{
		Match match = StatusLineRegex.Match(responseLine);
		// A line the regex rejects is logged and then turned into an HttpException.
		if (!match.Success)
		{
			context.fhqwg(kyxxn.rtkft, global::gp.he(29979), global::gp.he(32045), responseLine);
			throw new HttpException(global::gp.he(32013), kbidh.yjqgq);
		}
		prqyc = new Version(match.Groups[1].Value);
		status = match.Groups[2].Value;
		context.fhqwg(kyxxn.qrpuc, global::gp.he(29979), global::gp.he(31999), status);
		// Rejecting codes shorter than three characters lets qmuwh and hhmwr index and slice
		// status without further length checks.
		if (status.Length < 3)
		{
			throw new HttpException(global::gp.he(31959), kbidh.yjqgq);
		}
		// Counts every header line, including lines skipped for having no usable colon.
		int num = 0;
		headers = new vbkmu();
		string text;
		while (true)
		{
			text = ((!useAsync) ? reader.ReadLine() : (await reader.ReadLineAsync().ConfigureAwait(continueOnCapturedContext: false)));
			// Either end of input (null) or a blank line ends the header block.
			if (string.IsNullOrEmpty(text))
			{
				break;
			}
			int num2 = text.IndexOf(':');
			// "Name: value" gives "Name" and "value" after trimming; a line with no colon, or one
			// starting with a colon, is skipped.
			if (num2 > 0)
			{
				string text2 = text.Substring(0, num2).Trim();
				string text3 = text.Substring(num2 + 1).Trim();
				if (text2.Length > 0)
				{
					headers.smiqf(text2, text3);
				}
			}
			num++;
		}
		context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(31925), (object)num);
		// Schemes are collected only for one status prefix that excludes two others; in every
		// other case crdum keeps its default.
		if (!status.StartsWith(global::gp.he(31915)) && !status.StartsWith(global::gp.he(31888)) && status.StartsWith(global::gp.he(31893)))
		{
			gidwx schemes = gidwx.lxoju;
			foreach (string item in headers.fldfl(global::gp.he(30898)))
			{
				// Each header value adds at most one flag, the first prefix it matches, and the
				// last two prefixes count only when dxdqf.ajths is false.
				if (item.StartsWith(global::gp.he(31174), StringComparison.OrdinalIgnoreCase))
				{
					schemes |= gidwx.izaqr;
					continue;
				}
				if (item.StartsWith(global::gp.he(31015), StringComparison.OrdinalIgnoreCase))
				{
					schemes |= gidwx.uflbr;
					continue;
				}
				if (item.StartsWith(global::gp.he(30233), StringComparison.OrdinalIgnoreCase))
				{
					schemes |= gidwx.ksikp;
					continue;
				}
				if (!dxdqf.ajths)
				{
					if (item.StartsWith(global::gp.he(30238), StringComparison.OrdinalIgnoreCase))
					{
						schemes |= gidwx.tuuak;
					}
					else if (item.StartsWith(global::gp.he(30216), StringComparison.OrdinalIgnoreCase))
					{
						schemes |= gidwx.ptfgv;
					}
				}
			}
			crdum = schemes;
		}
		string text4 = headers[global::gp.he(32261)];
		long? num3 = null;
		if (text4 != null)
		{
			// NumberStyles.None accepts digits only, so a sign, whitespace or other text throws
			// FormatException, and a too-large value throws OverflowException.
			num3 = long.Parse(text4, NumberStyles.None, CultureInfo.InvariantCulture);
			context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(31898), text4);
		}
		else
		{
			context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(31870));
		}
		string text5 = headers[global::gp.he(29868)];
		bool flag;
		if (text5 != null)
		{
			// A present header decides keep-alive by a case-insensitive match against one token;
			// when it is absent, the protocol version compared to vbkmu.rndqg decides.
			flag = string.Equals(text5, global::gp.he(29847), StringComparison.OrdinalIgnoreCase);
			context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(31771), text5);
		}
		else
		{
			flag = prqyc >= vbkmu.rndqg;
			context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(31813), flag ? global::gp.he(29847) : global::gp.he(31765));
		}
		string text6 = headers[global::gp.he(25589)];
		if (text6 != null)
		{
			context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(25551), text6);
		}
		else
		{
			context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(25574));
		}
		if (context.hldwm == global::gp.he(25519) || status.StartsWith(global::gp.he(25492)) || status.StartsWith(global::gp.he(25494)) || status.StartsWith(global::gp.he(25498)))
		{
			// This branch covers a specific context value and three status prefixes, and builds a
			// non-chunked stream with an empty encoding and a length of 0.
			contentStream = new ivxum(reader, false, "", 0L, flag, context, this);
		}
		else
		{
			bool isChunked = false;
			long? num4 = num3;
			string text7 = headers[global::gp.he(32299)];
			if (text7 != null)
			{
				context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(25502), text7);
				if (string.Equals(text7, global::gp.he(32285), StringComparison.OrdinalIgnoreCase))
				{
					isChunked = true;
				}
				// Any non-empty value of this header drops the parsed length for framing, even if
				// that value is not the chunked token.
				if (text7.Length > 0 && num4.HasValue)
				{
					num4 = null;
					context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(25471));
				}
			}
			else
			{
				context.fhqwg(kyxxn.gbpcv, global::gp.he(29979), global::gp.he(25376));
			}
			// With keep-alive on, a body that has neither a length nor chunking is rejected.
			if (!num4.HasValue && !isChunked && flag)
			{
				throw new HttpException(global::gp.he(25354), kbidh.yjqgq);
			}
			contentStream = new ivxum(reader, isChunked, text6, num4, flag, context, this);
		}
		// The exposed length is the raw parsed header (num3), not the framing length num4.
		contentLength = ((contentStream.bcqpe != default) ? null : num3);
		hkhqc = flag;
		responseStream = new kcbfj(contentStream, context.zblgn, WrapReadError);
		// Dropping these references means a second qbhqh call fails at the regex match.
		context = null;
		reader = null;
		responseLine = null;
	}

	internal void itume()
	{
		if (contentStream != null)
		{
			contentStream.xwaty();
		}
	}

	internal Task zjdpr()
	{
		if (contentStream != null)
		{
			return contentStream.apkum();
		}
		return txfgh.lgore;
	}

	public Stream ygfij()
	{
		// Returns Stream.Null when there is no readable content stream, but it still throws when
		// responseStream reports qyodf.
		Stream result = ((!(contentStream?.CanRead ?? false)) ? Stream.Null : responseStream);
		if (responseStream != null && responseStream.qyodf)
		{
			throw new HttpException(global::gp.he(29804), kbidh.najjr, this);
		}
		return result;
	}

	public void hlkdp()
	{
		if (contentStream != null)
		{
			contentStream.Close();
		}
	}

	public async Task dxcot()
	{
		if (contentStream != null)
		{
			await ((Stream)contentStream).DisposeAsync().ConfigureAwait(continueOnCapturedContext: false);
		}
	}

	internal void dcgqq(ovibf p0)
	{
		rpnsa?.Invoke(p0);
	}

	internal Exception hkgpu(HttpException p0)
	{
		// If no wrapper is set, or the wrapper returns null, the original exception is returned.
		return rzpnc?.Invoke(p0) ?? p0;
	}

	private static readonly Regex StatusLineRegex = new Regex(global::gp.he(32056), RegexOptions.Compiled);

	/// <summary>
	/// Passed to kcbfj so that its read failures are wrapped as HttpExceptions tied to this
	/// response and then handed to rzpnc.
	/// </summary>
	private Exception WrapReadError(Exception error)
	{
		return hkgpu(new HttpException(global::gp.he(29804), kbidh.najjr, this, error));
	}
}
