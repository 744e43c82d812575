/*
 * Holds the settings one archive reader carries: link, move, timestamp, path and encryption modes,
 * buffer size, thread count, compression level, text encoding and path-separator rules. Instances
 * come only from Create or CreateDefault, which pass fixed defaults into the private constructor,
 * and several setters validate or clamp before storing. The path flags fan out into derived
 * character arrays: InvalidCharsEnabled and favyo together decide SeparatorChars, InvalidChars,
 * CheckedChars and DirectorySeparator. A lock-guarded pool of StringBuilder objects lets callers
 * reuse buffers across operations.
 */
using PlatformUtils = hlyiy.PlatformUtils;
using wsuma = gxmkg.kmyje;
using kvihj = gxmkg.eroee;
using LinkProcessingMode = Rebex.IO.LinkProcessingMode;
using MoveMode = Rebex.IO.MoveMode;
using ItemDateTimes = Rebex.IO.ItemDateTimes;
using EncodingTools = Rebex.EncodingTools;
using System;
using System.Collections.Generic;
using System.Text;

namespace bovsh
{
	public class qqxew
	{
		private MoveMode timeMode;

		private LinkProcessingMode archiveMode;

		private ItemDateTimes attributeMode;

		private acjsf pathMode;

		private npdqo encryptionMode;

		private int bufferSize;

		private int threadCount;

		private bool invalidCharsEnabled;

		private bool alternateSeparatorsEnabled;

		private bool firstOption;

		private bool secondOption;

		private int compressionLevel;

		private Encoding textEncoding;

		private bool deleteOnFailure;

		private bool thirdOption;

		private bool fourthOption;

		private shsjc extraSettings;

		private bool fifthOption;

		private qeuol itemMode;

		private bool firstPathFlag;

		private bool secondPathFlag;

		private string directorySeparator;

		/// <summary>
		/// The first element is the primary separator, and DirectorySeparator is built from it; it
		/// is set only through favyo.
		/// </summary>
		private char[] separatorChars;

		private char[] invalidChars;

		/// <summary>
		/// Holds either the platform's invalid path characters or, when invalid-char checking is
		/// off, the very same array as SeparatorChars.
		/// </summary>
		private char[] checkedChars;

		public LinkProcessingMode swjdh
		{
			get
			{
				return archiveMode;
			}
			set
			{
				vbegm.CheckLinkProcessingMode(value, "value");
				archiveMode = value;
			}
		}

		public MoveMode uphsa
		{
			get
			{
				return timeMode;
			}
			set
			{
				vbegm.CheckMoveMode(value, "value");
				timeMode = value;
			}
		}

		public ItemDateTimes lqpay
		{
			get
			{
				return attributeMode;
			}
			set
			{
				kvihj.CheckItemDateTimes(value, "value");
				attributeMode = value;
			}
		}

		public bool ebtqh
		{
			get
			{
				return firstOption;
			}
			set
			{
				firstOption = value;
			}
		}

		public bool hwrps
		{
			get
			{
				return secondOption;
			}
			set
			{
				secondOption = value;
			}
		}

		public int ggknv
		{
			get
			{
				return compressionLevel;
			}
			set
			{
				compressionLevel = value;
			}
		}

		public Encoding dvpev
		{
			get
			{
				return textEncoding;
			}
			set
			{
				textEncoding = value;
			}
		}

		public bool jrdyj
		{
			get
			{
				return deleteOnFailure;
			}
			set
			{
				deleteOnFailure = value;
			}
		}

		public acjsf zngxl
		{
			get
			{
				return pathMode;
			}
			set
			{
				kvihj.vpmhv(value, "value");
				pathMode = value;
			}
		}

		public npdqo lsjvy
		{
			get
			{
				return encryptionMode;
			}
			set
			{
				kvihj.qyldp(value, "value");
				encryptionMode = value;
			}
		}

