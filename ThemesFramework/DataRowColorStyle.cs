namespace RENRATO.DMS.ThemesFramework
{
    #region Enums

    /// <summary>
    /// Enumeration for the alternate row background themes.
    /// </summary>
    public enum DataRowColorStyle
    {
        /// <summary>
        /// Most Significant Data Row color is alternate one with-respect-to default system background color.
        /// </summary>
        AlternateColor = 1,

        /// <summary>
        /// Most Significant Data Row color is same one with-respect-to default system background color.
        /// </summary>
        SingleColor = 2,

        /// <summary>
        /// Disable or clear the row background color. Data Rows will be rendered with default color scheme.
        /// </summary>
        None = 0
    }
    #endregion
}
