using System;
using System.Drawing.Printing;

using RENRATO.DMS.Globals;
using dmsHelper;
using idms20;
using RENRATO.DMS.FileManager;


namespace RENRATO.DMS.ActionFramework
{
	/// <summary>
	/// Prints each selected document as an image to a fax printer, which the user confirms in a
	/// dialog.
	/// </summary>
	public class ActionFax : InterfaceManager.IAction
	{
		private FileFetcher		moFileFetcher;
		private SDK.SDKWrapper	moSDKWrapper;
		private SelectedItems	moSelectedItems;

		private PrinterSettings	msSelectedPrinterSettings; 

		private PrintDocument	moPrintDocument;
		private string			msFileToPrint;

		public ActionFax(SDK.SDKWrapper poSDKWrapper, SelectedItems poSelectedItems)
		{
			moSDKWrapper = poSDKWrapper;
			moSelectedItems = poSelectedItems;
			moFileFetcher = new FileFetcher(poSDKWrapper);

			// The default fax printer is cached for each machine; if nothing is cached, the system
			// default printer stays in place.
			string lsDefaultPrinter = poSDKWrapper.GetSystemCacheValue("FaxPrinter", "0", System.Environment.MachineName);
			msSelectedPrinterSettings = new PrinterSettings();

			if (!string.IsNullOrEmpty(lsDefaultPrinter))
			{
				msSelectedPrinterSettings.PrinterName = lsDefaultPrinter;
			}

			moPrintDocument = new PrintDocument();
			moPrintDocument.PrintPage += new PrintPageEventHandler(moPrintDocument_PrintPage);
		}

		#region IAction Members	
		public Result Execute()
		{
			Result eResult = Result.Failure;

			CUserPrivilege oCheckFaxPrivilege = ((CUserPrivileges)((CUserAccount)moSDKWrapper.LoggedInUser).SystemPrivileges).GetPrivilegeByGroup((int)PrivilegeGroupEnum.pFax);
			// A user none of whose roles holds the fax privilege (plNone) may not fax.
			if (oCheckFaxPrivilege.AccessLevel == PrivilegeLevelEnum.plNone)
			{
				System.Windows.Forms.MessageBox.Show(StringRes.RequestedActionCouldNotBeCompleted + System.Environment.NewLine + "You do not have the privilege to fax documents.", Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return eResult;
			}

			if (moSelectedItems.Count > 0)
			{
				frmFax	oFrmFax = new frmFax(msSelectedPrinterSettings.PrinterName);
                if (oFrmFax.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					msSelectedPrinterSettings = oFrmFax.SelectedPrinterSettings;
					// The choice is saved only when the user asks, and it takes effect from the
					// next fax.
					if (oFrmFax.SetDefaultPrinter)
					{
						moSDKWrapper.SetSystemCacheValue("FaxPrinter", "0", System.Environment.MachineName, msSelectedPrinterSettings.PrinterName);
					}
					// Every page prints with these settings, so they must be set before the loop.
					moPrintDocument.PrinterSettings = msSelectedPrinterSettings;

					try
					{
						foreach (UIEntityItem oEntityItem in moSelectedItems)
						{
							if (moSelectedItems.ContentEntityTypeCode == (int)EntitySchemaType.DocumentVersion)
							{
								msFileToPrint = moFileFetcher.FetchVersionFile(oEntityItem.EntityItemID, true, "FAX", StringRes.FaxDocument);
							}
							else
							{
								msFileToPrint = moFileFetcher.FetchFile(oEntityItem.EntityItemID, true, "FAX", StringRes.FaxDocument);
							}

							// Each file is sent as an image (see PrintPage), so files that are not
							// images are skipped, as Print Documents skips them.
							if (!string.IsNullOrEmpty(msFileToPrint) && IsImageFile(msFileToPrint))
							{
								// PrintPage reads msFileToPrint, so the field has to hold the
								// current file before Print is called.
								moPrintDocument.Print();
							}
						}
					}			
					catch (lanromexException ex)
					{
						ErrorDisplay.ShowError(ex);
					}

				}
			}

			// eResult is never set to OK, so this returns Failure even after a successful fax.
			return eResult;
		}

		#endregion

		/// <summary>
		/// Whether the file reads as an image, which PrintPage can draw.
		/// </summary>
		private static bool IsImageFile(string psFileName)
		{
			try
			{
				using (System.IO.Stream loStream = System.IO.File.OpenRead(psFileName))
				using (System.Drawing.Image.FromStream(loStream, false, false))
				{
					return true;
				}
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		/// <summary>
		/// Each file is drawn as one image scaled to the margin bounds, so only the first frame or
		/// page prints.
		/// </summary>
		private void moPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Read through a managed stream: the fetched file's path is built with backslashes,
			// which only the managed file calls map (libgdiplus opens the path as it is).
			System.Drawing.Image image = System.Drawing.Image.FromStream(System.IO.File.OpenRead(msFileToPrint), true);
			e.Graphics.DrawImage(image, e.MarginBounds);
		}
	}
}