		public int tykwd
		{
			get
			{
				// Zero means the value was never set, so the first read fills in the platform's
				// default parallelism and keeps it.
				if (threadCount == 0)
				{
					threadCount = PlatformUtils.GetDefaultParallelism();
				}
				return threadCount;
			}
			set
			{
				// Clamped to the range 1..ProcessorCount, so on 8 cores a value of 64 becomes 8,
				// and 0 or a negative value becomes 1; after any set, the lazy default no longer
				// applies.
				threadCount = Math.Max(1, Math.Min(value, Environment.ProcessorCount));
			}
		}

		public int bsxvw
		{
			get
			{
				return bufferSize;
			}
			set
			{
				// Clamped to the range 65536..1048576 bytes, so 2,000,000 becomes 1048576 and 1000
				// becomes 65536.
				bufferSize = Math.Max(Math.Min(value, 1048576), 65536);
			}
		}

		public bool mnwht
		{
			get
			{
				return thirdOption;
			}
			set
			{
				thirdOption = value;
			}
		}

		public bool fodft
		{
			get
			{
				return fourthOption;
			}
			set
			{
				fourthOption = value;
			}
		}

		public shsjc fpbpb
		{
			get
			{
				return extraSettings;
			}
			set
			{
				extraSettings = value;
			}
		}

		public bool dzjsv
		{
			get
			{
				return fifthOption;
			}
			set
			{
				fifthOption = value;
			}
		}

		public qeuol tinix
		{
			get
			{
				return itemMode;
			}
			set
			{
				itemMode = value;
			}
		}

		internal bool rkais
		{
			get
			{
				return firstPathFlag;
			}
			private set
			{
				firstPathFlag = value;
			}
		}

		internal bool sapgy
		{
			get
			{
				return secondPathFlag;
			}
			private set
			{
				secondPathFlag = value;
			}
		}

		internal bool InvalidCharsEnabled
		{
			get
			{
				return invalidCharsEnabled;
			}
			private set
			{
				invalidCharsEnabled = value;
				if (value)
				{
					InvalidChars = wsuma.InvalidNameChars;
					CheckedChars = wsuma.InvalidPathChars;
				}
				else
				{
					// With checking off, no name character is rejected and only separators are
					// checked; CheckedChars shares the SeparatorChars array, which is still null
					// if favyo has not been set yet.
					InvalidChars = new char[0];
					CheckedChars = SeparatorChars;
				}
			}
		}

		internal bool favyo
		{
			get
			{
				return alternateSeparatorsEnabled;
			}
			private set
			{
				alternateSeparatorsEnabled = value;
				if (value)
				{
					// Both slashes are accepted, with the platform's own separator first so that
					// DirectorySeparator matches it; on a backslash platform it becomes a
					// backslash.
					if (PlatformUtils.DirectorySeparatorChar == '\\')
					{
						SeparatorChars = new char[2]
						{
							'\\',
							'/'
						};
					}
					else
					{
						SeparatorChars = new char[2]
						{
							'/',
							'\\'
						};
					}
				}
				else
				{
					// Without alternate separators, only the forward slash counts, whatever the
					// platform.
					SeparatorChars = new char[1]
					{
						'/'
					};
				}
				// Re-points CheckedChars at the new separators, since the array it shared was just
				// replaced.
				if (!InvalidCharsEnabled)
				{
					CheckedChars = SeparatorChars;
				}
				DirectorySeparator = SeparatorChars[0].ToString();
			}
		}

		// Written from its caller (ZipLocalHeader.Load): which local header fields are checked
		// against the central directory.
		internal Rebex.IO.Compression.ZipLocalHeaderVerificationModes LocalHeaderVerification { get; set; }

		private Stack<StringBuilder> builderPool = new Stack<StringBuilder>();

		internal string DirectorySeparator
		{
			get
			{
				return directorySeparator;
			}
			private set
			{
				directorySeparator = value;
			}
		}

