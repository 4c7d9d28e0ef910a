// Stands in for the Simple MAPI mail helper (MapiMailMessage with its Recipient, RecipientType and
// MAPIHelperInterop) that ActionFramework's ActionEmail and Globals' RecipientCollection use; RecipientCollection
// itself is the project's own. The mail client behind it is a plain stand-in: there is no MAPI
// client on this machine, so ShowDialog tells the user so and names the attachments.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public class MapiMailMessage
{
    public enum RecipientType
    {
        To = 1,
        CC = 2,
        BCC = 3
    }

    public class Recipient
    {
        private readonly string Address;
        private readonly string DisplayName;
        private readonly RecipientType RecipientType = RecipientType.To;

        public Recipient(string address) { Address = address; }
        public Recipient(string address, string displayName) : this(address) { DisplayName = displayName; }
        public Recipient(string address, RecipientType recipientType) : this(address) { RecipientType = recipientType; }
        public Recipient(string address, string displayName, RecipientType recipientType) : this(address, displayName) { RecipientType = recipientType; }

        /// <summary>The Simple MAPI record of this recipient; the display name stands for the address when there is one.</summary>
        public MAPIHelperInterop.MapiRecipDesc GetInteropRepresentation()
        {
            MAPIHelperInterop.MapiRecipDesc oDesc = new MAPIHelperInterop.MapiRecipDesc();
            oDesc.recipClass = (int)RecipientType;
            oDesc.name = string.IsNullOrEmpty(DisplayName) ? Address : DisplayName;
            oDesc.address = Address;
            return oDesc;
        }
    }

    public class MAPIHelperInterop
    {
        /// <summary>Simple MAPI's recipient record.</summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct MapiRecipDesc
        {
            public int reserved;
            public int recipClass;
            public string name;
            public string address;
            public int eIDSize;
            public IntPtr entryID;
        }
    }

    /// <summary>Paths of the files to attach.</summary>
    public List<string> Files { get; } = new List<string>();

    public void ShowDialog()
    {
        MessageBox.Show("No mail client is available on this machine." + Environment.NewLine + Environment.NewLine +
            "Attachments:" + Environment.NewLine + string.Join(Environment.NewLine, Files), "Email",
            MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
}
