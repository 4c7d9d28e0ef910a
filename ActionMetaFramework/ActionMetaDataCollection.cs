/*
 * Builds a lookup of action metadata from an XML string, keyed by each entry's ID attribute. The
 * constructor prepares a fixed list of action IDs that need no edit rights, and Load then marks
 * each parsed entry against that list. Callers construct the collection, call Load, then read
 * entries through the string indexer or check Count. Each Load replaces earlier contents instead
 * of adding to them.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace RENRATO.DMS.ActionMetaFramework
{
    public class ActionMetaDataCollection
    {
        /// <summary>
        /// Keyed by the XML ID attribute, so IDs must be unique within one Load call.
        /// </summary>
        private Dictionary<string, ActionMetaData> moActionCollection;
        /// <summary>
        /// Compared against ActionMetaData.ActionID during Load; it is filled once in the
        /// constructor and never changed afterwards.
        /// </summary>
        private List<string> moViewOnlyActions;

        public ActionMetaDataCollection()
        {
            moActionCollection = new Dictionary<string, ActionMetaData>();
            // This must run before any Load, because Load reads moViewOnlyActions for every entry
            // it builds.
            FillViewOnlyActions();
        }

        public int Count
        {
            get { return moActionCollection.Count; }
        }

        public ActionMetaData this[string psActionListItemMetaDataID]
        {
            // Dictionary lookup: an ID that was not loaded throws KeyNotFoundException, and a null
            // key throws ArgumentNullException.
            get { return moActionCollection[psActionListItemMetaDataID]; }
        }

        public void Load(string psXMLData)
        {
            XmlDocument loXDoc = new System.Xml.XmlDocument();
            // With no resolver, external resources that the XML refers to are not fetched while
            // parsing.
            loXDoc.XmlResolver = null;
            loXDoc.LoadXml(psXMLData);            
            XmlNodeList loXNodeList = loXDoc.GetElementsByTagName("ActionMetadataCollection");
            // Clearing comes after LoadXml, so malformed XML throws and leaves the earlier
            // contents in place. An exception inside the loop leaves only the entries added so
            // far.
            moActionCollection.Clear();
            // Every ActionMetadataCollection element anywhere in the document is read, and their
            // children are merged into one dictionary.
            for (int liIndex = 0; liIndex < loXNodeList.Count; liIndex++)
            {
                foreach (XmlNode loXNode in loXNodeList[liIndex].ChildNodes)
                {
                    // Each child node must be an element that carries all six attributes read
                    // below. A missing attribute makes the indexer return null, and .Value then
                    // throws NullReferenceException.
                    string lsID = loXNode.Attributes["ID"].Value;
                    ActionMetaData loActionMetaData = new ActionMetaData(lsID);
                    loActionMetaData.Caption = loXNode.Attributes["Caption"].Value;
                    loActionMetaData.IconID = loXNode.Attributes["IconID"].Value;
                    loActionMetaData.ActionID = loXNode.Attributes["ActionID"].Value;
                    // List.Contains uses default string equality, which is case-sensitive. For
                    // example, ActionID "acHelp" gives true, while "achelp" or an ActionID not in
                    // the list gives false.
                    loActionMetaData.AllowedForViewOnly = moViewOnlyActions.Contains(loActionMetaData.ActionID);
                    loActionMetaData.ToolTipText = loXNode.Attributes["TooltipText"].Value;
                    loActionMetaData.ToolTipHeader = loXNode.Attributes["TooltipHeader"].Value;
                    loActionMetaData.ToolTipFormatted = loXNode.Attributes["TooltipFormatted"].Value;
                    // Add throws ArgumentException when the same ID appears twice, including
                    // across separate ActionMetadataCollection elements.
                    moActionCollection.Add(lsID, loActionMetaData);
                }
            }
        }

        private void FillViewOnlyActions()
        {
            moViewOnlyActions = new List<string>();
            moViewOnlyActions.Add("acPrevious");
            moViewOnlyActions.Add("acNext");
            moViewOnlyActions.Add("acLogin");
            moViewOnlyActions.Add("acLogout");
            moViewOnlyActions.Add("acOpenDB");
            moViewOnlyActions.Add("acCloseDB");
            moViewOnlyActions.Add("acOptions");
            moViewOnlyActions.Add("acExitForm");
            moViewOnlyActions.Add("acAbout");
            moViewOnlyActions.Add("acHelp");
            moViewOnlyActions.Add("acClose");
            moViewOnlyActions.Add("acOpen");
            moViewOnlyActions.Add("acOpen");
            moViewOnlyActions.Add("acOpenInAssociatedApp");
            moViewOnlyActions.Add("acOpenInSelectedApp");
            moViewOnlyActions.Add("acPrintWizard");
            moViewOnlyActions.Add("acPrintDocument");
            moViewOnlyActions.Add("acFaxDocument");
            moViewOnlyActions.Add("acEmailDocuments");
            moViewOnlyActions.Add("acExportDocuments");
            moViewOnlyActions.Add("acExportToCDDVD");
            moViewOnlyActions.Add("acExportWizard");
            moViewOnlyActions.Add("acFax");
            moViewOnlyActions.Add("acEmail");
            moViewOnlyActions.Add("acShowExtractedText");
            moViewOnlyActions.Add("acLayout");
            moViewOnlyActions.Add("acLayoutHorizontal");
            moViewOnlyActions.Add("acLayoutVertical");
            moViewOnlyActions.Add("acRefresh");
            moViewOnlyActions.Add("acTemplateManager");
            moViewOnlyActions.Add("acZoomCombo");
            moViewOnlyActions.Add("acPageTextBox");
            moViewOnlyActions.Add("acViews");
            moViewOnlyActions.Add("acViewList");
            moViewOnlyActions.Add("acSmallThumbnails");
            moViewOnlyActions.Add("acMediumThumbnails");
            moViewOnlyActions.Add("acLargeThumbnails");
            moViewOnlyActions.Add("acIVZoomMode");
            moViewOnlyActions.Add("acIVScrollMode");
            moViewOnlyActions.Add("acIVMagnifyMode");
            moViewOnlyActions.Add("acIVSelectMode");
            moViewOnlyActions.Add("acIVZoomln");
            moViewOnlyActions.Add("acIVZoomOut");
            moViewOnlyActions.Add("acIVActualSize");
            moViewOnlyActions.Add("acIVFitwidth");
            moViewOnlyActions.Add("acIVFitWindow");
            moViewOnlyActions.Add("acIVPanWindow");
            moViewOnlyActions.Add("acIVFirst");
            moViewOnlyActions.Add("acIVPrevious");
            moViewOnlyActions.Add("acIVNext");
            moViewOnlyActions.Add("acIVLast");
            moViewOnlyActions.Add("acSortByBookmarkCreator");
            moViewOnlyActions.Add("acSortByBookmarkName");
            moViewOnlyActions.Add("acSortByBookmarkPage");
            moViewOnlyActions.Add("acSortByNoteCreatedDate");
            moViewOnlyActions.Add("acSortByNoteCreator");
            moViewOnlyActions.Add("acSortByNoteModifiedDate");
            moViewOnlyActions.Add("acView");
            moViewOnlyActions.Add("acViewInteralViewer");
            moViewOnlyActions.Add("acViewAssociatedApp");
            moViewOnlyActions.Add("acViewSelectedApp");
            moViewOnlyActions.Add("acRefreshNode");
            moViewOnlyActions.Add("acMoreActions");
            moViewOnlyActions.Add("acQuickSearchTextBox");
            moViewOnlyActions.Add("acQuickSearch");
            moViewOnlyActions.Add("acQuickSearchClear");
            moViewOnlyActions.Add("acAdvancedSearch");            
            // Sorting changes only the order of the list; Load uses Contains, which gives the same
            // result either way.
            moViewOnlyActions.Sort();
        }
    }
}