		internal char[] SeparatorChars
		{
			get
			{
				return separatorChars;
			}
			private set
			{
				separatorChars = value;
			}
		}

		internal char[] InvalidChars
		{
			get
			{
				return invalidChars;
			}
			private set
			{
				invalidChars = value;
			}
		}

		internal char[] CheckedChars
		{
			get
			{
				return checkedChars;
			}
			private set
			{
				checkedChars = value;
			}
		}

		private qqxew(LinkProcessingMode archiveModeValue, MoveMode timeModeValue, ItemDateTimes attributeModeValue, bool firstOptionValue, bool secondOptionValue, bool fourthOptionValue, bool deleteOnFailureValue, pgnwo pathFlags, int compressionLevelValue, Encoding encoding, acjsf pathModeValue, npdqo encryptionModeValue)
		{
			swjdh = archiveModeValue;
			uphsa = timeModeValue;
			lqpay = attributeModeValue;
			ebtqh = firstOptionValue;
			hwrps = secondOptionValue;
			jrdyj = deleteOnFailureValue;
			lsjvy = encryptionModeValue;
			// The buffer starts at 512 KiB, which lies inside the 64 KiB to 1 MiB clamp.
			bsxvw = 524288;
			fodft = fourthOptionValue;
			rkais = (pathFlags & pgnwo.aljyo) != 0;
			sapgy = (pathFlags & pgnwo.flfre) != 0;
			// This must run before favyo: with checking off, it leaves CheckedChars pointing at a
			// separator array not built yet, and the favyo setter then refreshes it.
			InvalidCharsEnabled = (pathFlags & pgnwo.jjsir) != 0;
			favyo = (pathFlags & pgnwo.zrnwp) != 0;
			ggknv = compressionLevelValue;
			dvpev = encoding;
			zngxl = pathModeValue;
			tinix = qeuol.qspqi;
			LocalHeaderVerification = Rebex.IO.Compression.ZipLocalHeaderVerificationModes.All;
		}

		internal static pgnwo DefaultPathFlags()
		{
			pgnwo flags = pgnwo.flfre | pgnwo.jjsir;
			// The other two flags are always on, while alternate separators are added only where
			// the platform uses a backslash as its primary or alternate separator.
			if (PlatformUtils.DirectorySeparatorChar == '\\' || PlatformUtils.AltDirectorySeparatorChar == '\\')
			{
				flags |= pgnwo.zrnwp;
			}
			return flags;
		}

		internal static qqxew CreateDefault()
		{
			return Create(DefaultPathFlags());
		}

		internal static qqxew Create(pgnwo pathFlags)
		{
			// The defaults delete partial output on failure, use compression level 5 and
			// windows-1252 for text, and keep all item timestamps except on Compact Framework or
			// Universal Windows, where the enum default is used.
			return new qqxew(default(LinkProcessingMode), default(MoveMode), (PlatformUtils.IsCompactFramework || PlatformUtils.IsUniversalWindows) ? default(ItemDateTimes) : ItemDateTimes.All, false, true, false, true, pathFlags, 5, EncodingTools.GetEncoding("windows-1252"), acjsf.qawpv, npdqo.tytbq);
		}

		/// <summary>
		/// Pops a pooled builder, or makes a new one with capacity 256 when the pool is empty; the
		/// lock makes this usable from several threads.
		/// </summary>
		internal StringBuilder RentBuilder()
		{
			lock (builderPool)
			{
				if (builderPool.Count == 0)
				{
					return new StringBuilder(256);
				}
				return builderPool.Pop();
			}
		}

		/// <summary>
		/// Clears the builder before pooling it so the next renter starts empty; the caller must
		/// not keep using it afterwards.
		/// </summary>
		internal void ReturnBuilder(StringBuilder builder)
		{
			lock (builderPool)
			{
				builder.Length = 0;
				builderPool.Push(builder);
			}
		}

		internal static Encoding defaultEncoding = EncodingTools.GetEncoding("IBM437");
	}
}
