/*
 * Lets the logged-in user choose which other users may see under a redaction annotation. On load
 * it reads the annotation's existing shares through SDKWrapper and keeps the user shares keyed by
 * user ID. It then lists every other user with a check box, ticked when that user already has a
 * share. OK compares each box with the loaded shares, adds a view share for newly ticked users,
 * removes the stored share of unticked ones, and then closes with OK; Cancel changes nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

using idms20;

namespace RENRATO.DMS.Annotations
{
    /// <summary>
    /// The users allowed to see under (and move) a redaction: one check box per user, checked when
    /// the redaction is shared with that user. OK shares it with the newly checked users and
    /// removes the shares of the unchecked ones.
    /// </summary>
    public class frmRedactAllowedUserList : frmBase
    {
        // The entity type code under which AnnotationManager.AllowRedactMove reads the shares.
        private const int C_ANNOTATION_ENTITY_TYPE_CODE = (int)dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation;

        private SDKWrapper moSDKWrapper;
        private int miAnnID;
        /// <summary>
        /// Maps a user ID to the share ace loaded for that user. It is filled once on Load and read
        /// by OK, which needs the ace itself to remove a share.
        /// </summary>
        private Dictionary<int, CEntityAccessAce> moShares;
        private CheckedListBox clbUsers;
        private Button btnOK;
        private Button btnCancel;

        public frmRedactAllowedUserList(SDKWrapper poSDKWrapper, int piAnnID)
        {
            moSDKWrapper = poSDKWrapper;
            miAnnID = piAnnID;
            moShares = new Dictionary<int, CEntityAccessAce>();

            this.clbUsers = new CheckedListBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.clbUsers.CheckOnClick = true;
            this.clbUsers.Location = new Point(12, 12);
            this.clbUsers.Size = new Size(260, 184);
            this.clbUsers.Name = "clbUsers";
            this.btnOK.Location = new Point(116, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(197, 204);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "Cancel";
            this.Controls.Add(this.clbUsers);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 239);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "frmRedactAllowedUserList";
            this.Text = "Users allowed to see the redacted content";
            this.ResumeLayout(false);

            this.Load += new EventHandler(frmRedactAllowedUserList_Load);
        }

        private void frmRedactAllowedUserList_Load(object sender, EventArgs e)
        {
            // A null result leaves moShares empty, so every box starts unticked.
            CEntityAccessAces loAces = moSDKWrapper.GetShareAces(C_ANNOTATION_ENTITY_TYPE_CODE, miAnnID);
            if (loAces != null)
            {
                foreach (CEntityAccessAce loAce in loAces)
                {
                    // Only user principals are kept; a later ace for the same user ID overwrites
                    // an earlier one.
                    if (loAce.PrincipalAccess.SecurityPrincipal.PrincipalType == SecurityPrincipalTypeEnum.User)
                        moShares[loAce.PrincipalAccess.SecurityPrincipal.ID] = loAce;
                }
            }

            CUsers loUsers = moSDKWrapper.GetUsers(null);
            // Without a user list the box stays empty and OK makes no calls.
            if (loUsers == null)
                return;
            foreach (CUser loUser in loUsers)
            {
                // The logged-in user owns the redaction and always sees under it.
                if (loUser.OID == moSDKWrapper.LoggedInUser.UserID)
                    continue;
                clbUsers.Items.Add(new UserItem(loUser.OID, loUser.Name), moShares.ContainsKey(loUser.OID));
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < clbUsers.Items.Count; i++)
            {
                UserItem loItem = (UserItem)clbUsers.Items[i];
                bool lbChecked = clbUsers.GetItemChecked(i);
                // Only changed boxes cause calls: a ticked box without a share gets a view-only
                // share, and an unticked box with one has that ace removed. Unchanged boxes make
                // no call, so OK without changes touches nothing.
                if (lbChecked && !moShares.ContainsKey(loItem.ID))
                    moSDKWrapper.Share(C_ANNOTATION_ENTITY_TYPE_CODE, miAnnID, loItem.ID, SecurityPrincipalTypeEnum.User, PermissionEnum.pView);
                else if (!lbChecked && moShares.ContainsKey(loItem.ID))
                    moSDKWrapper.RemoveShare(moShares[loItem.ID]);
            }
            // Reached only after every share call has returned; an exception from one of them
            // skips this, so the dialog does not close with OK.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// A list entry that keeps the user ID beside the name the list box shows through ToString.
        /// </summary>
        private class UserItem
        {
            public readonly int ID;
            private readonly string msName;
            public UserItem(int piID, string psName) { ID = piID; msName = psName; }
            public override string ToString() { return msName; }
        }
    }
}
