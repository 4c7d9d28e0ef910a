using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolTip;

using RENRATO.DMS.Globals;

namespace RENRATO.DMS.SingleItemView
{
    /// <summary>
    /// Single item view of a record of a stack (sivStack): the stack type's fields through
    /// IndexingControls, and the stack's documents through DocumentList in its document mode.
    /// The parent entity ID is the stack type's entity type code; item -1 is a new record.
    /// </summary>
    public class RecordView : ItemView
    {
        private IndexingControls moIndexingControls;
        private DocumentList moDocumentList;
        private idms20.CDataListItem moStack;
        private Panel mpnlDocuments;

        public override string ID
        {
            get { return "sivStack"; }
        }

        protected override int EntityTypeCode
        {
            get { return miParentEntityID; }
        }

        protected override Control CreateView()
        {
            Panel lpnlView = new Panel();
            lpnlView.BackColor = System.Drawing.Color.White;
            lpnlView.AutoScroll = true;
            moIndexingControls = new IndexingControls(moMetaDataMgr, moSDKWrapper, new UltraToolTipManager(), lpnlView);
            moIndexingControls.DataChanged += new EventHandler(Control_Changed);

            Panel lpnlDocuments = new Panel();
            lpnlDocuments.Dock = DockStyle.Bottom;
            lpnlDocuments.Height = 200;
            lpnlView.Controls.Add(lpnlDocuments);
            mpnlDocuments = lpnlDocuments;
            moDocumentList = new DocumentList();
            moDocumentList.Initialize(moMetaDataMgr, moSDKWrapper, moParentController, lpnlDocuments);
            moDocumentList.Load("itDocument", new string[] { "alRelatedDocs" });
            return lpnlView;
        }

        protected override void ShowItem(int piItemID)
        {
            moStack = (piItemID > 0) ? moSDKWrapper.GetStack(miParentEntityID, piItemID) : moSDKWrapper.CreateNewStack(miParentEntityID);
            moIndexingControls.Load(miParentEntityID);
            moIndexingControls.PaintData(moStack.Columns, (piItemID > 0) ? IndexingControls.IndexingMode.Existing : IndexingControls.IndexingMode.New);
            moDocumentList.Paint(miParentEntityID, piItemID);
            // the documents wait for the stack, as a new document's versions, notes and links wait for the document
            mpnlDocuments.Enabled = (piItemID > 0);
        }

        protected override int SaveItem()
        {
            if (!moIndexingControls.Save(moStack.Columns))
            {
                return 0;
            }

            return moSDKWrapper.SaveStack(moStack);
        }

        public override void Unload()
        {
            moIndexingControls.Dispose();
            base.Unload();
        }
    }
}
