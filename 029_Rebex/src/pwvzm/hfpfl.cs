/*
 * Base class that gives each instance a process-wide unique number and its own logger, and routes
 * the logging helpers through that logger. The number comes from an atomically incremented static
 * counter and also serves as the hash code. The tosya property reads and writes the logger's
 * writer, while the static default writer is handed to the logger only at construction. State
 * captured by tpenc is later passed on by inlni together with the writer, type and number; until
 * tpenc runs, inlni passes null.
 */
using System.Threading;

namespace pwvzm
{
    public abstract class hfpfl : ollfn, yyeoq
    {
        private string doawbValue;

        public virtual string doawb
        {
            get
            {
                return doawbValue; 
            }
            protected set
            {
                doawbValue = value; 
            }
        }

        private string byukdValue;

        public virtual string byukd
        {
            get
            {
                return byukdValue; 
            }
            protected set
            {
                byukdValue = value; 
            }
        }

        private int qwwpwValue;

        public virtual int qwwpw
        {
            get
            {
                return qwwpwValue; 
            }
            protected set
            {
                qwwpwValue = value; 
            }
        }

        private ztups savedState;

        internal void tpenc(cmwyg source)
        {
            savedState = cxuuw.bbcad(source);
        }

        internal void inlni(cmwyg source)
        {
            rqurz.exjok(tosya, source, savedState, GetType(), wfsmi);
        }

        private static int instanceCounter;
        private readonly int instanceId;
        private readonly mykwj logger;

        public abstract bool whvot {
            get;
        }

        public abstract bool fsxnx {
            get;        
        }

        public virtual nqbmz tosya
        {
            get
            {
                return logger.xvael; 
            }
            set
            {
                logger.xvael = value; 
            }
        }

        protected internal int wfsmi
        {
            get
            {
                return instanceId; 
            }
        }

        internal mykwj cczae
        {
            get
            {
                return logger; 
            }
        }

        public override int GetHashCode()
        {
            return instanceId;
        }

        protected hfpfl()
        {
            // Interlocked.Increment keeps numbers distinct when instances are built on several
            // threads at once; the first instance gets 1.
            instanceId = Interlocked.Increment(ref instanceCounter);
            // The default writer is read at this moment, so assigning wmucd later does not change
            // the writer passed to loggers already created.
            logger = new mykwj(GetType(), instanceId, wmucd);
        }

        internal void qrijv(jmdfc level, string area, string message)
        {
            cczae.sgzyk(level, area, message);
        }

        internal void vrqms(jmdfc level, string area, string format, 
            params object[] args)
        {
            leozr.qngrb(cczae, level, area, format, args);
        }

        internal void llnxv(jmdfc level, string area, string message, 
            byte[] buffer, int offset, int count)
        {
            cczae.fckkp(level, area, message, buffer, offset, count);
        }

        object yyeoq.birkf(string name)
        {
            // Only one option name is recognized for reading and writing; any other name throws
            // InvalidOperationException.
            if (name == global::ex.fm(59)) return cczae.sghcv;
            throw new System.InvalidOperationException(global::ex.fm(84));
        }

        void yyeoq.ovtbh(string name, object value)
        {
            // The value is unboxed to bool, so a non-bool value throws InvalidCastException.
            if (name == global::ex.fm(59)) cczae.sghcv = (bool) value;
            else throw new System.InvalidOperationException(global::ex.fm(84));
        }

        private static nqbmz defaultLogWriter;

        public static nqbmz wmucd
        {
            get
            {
                return defaultLogWriter; 
            }
            set
            {
                defaultLogWriter = value; 
            }
        }

        private const string LogSensitiveDataKey = "LogSensitiveData";
    }
}
