/*
 * Parses comma-separated integer ranges into wetxn values. Parse errors come back as Result values
 * carrying a message, not as exceptions. The file also holds helpers for locking, embedded
 * resources and SSH host key text. Its largest part is a fixed-size byte ring buffer: a writer
 * gets a span with BeginWrite, fills it and commits it with EndWrite, and a reader uses BeginRead
 * and EndRead the same way. Both sides share one read position and byte count, which a
 * ReaderWriterLockSlim guards.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Reflection;
using System.Threading;
using Rebex.Net;

namespace przdo
{
    /// <summary>
    /// Turns text such as "1-3, 5" into wetxn values; every failure is reported through
    /// Result&lt;T&gt; with a message.
    /// </summary>
    public static class RangeParser
    {
        private const string InvalidRangeMessage = "Invalid range";

        /// <summary>
        /// Accepts one non-negative decimal that fits in an int; otherwise it returns a failure
        /// whose message depends on why parsing failed.
        /// </summary>
        private static Result<int> ParseNumber(ReadOnlySpan<char> text)
        {
            // Only surrounding whitespace is allowed, with invariant culture, so a sign, a
            // separator or any other character makes this parse fail.
            if (int.TryParse(text, NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite, CultureInfo.InvariantCulture, out int number))
            {
                if (number < 0)
                    return Result<int>.Failure($"{af.av(12041)}{number}");
                return Result<int>.Success(number);
            }

            // Text that holds a valid integer too large for int still parses as a BigInteger, so
            // this branch reports overflow, such as "99999999999", separately from text that isn't
            // a number.
            if (BigInteger.TryParse(text, out _))
                return Result<int>.Failure($"{af.av(10478)}{text}{af.av(10454)}");

            return Result<int>.Failure($"{af.av(10436)}{text}");
        }

        /// <summary>
        /// Reads one range, either "n" or "a-b" with a &lt;= b, after trimming outer whitespace;
        /// the dash cases are tested before any number is parsed.
        /// </summary>
        public static Result<wetxn> ParseRange(ReadOnlySpan<char> text)
        {
            text = text.Trim();
            if (text.Length == 0)
                return Result<wetxn>.Failure(af.av(10421));

            int dash = text.IndexOf('-');
            // A leading dash, as in "-5", is rejected; the tail is still parsed only to choose
            // which message to return.
            if (dash == 0)
            {
                string error = !ParseNumber(text.Slice(1)).IsSuccess
                    ? af.av(10411)
                    : $"{af.av(10393)}{text}";
                return Result<wetxn>.Failure(error);
            }

            // A trailing dash, as in "4-", has no end value.
            if (dash == text.Length - 1)
                return Result<wetxn>.Failure(af.av(10411));

            // A single number n becomes the range from n to n; for example "5" gives
            // wetxn.dkkqy(5, 5).
            if (dash == -1)
                return ParseNumber(text).Map(number => wetxn.dkkqy(number, number));

            // A second dash, as in "1-2-3" or "3--4", makes LastIndexOf differ from the first dash
            // index.
            if (text.LastIndexOf('-') != dash)
                return Result<wetxn>.Failure(af.av(10411));

            Result<int> start = ParseNumber(text.Slice(0, dash));
            if (start.IsFailure)
                return start.ToFailure<wetxn>();

            Result<int> end = ParseNumber(text.Slice(dash + 1));
            if (end.IsFailure)
                return end.ToFailure<wetxn>();

            int from = start.GetValue();
            int to = end.GetValue();
            // For "7-3", from is 7 and to is 3, so this fails; equal ends such as "4-4" are
            // accepted.
            if (from > to)
                return Result<wetxn>.Failure($"{af.av(10339)}{from}{af.av(10347)}{to}{af.av(14264)}");

            return Result<wetxn>.Success(wetxn.dkkqy(from, to));
        }

        /// <summary>
        /// Splits on commas and stops at the first bad part, so a partial array is never returned.
        /// For "1-3, 5,,7" the split options drop the empty entry and trim the rest, giving three
        /// ranges. Text with no non-empty entries succeeds with an empty array.
        /// </summary>
        public static Result<wetxn[]> ParseRanges(string text)
        {
            ArgumentNullException.ThrowIfNull(text, af.av(14733));

            string[] parts = text.Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            wetxn[] ranges = new wetxn[parts.Length];
            for (int i = 0; i < parts.Length; i++)
            {
                Result<wetxn> range = ParseRange(parts[i]);
                if (range.IsFailure)
                    return range.ToFailure<wetxn[]>();
                ranges[i] = range.GetValue();
            }

            return Result<wetxn[]>.Success(ranges);
        }
    }

    /// <summary>
    /// Runs a delegate inside a ReaderWriterLockSlim write or read lock and releases it in finally,
    /// even when the delegate throws.
    /// </summary>
    public static class ReaderWriterLockExtensions
    {
        public static void WithWriteLock(this ReaderWriterLockSlim rwLock, Action action)
        {
            rwLock.EnterWriteLock();
            try
            {
                action();
            }
            finally
            {
                rwLock.ExitWriteLock();
            }
        }

        public static T WithReadLock<T>(this ReaderWriterLockSlim rwLock, Func<T> func)
        {
            rwLock.EnterReadLock();
            try
            {
                return func();
            }
            finally
            {
                rwLock.ExitReadLock();
            }
        }
    }

    /// <summary>
    /// Looks up manifest resources by a name built from the assembly name or a type's namespace,
    /// followed by a separator and the given name.
    /// </summary>
    public static class EmbeddedResources
    {
        public static byte[] ReadBytes(Type type, string name)
        {
            using (Stream stream = Open(type, name))
            {
                // Blocks on the asynchronous read so callers get the bytes synchronously; the
                // using block disposes the stream after the read completes.
                return qcwqn.uvmvv(stream, default(CancellationToken)).GetAwaiter().GetResult();
            }
        }

        public static Stream Open(Assembly assembly, string name)
        {
            string fullName = assembly.GetName().Name + af.av(14120) + name;
            return GetStream(assembly, fullName);
        }

        public static Stream Open(Type type, string name)
        {
            string fullName = type.Namespace + af.av(14120) + name;
            return GetStream(type.Assembly, fullName);
        }

        public static string ReadText(Assembly assembly, string fullName)
        {
            using (Stream stream = GetStream(assembly, fullName))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public static string ReadText(Type type, string name)
        {
            using (Stream stream = Open(type, name))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// GetManifestResourceStream returns null for an unknown name, so this turns that into an
        /// ArgumentException naming the full name searched for.
        /// </summary>
        private static Stream GetStream(Assembly assembly, string fullName)
        {
            Stream stream = assembly.GetManifestResourceStream(fullName);
            if (stream == null)
                throw new ArgumentException(af.av(10314) + fullName);
            return stream;
        }

        /// <summary>
        /// Copies a resource to disk; the file name defaults to the resource name.
        /// </summary>
        public static void SaveToFile(Type type, string resourceName, string fileName = null, string directory = null)
        {
            if (fileName == null)
                fileName = resourceName;

            // Without a directory, the path comes from bbxgh.ztuoq applied to the file name;
            // otherwise it is joined to the given directory.
            string path = directory == null ? bbxgh.ztuoq(fileName) : Path.Combine(directory, fileName);

            using (Stream source = Open(type, resourceName))
            {
                // Create truncates an existing file, so no trailing bytes from a longer file
                // remain.
                using (FileStream target = File.Create(path))
                {
                    source.CopyTo(target);
                }
            }
        }
    }

    /// <summary>
    /// Holds either a value or an error message. A default(Result&lt;TValue&gt;) counts as a
    /// failure whose error is null, because _isSuccess starts false.
    /// </summary>
    public readonly struct Result<TValue>
    {
        private readonly string _error;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool _isSuccess;

        private readonly TValue _value;

        /// <summary>
        /// Kept private so that instances come from Success, Failure or Map, where a success has a
        /// null error and a failure has a default value.
        /// </summary>
        private Result(bool isSuccess, TValue value, string error)
        {
            _isSuccess = isSuccess;
            _value = value;
            _error = error;
        }

        public static Result<TValue> Success(TValue value)
        {
            return new Result<TValue>(true, value, null);
        }

        public static Result<TValue> Failure(string error)
        {
            return new Result<TValue>(false, default(TValue), error);
        }

        public bool IsFailure
        {
            get
            {
                return !IsSuccess;
            }
        }

        public bool IsSuccess
        {
            get
            {
                return _isSuccess;
            }
        }

        /// <summary>
        /// Chains a step that can itself fail; on failure the step is not run and the error passes
        /// on unchanged.
        /// </summary>
        public Result<TNewValue> Bind<TNewValue>(Func<TValue, Result<TNewValue>> bind)
        {
            return IsSuccess ? bind(_value) : Result<TNewValue>.Failure(_error);
        }

        public void ThrowIfFailure(Func<string, Exception> createException)
        {
            if (IsFailure)
                throw createException(_error);
        }

        /// <summary>
        /// Asking for the error of a success, or for the value of a failure, throws
        /// InvalidOperationException instead of returning a placeholder.
        /// </summary>
        public string GetError()
        {
            if (IsSuccess)
                throw new InvalidOperationException(af.av(10277));
            return _error;
        }

        public TValue GetValue()
        {
            if (!IsSuccess)
                throw new InvalidOperationException(af.av(10242));
            return _value;
        }

        public TValue GetValueOrDefault(TValue defaultValue)
        {
            return IsSuccess ? _value : defaultValue;
        }

        public TValue GetValueOrThrow(Func<string, Exception> createException)
        {
            ThrowIfFailure(createException);
            return _value;
        }

        public void OnFailure(Action<string> action)
        {
            if (IsFailure)
                action(_error);
        }

        /// <summary>
        /// Re-types an error so it can be returned from a method whose result type differs, as
        /// ParseRange does with Result&lt;int&gt;; calling it on a success throws.
        /// </summary>
        public Result<TOther> ToFailure<TOther>()
        {
            if (!IsFailure)
                throw new InvalidOperationException(af.av(10277));
            return Result<TOther>.Failure(_error);
        }

        /// <summary>
        /// Runs map only on success. On failure the new result keeps the error and holds
        /// default(TNewValue); on success _error is null, so the copied error stays null.
        /// </summary>
        public Result<TNewValue> Map<TNewValue>(Func<TValue, TNewValue> map)
        {
            bool isSuccess = IsSuccess;
            TNewValue value = isSuccess ? map(GetValue()) : default(TNewValue);
            return new Result<TNewValue>(isSuccess, value, _error);
        }
    }

    public static class ResultExtensions
    {
        /// <summary>
        /// Turns a failure into an ArgumentException carrying its error message, and otherwise
        /// returns the value.
        /// </summary>
        public static TValue Unwrap<TValue>(this Result<TValue> result)
        {
            result.ThrowIfFailure(message => new ArgumentException(message));
            return result.GetValue();
        }
    }

    public static class RingBufferExtensions
    {
        /// <summary>
        /// Copies as much of data as fits in one contiguous span and returns the count. Near the
        /// end of the array that can be fewer bytes than asked, so callers must check the return
        /// value.
        /// </summary>
        public static int Write(this RingBuffer buffer, Span<byte> data)
        {
            Span<byte> target = buffer.BeginWrite(data.Length);
            try
            {
                // BeginWrite set the write flag, so even an empty span still goes through EndWrite
                // in finally to clear it.
                if (target.Length == 0)
                    return 0;
                if (target.Length < data.Length)
                    data = data.Slice(0, target.Length);
                data.CopyTo(target);
                return target.Length;
            }
            finally
            {
                // Commits target.Length bytes, which is exactly the number copied, because data
                // was cut to that length.
                buffer.EndWrite(target);
            }
        }

        /// <summary>
        /// Writes every byte or throws ArgumentOutOfRangeException before touching the buffer if
        /// there is not room for all of it.
        /// </summary>
        public static void WriteAll(this RingBuffer buffer, Span<byte> data)
        {
            if (buffer.FreeSpace < data.Length)
                throw new ArgumentOutOfRangeException();

            // Free space can wrap past the array end. For example, with capacity 8, write position
            // 6 and 5 bytes free, writing 4 bytes puts 2 at the end and the other 2 at the start.
            int written = buffer.Write(data);
            if (written < data.Length)
            {
                Span<byte> rest = data.Slice(written);
                written = buffer.Write(rest);
                if (written != rest.Length)
                    throw new InvalidOperationException();
            }
        }
    }

    /// <summary>
    /// Each Write must fit in the buffer's free space, or it throws and nothing is written.
    /// </summary>
    public class BufferedWriter
    {
        private readonly RingBuffer _buffer;

        public BufferedWriter(int capacity) => this._buffer = new RingBuffer(capacity);

        public void Write(Span<byte> data) { RingBufferExtensions.WriteAll(_buffer, data); }
    }

    /// <summary>
    /// Stores bytes in a fixed array; the write position is derived from the read position and the
    /// count. Only one read and one write may be open at a time; they are tracked by the two flags.
    /// The lock guards _readPosition and _count.
    /// </summary>
    public class RingBuffer
    {
        private readonly byte[] _buffer;

        private const int ReadAcquired = 1;

        private const int WriteAcquired = 1;

        private const int Released = 0;

        /// <summary>
        /// Set to 1 by Interlocked.Exchange in BeginWrite or BeginRead and cleared in the matching
        /// End call, so a second Begin before the End throws.
        /// </summary>
        private int _writeInProgress;

        private int _readInProgress;

        /// <summary>
        /// _count is the number of unread bytes, from 0 to Capacity, starting at _readPosition and
        /// possibly wrapping to the array start.
        /// </summary>
        private int _readPosition;

        private int _count;

        private readonly ReaderWriterLockSlim _lock = new ReaderWriterLockSlim(LockRecursionPolicy.NoRecursion);

        public RingBuffer(int capacity) => this._buffer = new byte[capacity];

        public event EventHandler<int> DataWritten;

        public int Capacity
        {
            get
            {
                return _buffer.Length;
            }
        }

        public int Count
        {
            get
            {
                return ReadLocked(GetCount);
            }
        }

        public int FreeSpace
        {
            get
            {
                return Capacity - Count;
            }
        }

        public int ReadableLength
        {
            get
            {
                return ReadLocked(ContiguousReadLength);
            }
        }

        public int WritableLength
        {
            get
            {
                return ReadLocked(ContiguousWriteLength);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private T ReadLocked<T>(Func<T> getter)
        {
            _lock.EnterReadLock();
            T result = getter();
            _lock.ExitReadLock();
            return result;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private int ContiguousReadLength()
        {
            int untilEnd = _buffer.Length - _readPosition;
            return Math.Min(untilEnd, _count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private int WritePosition()
        {
            // With capacity 8, read position 6 and count 4, the next write goes at (6 + 4) % 8 =
            // 2.
            return (_readPosition + _count) % _buffer.Length;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private int ContiguousWriteLength(int writePosition)
        {
            int untilEnd = _buffer.Length - writePosition;
            // The span is limited both by the array end and by free space. With write position 2
            // and count 4 in a buffer of 8, it is min(6, 4) = 4.
            return Math.Min(untilEnd, _buffer.Length - _count);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)]
        private int ContiguousWriteLength()
        {
            int writePosition = WritePosition();
            return ContiguousWriteLength(writePosition);
        }

        /// <summary>
        /// Returns a span over the buffer's own array from the read position, at most up to the
        /// array end. Data that wraps needs a second BeginRead after EndRead.
        /// </summary>
        public Span<byte> BeginRead(int maxLength)
        {
            if (Interlocked.Exchange(ref _readInProgress, 1) != 0)
                throw new InvalidOperationException(af.av(10748));

            _lock.EnterReadLock();
            int available = ContiguousReadLength();
            int length = Math.Min(available, maxLength);
            // The span points straight into _buffer, so the caller must consume it before EndRead
            // lets a writer reuse those bytes.
            Span<byte> span = new Span<byte>(_buffer, _readPosition, length);
            _lock.ExitReadLock();
            return span;
        }

        /// <summary>
        /// Consumes data.Length bytes, so the caller passes the span, or a slice of it, covering
        /// only what it actually read.
        /// </summary>
        public void EndRead(Span<byte> data)
        {
            _lock.EnterWriteLock();
            if (_readInProgress != 1)
            {
                _lock.ExitWriteLock();
                throw new InvalidOperationException(af.av(10715));
            }

            // Advancing modulo the capacity moves the read position back to 0 after the array end.
            _readPosition = (_readPosition + data.Length) % _buffer.Length;
            _count -= data.Length;
            _readInProgress = 0;
            _lock.ExitWriteLock();
        }

        /// <summary>
        /// Returns a writable span at the derived write position, limited to the contiguous free
        /// room, which can be shorter than maxLength or empty.
        /// </summary>
        public Span<byte> BeginWrite(int maxLength)
        {
            if (Interlocked.Exchange(ref _writeInProgress, 1) != 0)
                throw new InvalidOperationException(af.av(10678));

            _lock.EnterReadLock();
            int writePosition = WritePosition();
            int available = ContiguousWriteLength(writePosition);
            int length = Math.Min(maxLength, available);
            Span<byte> span = new Span<byte>(_buffer, writePosition, length);
            _lock.ExitReadLock();
            return span;
        }

        /// <summary>
        /// Commits data.Length bytes. The write position is not stored, so raising _count alone
        /// moves it forward.
        /// </summary>
        public void EndWrite(Span<byte> data)
        {
            _lock.EnterWriteLock();
            if (_writeInProgress != 1)
            {
                _lock.ExitWriteLock();
                throw new InvalidOperationException(af.av(10645));
            }

            _count += data.Length;
            _writeInProgress = 0;
            _lock.ExitWriteLock();

            // Raised after the lock is released, with the byte count as the event argument.
            DataWritten?.Invoke(this, _count);
        }

        private int GetCount() { return _count; }
    }

    /// <summary>
    /// Formats an xgavb host key as text.
    /// </summary>
    public static class HostKeyExtensions
    {
        /// <summary>
        /// Joins key.ikrgo, a separator and the Base64 form of key.ejesy().
        /// </summary>
        public static string ToPublicKeyString(this xgavb key) { return key.ikrgo + af.av(15644) + Convert.ToBase64String(key.ejesy()); }

        public static string Describe(this xgavb key, bool includeFingerprint = false)
        {
            string description;
            // Algorithm values 1 and 2 share one text and 8 has its own, each after key.cjpcc.
            // Values 16, 32 and 64 use fixed text, and any other value is described with cjpcc and
            // ikrgo.
            switch (key.pdegy)
            {
                case (SshHostKeyAlgorithm)1:
                case (SshHostKeyAlgorithm)2:
                    description = $"{key.cjpcc}{af.av(10564)}";
                    break;
                case (SshHostKeyAlgorithm)8:
                    description = $"{key.cjpcc}{af.av(10573)}";
                    break;
                case (SshHostKeyAlgorithm)16:
                    description = af.av(10609);
                    break;
                case (SshHostKeyAlgorithm)32:
                    description = af.av(10594);
                    break;
                case (SshHostKeyAlgorithm)64:
                    description = af.av(10579);
                    break;
                default:
                    description = $"{key.cjpcc}{af.av(10554)}{key.ikrgo}";
                    break;
            }

            if (!includeFingerprint)
                return description;

            // The fingerprint comes from fcpko.jddpm(key, true) and is placed between two fixed
            // strings.
            return description + af.av(15166) + fcpko.jddpm(key, true) + af.av(14264);
        }
    }
}
