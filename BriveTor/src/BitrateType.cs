namespace BriveTor
{
    /// <summary>
    /// The three rates follow the zero value in this order; EMSAdapter.AutoBaudConnect maps the
    /// count left in its queue to them. The zero value asks the adapter to find the bitrate, under
    /// the name each adapter uses for it.
    /// </summary>
    public enum BitrateType
    {
        none = 0,
        br125,
        br250,
        br500,
        brAutomatic = none,
        brAuto = none
    }
}
