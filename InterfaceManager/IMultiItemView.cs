/*
 * Declares a paged view over many entity items, with loading, paging, selection and item-change
 * members. Initialize receives the shared collaborators: metadata manager, SDK wrapper, parent
 * control, parent toolbar controller and an activity-indicator flag. Load takes what to show: item
 * type, grid columns, filter and related item. LoadData takes only a LoadMode. MovePrevious and
 * MoveNext change the page, and CurrentPage and PageChanged report it. AddItem, ModifyItem and
 * DeleteItem each identify an item by entity type code plus item ID.
 */
namespace RENRATO.DMS.InterfaceManager
{
    #region

    using System;
    using System.Windows.Forms;
    using RENRATO.DMS.Globals;
    using RENRATO.DMS.MetaDataFramework;
    using RENRATO.DMS.SDK;
    using RENRATO.DMS.UIFilterFramework;
    using System.Collections.Generic;
    using System.ComponentModel;

    #endregion

    public interface IMultiItemView
    {
        string ID
        {
            get;
        }
        
        List<int> ItemIDList
        {
            get;
        }
        
        /// <summary>
        /// IsBusy is get-only, so callers can poll it but never set it.
        /// </summary>
        bool IsBusy
        {
            get;
        }

        MIViewDisplayStyle DisplayStyle
        {
            get;
            set;
        }

        int ParentEntityTypeCode
        {
            get;
        }

        int CurrentPage
        {
            get;
        }

        void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl, IMainToolbarController poParentToolbarController, bool pbShowActivityIndicator);

        void Load(string psPrimaryItemTypeID, string psGridColumnsID, UIFilter poUIMainFilter, string psRelatedItemTypeID, int psRelatedItemID, LoadMode peLoadMode);
        void LoadData(LoadMode peLoadMode);
        /// <summary>
        /// Clear takes a ClearMode, unlike Unload, which takes nothing.
        /// </summary>
        void Clear(ClearMode peClearMode);
        void Unload();
        void MovePrevious();
        void MoveNext();
        void AddItem(int piEntityTypeCode, int piEntityItemID);
        void ModifyItem(int piEntityTypeCode, int piEntityItemID);
        void DeleteItem(int piEntityTypeCode, int piEntityItemID);
        void SelectItem(int piIndex);
        void ReselectItem();
        SelectedItems GetSelectedItems();
        
        // Events
        event EventHandler<CancelEventArgs> ItemSelectionChanging;
        event EventHandler<MIViewItemSelectionEventArgs> ItemSelectionChanged;
        /// <summary>
        /// Double-clicks reuse SelectedIndexChangedEventArgs, so handlers get both the item index
        /// and its page number.
        /// </summary>
        event EventHandler<SelectedIndexChangedEventArgs> ItemDoubleClicked;
        event EventHandler SortChanged;
        event EventHandler<SelectedIndexChangedEventArgs> SelectedIndexChanged;
        event EventHandler<CancelEventArgs> SelectionDrag;
        event EventHandler<MIViewPageChangedEventArgs> PageChanged;
        /// <summary>
        /// Drag and key events pass the standard WinForms argument types through unchanged.
        /// </summary>
        event EventHandler<DragEventArgs> DragOver;
        event EventHandler<DragEventArgs> DragDrop;
        event EventHandler<QueryContinueDragEventArgs> QueryContinueDrag;
        event EventHandler<KeyEventArgs> KeyDown;
        event EventHandler<KeyPressEventArgs> KeyPress;
        event EventHandler<KeyEventArgs> KeyUp;
    }
}
