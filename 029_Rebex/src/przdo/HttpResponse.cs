/*
 * Parses a response from a zqemp reader: one status line, then header lines up to the first empty
 * line, then a jbsuo body stream built from what the headers declare. Read and ReadAsync both read
 * the status line and then run ReadHeadersAsync; the synchronous path passes isAsync as false, so
 * only reader.ReadLine is called, and it hands the task to bakru.cxkkx. The status, header and
 * length properties reflect what ReadHeadersAsync stored, and the body methods all act on the
 * single bodyStream it creates.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Rebex.Net;

namespace przdo
{
	internal class HttpResponse
	{
		/// <summary>
		/// Group 1 of a match becomes ProtocolVersion and group 2 replaces statusLine, so every
		/// later status check sees only the text after the version.
		/// </summary>
		private static readonly Regex StatusLinePattern = new Regex(global::gp.he(29760), RegexOptions.Compiled);

		private string statusLine;
		private tjhfn headers;
		private long? contentLength;
		private jbsuo bodyStream;

		private HttpResponse(string statusLine)
		{
			this.statusLine = statusLine;
		}

		public string StatusLine
		{
			get { return statusLine; }
		}

		public dbcxj StatusClass
		{
			get
			{
				// Subtracting '0' from the first character gives the status class, so "404 Not
				// Found" yields 4; a first character outside '1' to '5' falls back to hjclz.
				dbcxj statusClass = (dbcxj)(statusLine[0] - '0');
				if ((int)statusClass < 1 || (int)statusClass > 5)
				{
					statusClass = dbcxj.hjclz;
				}
				return statusClass;
			}
		}

		public HttpStatusCode StatusCode
		{
			get
			{
				// Anything shorter than three characters, or three characters that roihn.ovskg
				// cannot parse, yields the default value 0 rather than throwing.
				if (statusLine.Length < 3)
				{
					return default(HttpStatusCode);
				}

				int code;
				if (!roihn.ovskg(statusLine.Substring(0, 3), out code))
				{
					return default(HttpStatusCode);
				}
				return (HttpStatusCode)code;
			}
		}

		public string StatusDescription
		{
			get
			{
				// Skips the three-digit code and its separator, so "404 Not Found" gives "Not
				// Found"; a line shorter than five characters gives an empty string.
				if (statusLine.Length < 5)
				{
					return "";
				}
				return statusLine.Substring(4);
			}
		}

		public fyrjr AuthenticationMethods { get; private set; }

		public tjhfn Headers
		{
			get { return headers; }
		}

		public long ContentLength
		{
			// Reports -1 when no length was declared, when the response ended before a body stream
			// was built, or when the body stream's nihfq was nonzero.
			get { return contentLength.GetValueOrDefault(-1L); }
		}

		public string ContentType
		{
			get { return headers[global::gp.he(32252)] ?? global::gp.he(29774); }
		}

		internal bool KeepAlive { get; private set; }

		public Version ProtocolVersion { get; private set; }

		public Action<zqemp> ReaderHandler { get; set; }

		public Func<HttpException, Exception> ExceptionTransform { get; set; }

		internal static HttpResponse Read(zqemp reader, iiuea context)
		{
			string line = reader.ReadLine();
			// A null first line returns null without reading any headers.
			if (line == null)
			{
				return null;
			}

			HttpResponse response = new HttpResponse(line);
			bakru.cxkkx(response.ReadHeadersAsync(reader, context, false));
			return response;
		}

		internal static async Task<HttpResponse> ReadAsync(zqemp reader, iiuea context)
		{
			string line = await reader.ReadLineAsync().ConfigureAwait(false);
			if (line == null)
			{
				return null;
			}

			HttpResponse response = new HttpResponse(line);
			await response.ReadHeadersAsync(reader, context, true).ConfigureAwait(false);
			return response;
		}

		private async Task ReadHeadersAsync(zqemp reader, iiuea context, bool isAsync)
		{
			Match match = StatusLinePattern.Match(statusLine);
			if (!match.Success)
			{
				context.rvjlp(jvmqm.Error, global::gp.he(31808), global::gp.he(30125), statusLine);
				throw new HttpException(global::gp.he(30093), lgvrt.yvzcp);
			}

			ProtocolVersion = new Version(match.Groups[1].Value);
			statusLine = match.Groups[2].Value;
			context.rvjlp(jvmqm.Info, global::gp.he(31808), global::gp.he(30111), statusLine);

			if (statusLine.Length < 3)
			{
				throw new HttpException(global::gp.he(30183), lgvrt.yvzcp);
			}

			// Every non-empty line is counted, including lines that have no colon or an empty name
			// and are therefore not stored.
			int headerCount = 0;
			headers = new tjhfn();
			while (true)
			{
				string line = isAsync
					? await reader.ReadLineAsync().ConfigureAwait(false)
					: reader.ReadLine();
				if (string.IsNullOrEmpty(line))
				{
					break;
				}

				int colon = line.IndexOf(':');
				// Requiring colon > 0 drops a line that begins with a colon.
				if (colon > 0)
				{
					string name = line.Substring(0, colon).Trim();
					string value = line.Substring(colon + 1).Trim();
					if (name.Length > 0)
					{
						headers.olzzp(name, value);
					}
				}
				headerCount++;
			}

			context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(30149), headerCount);

			// These two status prefixes return before bodyStream is created, so KeepAlive stays
			// false and the body methods see no stream.
			if (statusLine.StartsWith(global::gp.he(30163)) || statusLine.StartsWith(global::gp.he(29992)))
			{
				return;
			}

			// Each challenge value is matched case-insensitively by prefix and its flag ORed in;
			// the last two schemes are considered only when xrpcj.cqzbk is false.
			if (statusLine.StartsWith(global::gp.he(29989)))
			{
				fyrjr methods = fyrjr.lxrdr;
				foreach (string challenge in headers.ydjkl(global::gp.he(29167)))
				{
					if (challenge.StartsWith(global::gp.he(28827), StringComparison.OrdinalIgnoreCase))
					{
						methods |= fyrjr.xwuhn;
					}
					else if (challenge.StartsWith(global::gp.he(28788), StringComparison.OrdinalIgnoreCase))
					{
						methods |= fyrjr.ghfbc;
					}
					else if (challenge.StartsWith(global::gp.he(32582), StringComparison.OrdinalIgnoreCase))
					{
						methods |= fyrjr.jvmtw;
					}
					else if (!xrpcj.cqzbk)
					{
						if (challenge.StartsWith(global::gp.he(32579), StringComparison.OrdinalIgnoreCase))
						{
							methods |= fyrjr.nnofd;
						}
						else if (challenge.StartsWith(global::gp.he(32597), StringComparison.OrdinalIgnoreCase))
						{
							methods |= fyrjr.blxzj;
						}
					}
				}
				AuthenticationMethods = methods;
			}

			string contentLengthValue = headers[global::gp.he(30554)];
			long? declaredLength = null;
			if (contentLengthValue != null)
			{
				// NumberStyles.None accepts digits only, so a sign, surrounding spaces or a value
				// above long.MaxValue throws out of this method.
				declaredLength = long.Parse(contentLengthValue, NumberStyles.None, CultureInfo.InvariantCulture);
				context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(29986), contentLengthValue);
			}
			else
			{
				context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(29982));
			}

			string connection = headers[global::gp.he(32241)];
			bool keepAlive;
			if (connection == null)
			{
				// Without the connection header, keep-alive depends only on ProtocolVersion being
				// at least tjhfn.lotju; with it, only a case-insensitive exact match of one token
				// counts.
				keepAlive = ProtocolVersion >= tjhfn.lotju;
				context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(30069), keepAlive ? global::gp.he(32196) : global::gp.he(27301));
			}
			else
			{
				keepAlive = string.Equals(connection, global::gp.he(32196), StringComparison.OrdinalIgnoreCase);
				context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(27299), connection);
			}

			string contentEncoding = headers[global::gp.he(27269)];
			if (contentEncoding == null)
			{
				context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(27286));
			}
			else
			{
				context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(27343), contentEncoding);
			}

			if (context.hcfrz == global::gp.he(27183)
				|| statusLine.StartsWith(global::gp.he(27172))
				|| statusLine.StartsWith(global::gp.he(27174))
				|| statusLine.StartsWith(global::gp.he(27170)))
			{
				// When context.hcfrz matches, or the status has one of these three prefixes, the
				// body is read as unchunked with zero length and no content encoding.
				bodyStream = new jbsuo(reader, false, "", 0L, keepAlive, context, this);
			}
			else
			{
				bool chunked = false;
				long? length = declaredLength;
				string transferEncoding = headers[global::gp.he(30576)];
				if (transferEncoding != null)
				{
					context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(27198), transferEncoding);
					if (string.Equals(transferEncoding, global::gp.he(30530), StringComparison.OrdinalIgnoreCase))
					{
						chunked = true;
					}
					// Any non-empty transfer encoding, chunked or not, discards the declared
					// length.
					if (transferEncoding.Length > 0 && length.HasValue)
					{
						length = null;
						context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(27167));
					}
				}
				else
				{
					context.rvjlp(jvmqm.Debug, global::gp.he(31808), global::gp.he(27224));
				}

				// A body with neither a length nor chunking is accepted only when the connection
				// will not be kept alive.
				if (!length.HasValue && !chunked && keepAlive)
				{
					throw new HttpException(global::gp.he(27570), lgvrt.yvzcp);
				}

				bodyStream = new jbsuo(reader, chunked, contentEncoding, length, keepAlive, context, this);
			}

			// The declared length is exposed only when the body stream's nihfq is zero.
			contentLength = bodyStream.nihfq != 0 ? null : declaredLength;
			KeepAlive = keepAlive;
		}

		internal void CompleteBody()
		{
			// With no body stream this is a no-op; otherwise pmiul runs before xlrcb.
			if (bodyStream != null)
			{
				bodyStream.pmiul();
				bodyStream.xlrcb();
			}
		}

		public Task CompleteBodyAsync()
		{
			if (bodyStream == null)
			{
				// Returns rlpyr.ehaej when there is no body stream to complete.
				return rlpyr.ehaej;
			}

			bodyStream.pmiul();
			return bodyStream.aiouf();
		}

		public Stream GetBodyStream()
		{
			if (bodyStream != null)
			{
				// May return null when ReadHeadersAsync ended before creating the body stream.
				bodyStream.pmiul();
			}
			return bodyStream;
		}

		public void Close()
		{
			if (bodyStream != null)
			{
				bodyStream.Close();
			}
		}

		public async Task DisposeAsync()
		{
			if (bodyStream != null)
			{
				await bodyStream.DisposeAsync().ConfigureAwait(false);
			}
		}

		internal void InvokeReaderHandler(zqemp reader)
		{
			Action<zqemp> handler = ReaderHandler;
			if (handler != null)
			{
				handler(reader);
			}
		}

		internal Exception TransformException(HttpException error)
		{
			// With no ExceptionTransform set, the original HttpException is returned unchanged.
			Func<HttpException, Exception> transform = ExceptionTransform;
			if (transform != null)
			{
				return transform(error);
			}
			return error;
		}
	}
}
