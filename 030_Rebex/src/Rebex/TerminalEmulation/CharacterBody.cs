namespace Rebex.TerminalEmulation
{
    /// <summary>
    /// Codes of the character body.
    /// </summary>
    internal enum CharacterBody : int
    {
        /// <summary>
        /// Blank.
        /// </summary>
        Blank = 1,
        /// <summary>
        /// Cent sign
        /// </summary>
        CentSign = 2,
        /// <summary>
        /// Pound sign
        /// </summary>
        PoundSign = 3,
        /// <summary>
        /// [degree] (high-half, up)
        /// </summary>
        Degree = 4,
        /// <summary>
        /// small diamond
        /// </summary>
        SmallDiamond = 5,
        /// <summary>
        /// arrow right
        /// </summary>
        ArrowRight = 6,
        /// <summary>
        /// plus/minus sign
        /// </summary>
        PlusMinus = 7,
        /// <summary>
        /// longer hyphen
        /// </summary>
        LongerHyphen = 8,
        /// <summary>
        /// central line
        /// </summary>
        CentralLine = 9,
        /// <summary>
        /// lower right corner
        /// </summary>
        LowerRightCorner = 10,
        /// <summary>
        /// left part
        /// </summary>
        LeftPart = 11,
        /// <summary>
        /// upper right corner
        /// </summary>
        UpperRightCorner = 12,
        /// <summary>
        /// low middle line
        /// </summary>
        LowMiddleLine = 13,
        /// <summary>
        /// up middle line
        /// </summary>
        UpMiddleLine = 14,
        /// <summary>
        /// upper right part
        /// </summary>
        UpperRightPart = 15,
        /// <summary>
        /// upper left corner
        /// </summary>
        UpperLeftCorner = 16,
        /// <summary>
        /// arrow left
        /// </summary>
        ArrowLeft = 17,
        /// <summary>
        /// arrow down
        /// </summary>
        ArrowDown = 18,
        /// <summary>
        /// arrow up
        /// </summary>
        ArrowUp = 19
    }
}
