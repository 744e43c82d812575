/*
 * Holds a client hello buffer and a replay records buffer, refusing construction when the client
 * hello reports juzcv; both are settable only inside the class.
 */
using System;
            namespace mqnbr
            {
                class mauyd
                {
                    kbsow<byte> clientHelloData;
                    kbsow<byte> replayRecordsData;

                    public mauyd(kbsow<byte> clientHelloRawData, kbsow<byte> replayRecordsData)
                    {

                        // Only the client hello is checked, so a replay records buffer with juzcv
                        // set is stored as given.
                        if (clientHelloRawData.juzcv)
                        {
                            throw new ArgumentNullException(fb.fq(60758));
                        }
                        pnopq = clientHelloRawData;
                        wtohj = replayRecordsData;
                    }
                    
                    public kbsow<byte> pnopq { get => clientHelloData; private set => clientHelloData = value; }
                    public kbsow<byte> wtohj { get => replayRecordsData; private set => replayRecordsData = value; }

                    /// <summary>
                    /// Static values read from ugnyg, independent of any instance.
                    /// </summary>
                    public static kbsow<byte> iaswv => ugnyg.fyoko;
                    public static kbsow<byte> ybxkx => ugnyg.xfgup;
                }
            }
