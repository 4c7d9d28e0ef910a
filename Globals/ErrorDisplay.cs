/*
 * Shows an application exception to the user in one of two ways, chosen by its handled flag: a
 * standard message box whose text and icon follow the error level, or a shared detail dialog. For
 * the dialog, ShowError gathers version, edition, licence and exception data. It then calls
 * CreateXmlLog to turn the exception's stack into XML points, and ConvertToHex to encode that XML
 * as space-separated hex bytes. ConvertFromHex reverses that encoding.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace RENRATO.DMS.Globals
{
    public sealed class ErrorDisplay
    {
        /// <summary>
        /// One dialog is built by the static constructor and reused by every call, so each
        /// unhandled error overwrites the previous message and details before ShowDialog.
        /// </summary>
        static frmErrorBox mfrmErrorBox;
        static ErrorDisplay()
        {
            mfrmErrorBox = new frmErrorBox();
        }
        public static void ShowError(lanromexException lanromexEx)
        {
            StringBuilder shortMessage = new StringBuilder();
            System.Windows.Forms.MessageBoxIcon errorIcon = System.Windows.Forms.MessageBoxIcon.Information;
            // Levels other than the three handled below leave this text empty and keep the
            // Information icon.
            string messageForMessageBox = "";
            if (lanromexEx.ErrLevel == ErrorLevel.Information)
            {
                messageForMessageBox = lanromexEx.Message;
                errorIcon = System.Windows.Forms.MessageBoxIcon.Information;
            }
            else if (lanromexEx.ErrLevel == ErrorLevel.Critical)
            {
                messageForMessageBox = lanromexEx.Message;
                errorIcon = System.Windows.Forms.MessageBoxIcon.Hand;
            }
            else if (lanromexEx.ErrLevel == ErrorLevel.PermissionDenied)
            {
                // The text is built as the fixed notice, a blank line, then the reason label and
                // the exception message joined by a single space.
                shortMessage.Append(StringRes.RequestedActionCouldNotBeCompleted);
                shortMessage.AppendLine();
                shortMessage.AppendLine();
                shortMessage.Append(StringRes.ErrorReason1);
                shortMessage.Append(" ");
                shortMessage.Append(lanromexEx.Message);
                messageForMessageBox = shortMessage.ToString();
                errorIcon = System.Windows.Forms.MessageBoxIcon.Exclamation;
            }

            if (lanromexEx.ErrHandled)
            {
                // Handled errors get only this short box, titled with the application name and
                // version, with no technical details.
                System.Windows.Forms.MessageBox.Show(messageForMessageBox, Global.AppNameVersion, System.Windows.Forms.MessageBoxButtons.OK, errorIcon);
            }
            else
            {
                mfrmErrorBox.uflblErrorMessage.Value = lanromexEx.Message;
                StringBuilder detailsData = new StringBuilder();
                detailsData.AppendLine(Global.AppNameVersion);
                detailsData.Append("API Version: ");
                detailsData.AppendLine(Global.APIVersion);
                // The edition line is written only for non-Professional editions, while the
                // licensee line always appears; a null RegInfo gives "Not available" on both.
                if (Global.AppEdition != Editions.Professional)
                {
                    detailsData.Append("Edition: ");
                    if (Global.RegInfo == null)
                    {
                        detailsData.AppendLine("Not available");
                    }
                    else
                    {
                        detailsData.AppendLine(Global.RegInfo.EditionTitle);
                    }
                }
                detailsData.Append("Registered to: ");
                if (Global.RegInfo == null)
                {
                    detailsData.AppendLine("Not available");
                }
                else
                {
                    detailsData.AppendLine( Global.RegInfo.LicenceTo );
                }
                detailsData.AppendLine();
                detailsData.Append("ErrorCode: ");
                detailsData.AppendLine(lanromexEx.ErrorCode.ToString());
                detailsData.AppendLine();
                detailsData.AppendLine("Message:");
                detailsData.AppendLine(lanromexEx.Message);
                detailsData.AppendLine();
                detailsData.AppendLine("Source:");
                detailsData.AppendLine(lanromexEx.Source);
                detailsData.AppendLine();
                detailsData.AppendLine("StackTrace:");

                // The log is built from the inner exception's stack, not from lanromexEx's own; the
                // wrapper's frames are left out of the details. Without an inner exception its own
                // stack is used.
                string Xmldata = CreateXmlLog(lanromexEx.InnerException ?? lanromexEx);
                // Each byte of the XML becomes hex text, so "<I" (0x3C, 0x49) is written as " 3C
                // 49".
                Xmldata = ConvertToHex(Xmldata);
                detailsData.AppendLine(Xmldata);
                detailsData.AppendLine();
                mfrmErrorBox.uftxtErrorDetails.Text = detailsData.ToString();
                mfrmErrorBox.ShowDialog(Desktop.MainForm);
            }
            
        }

        private static string CreateXmlLog(Exception Ex)
        {
            StackTrace t = new StackTrace(Ex, true);


            // An exception that was never thrown has no frames.
            StackFrame[] frames = t.GetFrames() ?? new StackFrame[0];

            StringBuilder sb = new StringBuilder();

            sb.Append("<ILExceptionData>\r\n");
            int[] adwILCodeOffset = new int[frames.Length];
            // The bound equals frames.Length, so each captured frame is visited once.
            for (int i = 0; i < adwILCodeOffset.Length; i++)
            {
                StackFrame frame = frames[i];
                // Mono gives no method for some frames (runtime trampolines); they are left out.
                if (frame.GetMethod() == null || frame.GetMethod().ReflectedType == null) continue;

                // The arguments are not in placeholder order: {0} is the method name, {1} the IL
                // offset, {2} the module, {3} the reflected type, {4} the full signature and {5}
                // the token in hex.
                sb.Append(String.Format(
                      "  <Point module='{2}' classFull='{3}' methodName='{0}' methodSignature='{4}' methodToken='{5}' ILOffset='{1}' />\r\n",
                      frame.GetMethod().Name,
                      frame.GetILOffset(),
                      frame.GetMethod().Module,
                      frame.GetMethod().ReflectedType.FullName,
                      frame.GetMethod().ToString(),
                      GetILHexLookup(frame.GetMethod().MetadataToken)
                      ));

            }
            sb.Append("</ILExceptionData>\r\n");

            return sb.ToString();  
        }

        private static string GetILHexLookup(int piILOffsetDec)
        {
            // Formats the value as lowercase hex with a 0x prefix, for example 100663297 becomes
            // "0x6000001".
            return "0x" + piILOffsetDec.ToString("X").ToLower();
            
        }

        private static string ConvertToHex(string psPlainText)
        {
            StringBuilder sb = new StringBuilder();
            Byte[] ByteArr = System.Text.Encoding.ASCII.GetBytes(psPlainText);
            foreach (Byte b in ByteArr)
            {
                // No zero padding is applied, so a byte below 16 gives one digit, such as 0x0A
                // becoming " A". The space before each byte is what lets ConvertFromHex split
                // them, and Encoding.ASCII turns any non-ASCII character into '?'.
                sb.Append(" " + b.ToString("X"));
            }
            
            return sb.ToString();
        }

        private static string ConvertFromHex(string psHexText)
        {
            StringBuilder sb = new StringBuilder();
            // Trim drops the leading space that ConvertToHex writes. Each remaining token is
            // parsed in base 16, and an empty or non-hex token makes Convert.ToInt32 throw.
            string[] Strarray = psHexText.Trim().Split(' ');
            foreach (string s in Strarray)
            {
                sb.Append((char)Convert.ToInt32(s, 16));
            }
            return sb.ToString();
        }
    }
}
