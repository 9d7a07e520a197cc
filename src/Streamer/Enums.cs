namespace Streamer
{
    public enum Message : uint
    {
        /// <summary>
        /// Windows vertical scroll message code used for grid scrolling.
        /// </summary>
        WM_VSCROLL = 0x115
    }

    public enum ScrollBarCommands : uint
    {
        SB_THUMBPOSITION = 4
    }

    /// <summary>
    /// Order matters because members take implicit values from 0 upward.
    /// </summary>
    public enum TCTYPE           // Timecode type
    {
         TC24 = 0,              // no drop frame, default
         TC25,                  // 25/SEC
         TCDF,                  // 30/SEC drop frame
         TC30,                  // 30/SEC
         TC24DF,                // 24/SEC drop frame used in USA
         TC_UNKNOWN
    }
}
