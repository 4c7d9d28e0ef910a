/*
 * Holds one grid column's saved layout: its ID plus its visibility and width, the two values that
 * can be changed. GridColumnsManager creates these while loading, keys them by ID in a GridColumns
 * ordered dictionary, and reads them back when saving.
 */
namespace RENRATO.DMS.NavigationFramework
{
        public class GridColumnMetaData
        {
            string msID;
            bool mbIsVisible;
            int miColumnWidth;

            /// <summary>
            /// The width is stored as given with no range check, so zero or negative values from
            /// the XML pass through unchanged.
            /// </summary>
            public GridColumnMetaData(
                string psID,
                bool pbIsVisible,
                int pfColumnWidth
                )
            {
                msID = psID;
                mbIsVisible = pbIsVisible;
                miColumnWidth = pfColumnWidth;
            }

            /// <summary>
            /// ID property
            /// </summary>
            public string ID
            {
                get
                {
                    return msID;
                }
            }

            /// <summary>
            /// IsVisible property
            /// </summary>
            public bool IsVisible
            {
                get
                {
                    return mbIsVisible;
                }
                set
                {
                    mbIsVisible = value;
                }
            }


            /// <summary>
            /// Width property
            /// </summary>
            public int Width
            { 
                get
                {
                    return miColumnWidth;
                }
                set
                {
                    miColumnWidth = value;
                }
            }
        }
 }
