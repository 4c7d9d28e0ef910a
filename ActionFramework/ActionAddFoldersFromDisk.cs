/*
 * Wraps an AddFoldersFromDisk object as an action. The constructor creates it and initialises it
 * with the metadata manager and SDK wrapper. Execute calls its Load method, and Dispose drops the
 * reference.
 */
using System;
using System.Windows.Forms;

namespace RENRATO.DMS.ActionFramework
{
    public class ActionAddFoldersFromDisk : RENRATO.DMS.InterfaceManager.IAction, IDisposable
    {

        AddFoldersFromDisk moAddFileFromDisk;

        #region IAction Members

        public ActionAddFoldersFromDisk(RENRATO.DMS.MetaDataFramework.MetaDataManager poMetaDataMgr, RENRATO.DMS.SDK.SDKWrapper poSDKWrapper, int piFolderID, string psTags)
        {
            moAddFileFromDisk = new AddFoldersFromDisk();
            moAddFileFromDisk.Initialize(poMetaDataMgr, poSDKWrapper);
        }

        public RENRATO.DMS.Globals.Result Execute()
        {
            RENRATO.DMS.Globals.Result loResult;

            loResult = RENRATO.DMS.Globals.Result.Failure;

            // Execute reports Success whenever Load returns without throwing.
            moAddFileFromDisk.Load();

            loResult = RENRATO.DMS.Globals.Result.Success;

            return loResult;
        }

        public void Dispose()
        {
            moAddFileFromDisk = null;
        }

        #endregion
    }
}
