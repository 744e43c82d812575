/*
 * Immutable description of data queued for sending: the raw bytes, their record content type, an
 * optional object form of the content, and whether they belong to the first flight.
 */
using Rebex.Net.Tls13.RecordProtocol;
using Rebex.Utils;
using Rebex.Utils.Functional;
using System;

namespace Rebex.Net.Tls13.DataFlow
{
    internal class SendDataInfo
    {
        /// <summary>
        /// Builds an entry with no optional content that is never marked as first flight.
        /// </summary>
        public SendDataInfo(ArraySegment<byte> data, ContentType applicationData)
            : this(data, applicationData, Optional<object>.None, isFirstFlight: false)
        {
        }

        /// <summary>
        /// Same as the full constructor with isFirstFlight set to false.
        /// </summary>
        public SendDataInfo(ArrayView<byte> rawData, ContentType contentType, Optional<object> content)
            : this(rawData, contentType, content, isFirstFlight: false)
        {
        }

        public SendDataInfo(ArrayView<byte> rawData, ContentType contentType, Optional<object> content, bool isFirstFlight)
        {
            RawData = rawData;
            ContentType = contentType;
            Content = content;

            IsFirstFlight = isFirstFlight;
        }

        public bool IsFirstFlight { get; private set; }

        public ArrayView<byte> RawData { get; private set; }

        public ContentType ContentType { get; private set; }

        public Optional<object> Content { get; private set; }
    }
}
