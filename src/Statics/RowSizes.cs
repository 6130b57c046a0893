namespace RangeFinder.Statics
{
    /// <summary>
    /// Row heights shared by the list views.
    /// </summary>
    public static class RowSizes
    {
        public const int LargeRowHeightInt = 60;
    }
}
