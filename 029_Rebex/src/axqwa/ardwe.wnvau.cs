/*
 * Holds one agent extension request as a non-empty type name plus a content segment, which
 * dtazn.rigpf writes after the name; lkbvd is the shared "query" request with empty content that
 * dtazn.vefeg sends.
 */
using System;

namespace axqwa
{
    internal class brtcg
    {
        /// <summary>
        /// 27 is the same message number that rigpf writes as the request type (blhdh.liyxq).
        /// </summary>
        public const byte bmiud = 27;

        public string tzfhe
        {
            get
            {
                return this.extensionType;
            }
            private set
            {
                this.extensionType = value;
            }
        }
        public cvgth<byte> neuks
        {
            get
            {
                return this.content;
            }
            private set
            {
                this.content = value;
            }
        }

        /// <summary>
        /// Throws for a null or empty type; data is stored as given.
        /// </summary>
        public brtcg(string type, cvgth<byte> data)
        {
            if (string.IsNullOrEmpty(type))
            {
                throw new System.ArgumentException("extensionType");
            }

            this.tzfhe = type;
            this.neuks = data;
        }

        public static readonly brtcg lkbvd = new brtcg("query", cvgth<byte>.ikpqp);
        private string extensionType;
        private cvgth<byte> content;
    }

}
