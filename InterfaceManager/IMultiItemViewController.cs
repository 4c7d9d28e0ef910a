/*
 * Declares the controller over multi-item views, mirroring IMultiItemView's paging, selection and
 * item-change members. It extends IController and redeclares its ID with the same signature. Paint
 * takes no grid-columns ID, unlike IMultiItemView.Load. ChangeView switches between views by
 * string ID, which ActiveMIView reports. Display style is changed through ChangeDisplayStyle
 * rather than a settable property, and the drag events of IMultiItemView are absent here.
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

    /// <summary>
    /// Interface for implementing Browsers
    /// </summary>
    public interface IMultiItemViewController : IController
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
        /// ActiveMIView is a string, matching the psMIViewID parameter taken by ChangeView.
        /// </summary>
        string ActiveMIView
        {
            get;
        }
        int CurrentPage
        {
            get;
        }
        int ParentEntityTypeCode
        {
            get;
        }
        
        /// <summary>
        /// Initialize takes no activity-indicator flag, unlike IMultiItemView.Initialize.
        /// </summary>
        void Initialize(MetaDataManager poMetaDataMgr, SDKWrapper poSDKWrapper, object poParentControl, IMainToolbarController poParentToolbarController);
        void Paint(string psPrimaryItemTypeID, UIFilter poUIMainFilter, string psRelatedItemTypeID, int piRelatedItemID, LoadMode peLoadMode);
        void Clear();
        void ChangeView(string psMIViewID);
        void ChangeDisplayStyle(MIViewDisplayStyle peDisplayStyle);
        void Hide();
        void Show();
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
        event EventHandler<SelectedIndexChangedEventArgs> ItemDoubleClicked;
        event EventHandler SortChanged;
        event EventHandler<SelectedIndexChangedEventArgs> SelectedIndexChanged;
        event EventHandler<CancelEventArgs> SelectionDrag;
        event EventHandler<MIViewPageChangedEventArgs> PageChanged; 
        event EventHandler<KeyEventArgs> KeyDown;
        event EventHandler<KeyPressEventArgs> KeyPress;
        event EventHandler<KeyEventArgs> KeyUp;
    }
}
