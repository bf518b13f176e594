namespace VBusinessGraphics
{
    /// <summary>
    /// How the bars of a series stand: side by side per category.
    /// </summary>
    public enum TVBarChartStyle
    {
        VCLUSTERED
    }
}
