/*
 * Holds a TLS message as its raw form plus an optional parsed form. Equality and hash code depend
 * only on the raw form, so two messages with equal raw values compare equal whether or not either
 * was parsed.
 */
using System;
using System.Collections.Generic;

namespace wyysf
{
    internal struct TlsMessage : IEquatable<TlsMessage>
    {
        [oehfl]
        private zsxki<gspyn> parsed;

        [oehfl]
        private sazbi raw;

        public TlsMessage(gspyn parsedMessage)
        {
            // Raw is taken from the parsed message's qcymr.dmvzy, so Raw is set whichever
            // constructor is used.
            raw = parsedMessage.qcymr.dmvzy;
            parsed = (zsxki<gspyn>)parsedMessage;
        }

        public TlsMessage(sazbi rawMessage)
        {
            raw = rawMessage;
            // No parsed form is available here, so Parsed holds the ggycz value of zsxki<gspyn>.
            parsed = zsxki<gspyn>.ggycz;
        }

        public sazbi Raw
        {
            get { return raw; }
        }

        public zsxki<gspyn> Parsed
        {
            get { return parsed; }
        }

        public bool Equals(TlsMessage other)
        {
            // Parsed is ignored so that Equals stays consistent with GetHashCode, which also uses
            // only Raw.
            return EqualityComparer<sazbi>.Default.Equals(raw, other.raw);
        }

        public override bool Equals(object obj)
        {
            return obj is TlsMessage && Equals((TlsMessage)obj);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<sazbi>.Default.GetHashCode(raw);
        }
    }
}
