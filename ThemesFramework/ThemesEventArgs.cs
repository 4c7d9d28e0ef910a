/*
 * Passes a theme's numeric ID, its name and its Theme object to event handlers. All three are set
 * once in the constructor and can only be read afterwards.
 */
using System;

namespace RENRATO.DMS.ThemesFramework
{
    public class ThemesEventArgs : EventArgs
    {
        #region Private Variables

        private int miThemeID;
        private string msThemeName;
        private Theme moTheme;

        #endregion

        #region Construction

        public ThemesEventArgs(int piThemeID, string psThemeName, Theme poTheme)
        {
            miThemeID = piThemeID;
            msThemeName = psThemeName;
            moTheme = poTheme;
        }

        #endregion

        #region Properties
        public int ThemeID
        {
            get { return miThemeID; }
        }
        public string ThemeName
        {
            get { return msThemeName; }
        }

        /// <summary>
        /// Returns the same Theme instance that was given to the constructor, so any change a
        /// handler makes through it changes that object.
        /// </summary>
        public Theme NewTheme
        {
            get { return moTheme; }
        }
        #endregion
    }
}
