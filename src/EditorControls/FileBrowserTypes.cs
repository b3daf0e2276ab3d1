namespace Telerik.WebControls.EditorControls
{
    #region Enums
    /// <summary>
    /// Sort direction used when sorting
    /// </summary>
    public enum FileBrowserSortDirection
    {
        /// <summary>
        /// Ascending is 0, so an unset sort direction means ascending.
        /// </summary>
        Ascending,
        Descending
    }

    /// <summary>
    /// Column which to sort
    /// </summary>
    public enum FileBrowserSortField
    {
        /// <summary>
        /// Name is 0, the sort field used when none is set.
        /// </summary>
        Name,
        Extension,
        Size
    }
    #endregion

    public delegate void ThumbnailCreatedEventHandler(object sender, ThumbnailCreatedEventArgs e);
    public delegate void ThumbnailCreationFailedEventHandler(object sender, ThumbnailCreationFailedEventArgs e);
}
