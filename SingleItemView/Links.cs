/*
 * Shows, inside a host control, a grid of the entities linked to one source document or stack, and
 * lets the user add or remove links. Initialize embeds a borderless frmLinks and wires the grid
 * events. Load builds the DataTable columns for the chosen link type and binds them. Paint
 * resolves the source entity's type through the SDK wrapper and refills the rows from both link
 * lists. LinkExistingDataDocument and DeLink change links through the SDK wrapper, while grid
 * selection is mirrored into SelectedLinks and a double-click raises LinkDoubleClicked. Initialize
 * must run before Load, and Load before Paint or linking, because the table is only created in
 * InitGrid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

using dmsHelper;
using RENRATO.DMS.Annotations;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.MetaDataFramework;
using RENRATO.DMS.SDK;
using RENRATO.DMS.SingleItemView;
using RENRATO.DMS.UtilityDialogs;

namespace RENRATO.DMS.SingleItemView
{
    public class Links
    {
        private MetaDataManager moMetaDataMgr;
        private SDKWrapper      moSDKWrapper;
        private frmLinks        mfrmLinks;
        /// <summary>
        /// Bound to ugLinks; columns 0, 1 and 2 hold the link ID, item ID and type code, and
        /// RefreshSelectedLinks, LinkExists and LinkExistingDataDocument read them by those
        /// indexes.
        /// </summary>
        private DataTable       moDataTable;
        /// <summary>
        /// Set by Paint from the SDK entity; document and XML document types take the document link
        /// calls, the stack type takes the stack calls.
        /// </summary>
        private idms20.EntityTypeEnum meSrcEntityType;
        /// <summary>
        /// Fixed at Initialize; it picks the grid columns, the row filter in FillFromData and
        /// FillToData, the lookup target and the context menu.
        /// </summary>
        private idms20.EntityTypeEnum meLinkEntityType;
        private UIEntityItem    moSrcUIEntityItem;
        /// <summary>
        /// Rebuilt from the grid's selected rows on each row selection change; each item carries
        /// only a link ID, an item ID and a type code.
        /// </summary>
        private List<UIEntityItem> moSelectedLinks;

        /// <summary>
        /// Raised on double-click with only the first selected link, and only when a row is
        /// selected and a handler is attached.
        /// </summary>
        public event EventHandler<EntityItemEventArgs> LinkDoubleClicked;

        //Public properties
        public UIEntityItem SrcUIEntityItem
        {
            get
            {
                return moSrcUIEntityItem;
            }
            set
            {
                moSrcUIEntityItem = value;
            }
        }

        public List<UIEntityItem> SelectedLinks
        {
            get
            {
                return moSelectedLinks;
            }
        }

        //Constructor
        public Links()
        {
            // Fields stay null until Initialize, so Load, Paint, Clear and the link methods need
            // Initialize to have run first.
            moMetaDataMgr = null;
            moSDKWrapper  = null;
            mfrmLinks     = null;
            moDataTable   = null;
            moSelectedLinks = null;
        }

        // Public methods

        public void Initialize( MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, idms20.EntityTypeEnum peLinkEntityType, IMainToolbarController poToolbarController, Control poContainer )
        {
            this.moMetaDataMgr = poMetaDataMgr;
            this.moSDKWrapper = poSDKWrapper;

            this.mfrmLinks = new frmLinks();
            // TopLevel false with no border lets the form sit as a child filling poContainer
            // instead of opening as a window of its own.
            this.mfrmLinks.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.mfrmLinks.TopLevel = false;
            this.mfrmLinks.Parent = poContainer;
            this.mfrmLinks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mfrmLinks.ugLinks.DisplayLayout.Appearance.BorderColor = Office2007ColorTable.Colors.OutlookNavPaneBorder;

            // These handlers keep moSelectedLinks in step with the grid and turn double-clicks
            // into LinkDoubleClicked.
            this.mfrmLinks.ugLinks.AfterSelectChange += new AfterSelectChangeEventHandler(ugLinks_AfterSelectChange);
            this.mfrmLinks.ugLinks.MouseDoubleClick += new MouseEventHandler(ugLinks_MouseDoubleClick);

            this.meLinkEntityType = peLinkEntityType;
            this.moSrcUIEntityItem = new UIEntityItem();
            this.moSelectedLinks = new List<UIEntityItem>();

            // Metadata links get the "alContextLinkData" context menu; every other link type gets
            // "alContextLinkDocs".
            if (peLinkEntityType == idms20.EntityTypeEnum.edocMetadataTypeID)
                poToolbarController.SetContextMenu(this.mfrmLinks.ugLinks, "alContextLinkData");
            else
                poToolbarController.SetContextMenu(this.mfrmLinks.ugLinks, "alContextLinkDocs");
        }

        public void Load()
        {
            // Rebuilds the columns on each Load, which discards any rows and selection.
            InitGrid();
            this.mfrmLinks.Show();
        }

        public void Paint( int piEntityTypeCode, int piEntityItemID, string psEntityItemIDName )
        {
            // The source fields are set first because GetEntityByTypeCode reads the stored type
            // code.
            moSrcUIEntityItem.EntityItemID = piEntityItemID;
            moSrcUIEntityItem.EntityItemIDName = psEntityItemIDName;
            moSrcUIEntityItem.EntityTypeCode = piEntityTypeCode;
            idms20.CEntity loEntity = moSDKWrapper.GetEntityByTypeCode(this.moSrcUIEntityItem.EntityTypeCode);
            // The stored type decides, in PaintGrid, LinkExistingDataDocument and DeLink, whether
            // the document or the stack SDK calls are used.
            this.meSrcEntityType = loEntity.EntityType;
            moSrcUIEntityItem.EntityTypeCodeName = loEntity.Name;
            PaintGrid();
        }

        public void Clear(ClearMode peClearMode)
        {
            // With ClearMode.All the columns are dropped as well; with any other mode the table
            // keeps its columns and rows and is only rebound. The grid is rebound only when its
            // layout exists.
            moSelectedLinks.Clear();
            if (moDataTable != null)
            {
                if (peClearMode == ClearMode.All)
                {
                    this.moDataTable.Columns.Clear();
                }

                if (this.mfrmLinks.ugLinks.DisplayLayout != null)
                {
                    this.mfrmLinks.ugLinks.DataSource = this.moDataTable;
                    this.mfrmLinks.ugLinks.DataBind();
                }
            }
        }

        public void LinkExistingDataDocument ()
        {
            // Starts as an empty flag set; metadata links look for data cards, and all others
            // combine the Documents and Folder flags.
            LookupLookFor leLinkEntityType = (LookupLookFor)0;

            if (meLinkEntityType == idms20.EntityTypeEnum.edocMetadataTypeID)
            {
                leLinkEntityType = LookupLookFor.DataCard;
            }
            else
            {
                leLinkEntityType = leLinkEntityType | LookupLookFor.Documents | LookupLookFor.Folder;
            }

            Lookup loLookup = new Lookup();
            loLookup.Initialize(moMetaDataMgr, moSDKWrapper, true);
            loLookup.SrcUIEntityItem = moSrcUIEntityItem;
            // Preselects every item already in the grid, so the lookup opens with the current
            // links chosen; columns 1 and 2 give the item ID and the type code.
            if (moDataTable.Rows.Count > 0)
            {
                UIEntityItem loEntityItem = new UIEntityItem();
                foreach (DataRow loRow in moDataTable.Rows)
                {
                    loEntityItem = new UIEntityItem();
                    loEntityItem.EntityItemID = Convert.ToInt32(loRow[1]);
                    loEntityItem.EntityTypeCode = Convert.ToInt32(loRow[2]);
                    loLookup.InitialSelectedItems.Add(loEntityItem);
                }
            }

            DialogResult loDialogResult = loLookup.Load(leLinkEntityType, LookupContent.Records, null);
            // Cancel leaves both the links and the grid untouched.
            if (loDialogResult == DialogResult.Cancel) return;

            foreach(UIEntityItem loEntityItem in loLookup.SelectedItems)
            {
                // Skips the source item itself (same type code and ID) and any item already in the
                // grid, so reselected links are not created twice. For example, a source of type
                // 1500, ID 42 ignores a picked item of type 1500, ID 42.
                if ((this.moSrcUIEntityItem.EntityTypeCode != loEntityItem.EntityTypeCode) ||
                    (this.moSrcUIEntityItem.EntityItemID != loEntityItem.EntityItemID))
                {
                    if (!LinkExists(loEntityItem.EntityTypeCode, loEntityItem.EntityItemID))
                    {
                        // Only document, XML document and stack sources get linked; for any other
                        // source type the selection is ignored.
                        if (this.meSrcEntityType == idms20.EntityTypeEnum.esdkDocTypeID || this.meSrcEntityType == idms20.EntityTypeEnum.esdkXMLDocTypeID)
                            moSDKWrapper.LinkDocumentTo(moSrcUIEntityItem, loEntityItem);
                        else if (this.meSrcEntityType == idms20.EntityTypeEnum.edocStackTypeID)
                            moSDKWrapper.LinkStackTo(moSrcUIEntityItem, loEntityItem);
                    }
                }
            }
            // The repaint reloads the links from the SDK, so new links appear in the grid.
            this.Paint(this.moSrcUIEntityItem.EntityTypeCode, this.moSrcUIEntityItem.EntityItemID, this.moSrcUIEntityItem.EntityItemIDName);
        }

        public void DeLink()
        {
            // Only lanromexException is caught and shown; other exceptions propagate. The grid is
            // not repainted here, so the caller must call Paint to remove the deleted rows.
            try
            {
                // De-link the selected entities
                if (moSelectedLinks.Count > 0)
                {
                    foreach(UIEntityItem loEntityItem in moSelectedLinks)
                    {
                        // Links are removed by their link ID from column 0, not by item ID.
                        if (this.meSrcEntityType == idms20.EntityTypeEnum.edocStackTypeID)
                            moSDKWrapper.DelinkStackFrom(loEntityItem.EntityLinkID);
                        else
                            moSDKWrapper.DelinkDocumentFrom(loEntityItem.EntityLinkID);
                    }
                }
            }
            catch(lanromexException ex)
            {
                ErrorDisplay.ShowError(ex);
            }
        }


        //private methods

        private void InitGrid()
        {
            // The table is created once and then reused; rows, columns and the selection are reset
            // on every call.
            if (this.moDataTable == null) this.moDataTable = new DataTable();
            moSelectedLinks.Clear();
            this.moDataTable.Rows.Clear();
            this.moDataTable.Columns.Clear();

            // Both layouts share the same first three int columns; any other link type leaves the
            // table with no columns.
            if (this.meLinkEntityType == idms20.EntityTypeEnum.edocMetadataTypeID)
            {
                this.moDataTable.Columns.Add("EntityLinkID", typeof(int));
                this.moDataTable.Columns.Add("EntityItemID", typeof(int));
                this.moDataTable.Columns.Add("EntityTypeCode", typeof(int));
                this.moDataTable.Columns.Add("Primary Field", typeof(string));
                this.moDataTable.Columns.Add("Stack Type", typeof(string));
            }
            else if (this.meLinkEntityType == idms20.EntityTypeEnum.esdkDocTypeID)
            {
                this.moDataTable.Columns.Add("EntityLinkID", typeof(int));
                this.moDataTable.Columns.Add("EntityItemID", typeof(int));
                this.moDataTable.Columns.Add("EntityTypeCode", typeof(int));
                this.moDataTable.Columns.Add("Document Title", typeof(string));
                this.moDataTable.Columns.Add("Document Type", typeof(string));
            }

            this.mfrmLinks.ugLinks.DataSource = this.moDataTable;
            this.mfrmLinks.ugLinks.DataBind();

            // Here the three ID columns are hidden only for metadata links; PaintGrid hides them
            // for any layout with more than two columns after each rebind.
            if(this.meLinkEntityType == idms20.EntityTypeEnum.edocMetadataTypeID)
            {
                this.mfrmLinks.ugLinks.DisplayLayout.Bands[0].Columns[0].Hidden = true;
                this.mfrmLinks.ugLinks.DisplayLayout.Bands[0].Columns[1].Hidden = true;
                this.mfrmLinks.ugLinks.DisplayLayout.Bands[0].Columns[2].Hidden = true;
            }
        }

        private void AddDataToDataTable(int piEntityLinkID, idms20.IEntity poEntity)
        {
            // Values follow the column order from InitGrid: link ID, item ID, type code, name and
            // type name.
            object[] arrObjects = new object[5];
            arrObjects[0] = piEntityLinkID;
            arrObjects[1] = poEntity.EntityID;
            arrObjects[2] = poEntity.EntityTypeCode;
            arrObjects[3] = poEntity.EntityIDName;
            // Rows whose type code equals DOCUMENTENTITY leave the last column empty; other rows
            // show the entity type name.
            if(poEntity.EntityTypeCode == Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY))
               arrObjects[4] = null;
            else
               arrObjects[4] = poEntity.EntityTypeName;
            moDataTable.Rows.Add(arrObjects);
        }

        private void PaintGrid()
        {
            idms20.CEntityLinkList loFromLinkedEntities = null;
            idms20.CEntityLinkList loToLinkedEntities = null;
            moSelectedLinks.Clear();
            moDataTable.Rows.Clear();

            // Document and XML document sources query by item ID alone; all other sources use the
            // stack queries, which also take the type code.
            if (this.meSrcEntityType == idms20.EntityTypeEnum.esdkDocTypeID ||
                this.meSrcEntityType == idms20.EntityTypeEnum.esdkXMLDocTypeID)
            {
                loFromLinkedEntities = moSDKWrapper.GetFromLinksForDocument(moSrcUIEntityItem.EntityItemID);
                loToLinkedEntities = moSDKWrapper.GetToLinksForDocument(moSrcUIEntityItem.EntityItemID);
            }
            else
            {
                loFromLinkedEntities = moSDKWrapper.GetFromLinksForStack(moSrcUIEntityItem.EntityTypeCode, moSrcUIEntityItem.EntityItemID);
                loToLinkedEntities = moSDKWrapper.GetToLinksForStack(moSrcUIEntityItem.EntityTypeCode, moSrcUIEntityItem.EntityItemID);
            }

            // From-links are added before to-links, so the rows keep that order.
            FillFromData(loFromLinkedEntities);
            FillToData(loToLinkedEntities);

            this.mfrmLinks.ugLinks.DataBind();
            if (this.mfrmLinks.ugLinks.DisplayLayout.Bands[0].Columns.Count > 2)
            {
                this.mfrmLinks.ugLinks.DisplayLayout.Bands[0].Columns[0].Hidden = true;
                this.mfrmLinks.ugLinks.DisplayLayout.Bands[0].Columns[1].Hidden = true;
                this.mfrmLinks.ugLinks.DisplayLayout.Bands[0].Columns[2].Hidden = true;
            }

            // Clears the grid selection, then selects and activates the first row if there is one.
            this.mfrmLinks.ugLinks.Selected.Rows.Clear();
            if (this.mfrmLinks.ugLinks.Rows.Count > 0)
            {
                this.mfrmLinks.ugLinks.Rows[0].Selected = true;
                this.mfrmLinks.ugLinks.Rows[0].Activate();
            }
        }

        private void FillFromData(idms20.CEntityLinkList poLinkedEntities)
        {
            foreach(idms20.CEntityLink loLinkedEntity in poLinkedEntities)
            {
                // Metadata links keep entities whose type code lies between 1000 and 1999
                // inclusive; document links keep codes of 2000 or more plus the DOCUMENTENTITY
                // code. For example, code 1500 appears only in the metadata grid and 2300 only in
                // the document grid. Any other link type adds no rows.
                if ((meLinkEntityType == idms20.EntityTypeEnum.edocMetadataTypeID && loLinkedEntity.LinkFrom.EntityTypeCode >= 1000 && loLinkedEntity.LinkFrom.EntityTypeCode <= 1999) ||
                    (meLinkEntityType == idms20.EntityTypeEnum.esdkDocTypeID && (loLinkedEntity.LinkFrom.EntityTypeCode >= 2000 || loLinkedEntity.LinkFrom.EntityTypeCode == Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY))))
                {
                    AddDataToDataTable(loLinkedEntity.OID, loLinkedEntity.LinkFrom);
                }
            }
        }

        private void FillToData(idms20.CEntityLinkList poLinkedEntities)
        {
            foreach (idms20.CEntityLink loLinkedEntity in poLinkedEntities)
            {
                // Same filter as FillFromData, applied to the LinkTo end of each link.
                if ((meLinkEntityType == idms20.EntityTypeEnum.edocMetadataTypeID && loLinkedEntity.LinkTo.EntityTypeCode >= 1000 && loLinkedEntity.LinkTo.EntityTypeCode <= 1999) ||
                    (meLinkEntityType == idms20.EntityTypeEnum.esdkDocTypeID && (loLinkedEntity.LinkTo.EntityTypeCode >= 2000 || loLinkedEntity.LinkTo.EntityTypeCode == Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY))))
                {
                    AddDataToDataTable(loLinkedEntity.OID, loLinkedEntity.LinkTo);
                }
            }
        }

        private void RefreshSelectedLinks()
        {
            UIEntityItem loEntityItem;

            // Cleared first, so deselecting every row leaves an empty list.
            moSelectedLinks.Clear();
            if (this.mfrmLinks.ugLinks.Selected.Rows.Count > 0)
            {
                foreach(UltraGridRow loGridRow in this.mfrmLinks.ugLinks.Selected.Rows)
                {
                    loEntityItem = new UIEntityItem();
                    loEntityItem.EntityLinkID = Convert.ToInt32(loGridRow.Cells[0].Value);
                    loEntityItem.EntityItemID = Convert.ToInt32(loGridRow.Cells[1].Value);
                    loEntityItem.EntityTypeCode = Convert.ToInt32(loGridRow.Cells[2].Value);
                    moSelectedLinks.Add(loEntityItem);
                }
            }
        }

        /// <summary>
        /// Scans the table linearly, comparing column 2 with the type code and column 1 with the
        /// ID; an empty table gives false. For example, a row holding ID 7 and type code 1500
        /// matches a query of (1500, 7).
        /// </summary>
        private bool LinkExists(int piEntityTypeCode, int piEntityItemID)
        {
            bool lbFlag = false;
            if (this.moDataTable.Rows.Count > 0)
            {
                int liEntityItemID = 0;
                int liEntityTypeCode = 0;
                foreach (DataRow dr in this.moDataTable.Rows)
                {
                    liEntityItemID = Convert.ToInt32(dr[1]);
                    liEntityTypeCode = Convert.ToInt32(dr[2]);
                    if ((piEntityTypeCode == liEntityTypeCode) && (piEntityItemID == liEntityItemID))
                    {
                        lbFlag = true;
                        break;
                    }
                }
            }
            return lbFlag;
        }

        // Event Handlers

        private void ugLinks_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
        {
            // Only row selection changes rebuild the list; cell or column selections leave it as
            // it is.
            if (e.Type == typeof(UltraGridRow))
            {
                RefreshSelectedLinks();
            }
        }

        private void ugLinks_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Signal event to open selected link
            if (moSelectedLinks.Count > 0)
            {
                if (LinkDoubleClicked != null) 
                {
                    EntityItemEventArgs loEventArgs = new EntityItemEventArgs();
                    loEventArgs.EntityItemList.Add(moSelectedLinks[0]);
                    LinkDoubleClicked(this, loEventArgs);
                }
            }
        }
    }
}
