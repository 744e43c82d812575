/*
 * Base class for text log writers. Write filters by the writer's Level and turns each message into
 * one line with timestamp, level label, source type name, id, managed thread id, area and message.
 * It hands that line to rjafl, which subclasses must override. The data overload turns a byte
 * range into a hex and character dump and sends it through the same message path. Each instance
 * takes a distinct id from a shared counter; hvdyn and ohjre use it when writing the product
 * banner lines.
 */
using System;
using System.Text;
using System.Threading;
using przdo;
using jvmqm = Rebex.LogLevel;
using lppqo = Rebex.ILogWriter;
using tvybg = Rebex.LicenseType;

namespace przdo
{
    public abstract class wxuft : lppqo, IDisposable
    {
        protected wxuft()
        {
            this.level = jvmqm.Info;
            // Interlocked keeps ids distinct when writers are created on several threads; the
            // first instance gets 1.
            this.instanceId = Interlocked.Increment(ref wxuft.instanceCounter);
        }

        public jvmqm Level
        {
            get
            {
                return this.level;
            }
            set
            {
                this.level = value;
            }
        }

        /// <summary>
        /// Disposed check used by Write; the base always reports false, so only subclasses that
        /// override it make Write throw ObjectDisposedException.
        /// </summary>
        protected virtual bool tdsob
        {
            get
            {
                return false;
            }
        }

        public virtual void ybbdx()
        {
            this.Dispose();
        }

        protected virtual void sarpk(bool disposing)
        {
        }

        public virtual void Write(jvmqm messageLevel, Type source, int id, string area, string message)
        {
            if (this.tdsob)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            // Off is never written even if Level is Off or lower; any level below the writer's
            // Level is dropped.
            if (messageLevel < this.level || messageLevel == jvmqm.Off)
            {
                return;
            }
            string value;
            switch (messageLevel)
            {
                case jvmqm.Info:
                    value = bg.ck(20629);
                    break;
                case jvmqm.Error:
                    value = bg.ck(20638);
                    break;
                case jvmqm.Verbose:
                    value = bg.ck(20715);
                    break;
                case jvmqm.Debug:
                    value = bg.ck(20627);
                    break;
                default:
                    value = bg.ck(20608) + ((int)messageLevel).ToString();
                    break;
            }

            string value2 = (source != null) ? source.Name : string.Empty;
            int managedThreadId = xrpcj.mhqku;
            this.rjafl(roihn.vqpak(bg.ck(20618), new object[]
            {
                DateTime.Now,
                value,
                value2,
                id,
                managedThreadId,
                area,
                message,
                Environment.NewLine
            }));
        }

        public virtual void Write(jvmqm messageLevel, Type source, int id, string area, string message, byte[] buffer, int offset, int count)
        {
            if (this.tdsob)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
            // Arguments are validated before the level check, so bad input throws even when the
            // message would have been filtered out.
            if (buffer == null)
            {
                throw new ArgumentNullException(bg.ck(22345), bg.ck(20800));
            }
            if (offset < 0)
            {
                throw khwxb.sirmd(bg.ck(22307), (object)offset, bg.ck(20859));
            }
            if (count < 0)
            {
                throw khwxb.sirmd(bg.ck(20737), (object)count, bg.ck(20859));
            }
            // Written as a subtraction so offset + count cannot overflow; e.g. Length 10 and
            // offset 4 allow count up to 6.
            if (buffer.Length - offset < count)
            {
                throw new ArgumentException(bg.ck(20744), bg.ck(22307));
            }
            if (messageLevel < this.level || messageLevel == jvmqm.Off)
            {
                return;
            }
            string newLine = Environment.NewLine;
            StringBuilder stringBuilder = new StringBuilder(message);
            // Each row covers up to 16 bytes. Example: count 20 gives a row at i = 0 whose hex is
            // split into two groups of 8, then a row at i = 16 with 4 bytes in one group. The row
            // value passed to the format is i, relative to offset.
            for (int i = 0; i < count; i += 16)
            {
                int rowLength = Math.Min(16, count - i);
                string text;
                if (rowLength <= 8)
                {
                    text = BitConverter.ToString(buffer, offset + i, rowLength);
                }
                else
                {
                    text = BitConverter.ToString(buffer, offset + i, 8) + bg.ck(20709) + BitConverter.ToString(buffer, offset + i + 8, rowLength - 8);
                }
                // The hex text is padded to 47 characters so rows of different lengths take a
                // fixed width.
                xfhbf.knoic(stringBuilder, bg.ck(20792), new object[]
                {
                    (i <= 65535) ? bg.ck(20709) : "",
                    i,
                    text.PadRight(47),
                    newLine
                });
                for (int j = 0; j < rowLength; j++)
                {
                    byte b = buffer[offset + i + j];
                    // Only printable ASCII 32–126 is shown as itself; control and high bytes
                    // appear as '.'.
                    if (b < 32 || b >= 127)
                    {
                        stringBuilder.Append('.');
                    }
                    else
                    {
                        stringBuilder.Append((char)b);
                    }
                }
            }
            // The finished dump goes through the message overload, so it gets the same level
            // filter and line format.
            this.Write(messageLevel, source, id, area, stringBuilder.ToString());
        }

        protected virtual void rjafl(string line)
        {
            // The base has no output, so a writer that does not override rjafl throws on the first
            // message that passes the filter.
            throw new NotSupportedException(bg.ck(20780));
        }

        internal void hvdyn()
        {
            wxuft.ohjre(this, ProductInfo.GetProduct(), new tvybg?(tvybg.Full), this.GetType(), this.instanceId, false);
        }

        internal static void jzbsq(lppqo logger, yanmq assemblyInfo, tvybg? kind, Type source, int id)
        {
            wxuft.ohjre(logger, assemblyInfo, kind, source, id, false);
        }

        internal static void ohjre(lppqo logger, yanmq assemblyInfo, tvybg? kind, Type source, int id, bool lowerLevel)
        {
            if (logger == null)
            {
                return;
            }
            string product = roihn.jyxcu(new string[]
            {
                assemblyInfo.zrssw,
                bg.ck(20709),
                assemblyInfo.bkedu,
                bg.ck(20974),
                assemblyInfo.gkupy
            });
            // A null kind counts as 0; the suffix is added only when the kind's numeric value is
            // 1.
            int kindValue = (int)kind.GetValueOrDefault();
            string suffix;
            if (kindValue != 1)
            {
                suffix = "";
            }
            else
            {
                suffix = bg.ck(20880);
            }
            // lowerLevel moves the first two banner lines from Info to Debug; the third line is
            // always Debug.
            jvmqm messageLevel = lowerLevel ? jvmqm.Debug : jvmqm.Info;
            logger.Write(messageLevel, source, id, bg.ck(20889), roihn.ozcij(bg.ck(20866), product, suffix));
            logger.Write(messageLevel, source, id, bg.ck(20889), xrpcj.ymwxu());
            logger.Write(jvmqm.Debug, source, id, bg.ck(20889), roihn.ihwnc(bg.ck(20915), xrpcj.aeyzs()));
        }

        public void Dispose()
        {
            this.sarpk(true);
            GC.SuppressFinalize(this);
        }

        private jvmqm level;

        private readonly int instanceId;

        private static int instanceCounter;
    }
}
