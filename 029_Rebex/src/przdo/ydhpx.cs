/*
 * Reads and writes three SSH transport messages. Type 1 carries a reason code, a description and a
 * language. Type 2 carries an opaque payload. Type 4 carries a display flag, a message and a
 * language. Each parsing constructor reads the type byte first and throws mijkt with xhmuy.ggaog
 * for any other type. The first two classes also serialize with rpalm, which writes the fields in
 * the order they are parsed.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace przdo
{
    internal class etjdj : zpwfj
    {
        private uint reasonCode;

        private string description;

        private string language;

        /// <summary>
        /// Codes 1 through 15 are cast straight to xhmuy; any other value, such as 0 or 16, maps to
        /// xhmuy.frppw.
        /// </summary>
        public xhmuy fwetc
        {
            get
            {
                if (reasonCode >= 1U && reasonCode <= 15U)
                {
                    return (xhmuy)reasonCode;
                }

                return xhmuy.frppw;
            }
        }

        public string lotgt
        {
            get
            {
                return description;
            }
        }

        public override void rpalm(unumi writer)
        {
            zpwfj.wzvas(writer, 1);
            zpwfj.phokr(writer, reasonCode);
            zpwfj.ctveo(writer, description);
            zpwfj.ctveo(writer, language);
        }

        /// <summary>
        /// Builds an outgoing message. A trailing run of periods is removed, so "Timed out."
        /// becomes "Timed out", and the language is left empty. text must be non-null because
        /// TrimEnd is called on it.
        /// </summary>
        public etjdj(uint code, string text)
        {
            reasonCode = code;
            description = text.TrimEnd('.');
            language = "";
        }

        public etjdj(byte[] buffer, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(buffer, offset, count, encoding);
            byte b = reader.vlfkt();
            if (b != 1)
            {
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc("The message type (1) was expected, but the message is of type {0}.", b));
            }

            reasonCode = reader.ezdzj();
            description = reader.xpkfb();
            language = reader.xpkfb();
        }
    }
    
    internal class nafhw : zpwfj
    {
        /// <summary>
        /// Shared instance with an empty, non-null payload.
        /// </summary>
        public static readonly nafhw gvkwk = new nafhw(new byte[0]);

        private byte[] data;

        public override void rpalm(unumi writer)
        {
            wzvas(writer, 2);
            // A null payload, which the public constructor allows, is written as a single zero
            // uint in place of the data.
            if (data != null)
            {
                uyhqa(writer, data, false);
            }
            else
            {
                phokr(writer, 0u);
            }
        }

        public nafhw(byte[] payload)
        {
            data = payload;
        }

        public nafhw(byte[] buffer, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(buffer, offset, count, encoding);
            byte b = reader.vlfkt();
            if (b == 2)
            {
                data = reader.fxezb();
                return;
            }

            throw new mijkt(xhmuy.ggaog, roihn.ihwnc("The message type (1) was expected, but the message is of type {0}.", b));
        }
    }
    
    internal class osygw : zpwfj
    {
        private bool alwaysDisplay;

        private string message;

        private string language;

        public string etmma
        {
            get
            {
                return message;
            }
        }

        public osygw(byte[] buffer, int offset, int count, Encoding encoding)
        {
            qfqhy reader = new qfqhy(buffer, offset, count, encoding);
            byte b = reader.vlfkt();
            if (b != 4)
            {
                throw new mijkt(xhmuy.ggaog, roihn.ihwnc("The message type (4) was expected, but the message is of type {0}.", b));
            }

            // Fields are read in wire order: flag, message, language. Only the message is exposed.
            alwaysDisplay = reader.odroq();
            message = reader.xpkfb();
            language = reader.xpkfb();
        }
    }
}
