/*
 * Shows one database entry of the master list in four text boxes and writes them back on save.
 * ShowItem fills the boxes from the connector fetched by ID, or blanks them for a new entry, and
 * locks location and file name once the entry exists. SaveItem checks the required fields. It then
 * either updates the name and description of the stored connector, or builds a new one that also
 * carries location and file name.
 */
using System;
using System.Windows.Forms;

using dmsHelper;
using Infragistics.Win.UltraWinEditors;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a database in the master database's list (sivDB): its display name,
    /// description and file. A new entry registers the database file typed in.
    /// </summary>
    public class DBView : ItemView
    {
        private UltraTextEditor mtxtDisplayName;
        private UltraTextEditor mtxtDescription;
        private UltraTextEditor mtxtLocation;
        private UltraTextEditor mtxtDBName;

        public override string ID
        {
            get { return "sivDB"; }
        }

        protected override int EntityTypeCode
        {
            get { return (int)EntityTypeCodeEnum.DatabaseEntity; }
        }

        protected override Control CreateView()
        {
            mtxtDisplayName = new UltraTextEditor();
            mtxtDescription = new UltraTextEditor();
            mtxtLocation = new UltraTextEditor();
            mtxtDBName = new UltraTextEditor();
            WatchChanges(mtxtDisplayName, mtxtDescription, mtxtLocation, mtxtDBName);
            return CreateFieldPanel("Display Name:", mtxtDisplayName, "Description:", mtxtDescription, "Location:", mtxtLocation, "File Name:", mtxtDBName);
        }

        protected override void ShowItem(int piItemID)
        {
            // Stays null for an ID of zero or less, or when the fetch throws; every field below
            // then shows empty.
            idms20.CDBConnector loDB = null;
            try
            {
                loDB = (piItemID > 0) ? moSDKWrapper.GetDBConnector(piItemID) : null;
            }
            catch (lanromexException)
            {
                // A database deleted elsewhere is no longer in the list: its fields go blank.
            }

            mtxtDisplayName.Text = (loDB != null) ? loDB.DisplayName : string.Empty;
            mtxtDescription.Text = (loDB != null) ? loDB.Description : string.Empty;
            mtxtLocation.Text = (loDB != null) ? loDB.DBLocation : string.Empty;
            mtxtDBName.Text = (loDB != null) ? loDB.DBName : string.Empty;
            // Location and file name are fixed once registered, because SaveItem copies them only
            // into a new connector.
            mtxtLocation.ReadOnly = (loDB != null);
            mtxtDBName.ReadOnly = (loDB != null);
        }

        protected override int SaveItem()
        {
            // Display name and file name are required; a failed check returns 0 before any
            // connector is fetched or built.
            if (!IsFilled(mtxtDisplayName.Text, "Display Name") || !IsFilled(mtxtDBName.Text, "File Name"))
            {
                return 0;
            }

            idms20.CDBConnector loDB = (miItemID > 0) ? moSDKWrapper.GetDBConnector(miItemID) : new idms20.CDBConnector();
            if (miItemID == 0)
            {
                loDB.DBType = idms20.DBTypeEnum.dqtMSAccessDB;
                loDB.DBLocation = mtxtLocation.Text;
                loDB.DBName = mtxtDBName.Text;
            }
            loDB.DisplayName = mtxtDisplayName.Text;
            loDB.Description = mtxtDescription.Text;

            return moSDKWrapper.SaveDB(loDB);
        }
    }
}
