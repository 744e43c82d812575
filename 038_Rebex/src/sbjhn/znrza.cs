namespace sbjhn {
    /// <summary>
    /// Three methods share name, iiiap and eegdq parameters but return hcbwg, hpczv or iiiap.
    /// </summary>
    internal interface znrza {
        
        hcbwg vhunx(string name, sbjhn.iiiap info, sbjhn.eegdq context);

        hpczv tzyik(string name, sbjhn.iiiap info, sbjhn.eegdq context);

        sbjhn.iiiap rarwp(string name, sbjhn.iiiap info, sbjhn.eegdq context);
    }
}
