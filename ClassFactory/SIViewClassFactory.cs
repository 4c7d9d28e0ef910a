/*
 * Maps a string class ID to a new object behind the ISingleItemView interface. Most IDs construct
 * a type from the referenced assemblies directly. The message and task IDs instead load
 * WorkflowFramework.dll from the executing assembly's folder at run time and create the type by
 * its full name through reflection. Unknown IDs, the two item-template IDs and a missing workflow
 * DLL all give null, so callers must check the result.
 */
using System.Reflection;
using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.SingleItemView;

namespace RENRATO.DMS.ClassFactory
{
    public sealed class SIViewClassFactory
    {
        /// <summary>
        /// Each call builds a fresh instance. The switch matches exactly and case-sensitively, so
        /// "SIVDocument" falls to default and returns null.
        /// </summary>
        public static ISingleItemView CreateSingleItemView(string psClassID)
        {
            // Starts as null so that any branch that never assigns it returns null.
            ISingleItemView loSIView = null;

            switch (psClassID)
            {
                case "sivDocument":
                    loSIView = new DocumentView();
                    break;
                case "sivDB":
                    loSIView = new DBView();
                    break;
                case "sivEntityDetails":
                    loSIView = new EntityFieldManager();
                    break;
                case "sivStack":
                    loSIView = new RecordView();
                    break;
                case "sivUser":
                    loSIView = new User();
                    break;
                case "sivGroup":
                    loSIView = new Group();
                    break;
                case "sivRole":
                    loSIView = new Role();
                    break;
                case "sivSecurityLabel":
                    loSIView = new SecurityLabel();
                    break;
                case "sivFileTemplate":
                    loSIView = new FileTemplate();
                    break;
                case "sivStampTemplate":
                    loSIView = new StampTemplate();
                    break;
                case "sivEmailTemplate":
                    loSIView = new EmailTemplate();
                    break;
                case "sivMessage":
                    // The DLL path is the executing assembly's directory plus the file name. Only
                    // FileNotFoundException is swallowed, leaving the result null; other load,
                    // creation or cast failures still propagate to the caller.
                    try
                    {
                        Assembly assembly = Assembly.LoadFile(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\WorkflowFramework.dll");

                        // Looks the type up by full name, case-sensitively, and calls its
                        // parameterless constructor. If the type is absent, CreateInstance returns
                        // null and the cast passes that null through.
                        object loIFace = assembly.CreateInstance("RENRATO.DMS.SingleItemView.Message", false, BindingFlags.ExactBinding, null, new object[] { }, null, null);

                        loSIView = (ISingleItemView)loIFace;
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                    }

                    break;
                case "sivNewMessage":
                    // Same reflective load as sivMessage; only the type name differs.
                    try
                    {
                        Assembly assembly = Assembly.LoadFile(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\WorkflowFramework.dll");

                        object loIFace = assembly.CreateInstance("RENRATO.DMS.SingleItemView.NewMessage", false, BindingFlags.ExactBinding, null, new object[] { }, null, null);

                        loSIView = (ISingleItemView)loIFace;
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                    }
                    break;
                case "sivTask":
                    // Same reflective load as sivMessage, creating the Task type.
                    try
                    {
                        Assembly assembly = Assembly.LoadFile(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\WorkflowFramework.dll");

                        object loIFace = assembly.CreateInstance("RENRATO.DMS.SingleItemView.Task", false, BindingFlags.ExactBinding, null, new object[] { }, null, null);

                        loSIView = (ISingleItemView)loIFace;
                    }
                    catch (System.IO.FileNotFoundException)
                    {
                    }
                    break;
                case "sivFileStore":
                    loSIView = new FileStoreView();
                    break;
                case "sivEncryptionSetting":
                    loSIView = new EncryptionSettingView();
                    break;
                // This ID and the next are recognised but build no view, so they return null like
                // an unknown ID.
                case "sivStackItemTemplate":
                    break;
                case "sivDocTypeItemTemplate":
                    break;
                default:
                    loSIView = null;
                    break;
            }

            return loSIView;
        }
    }
}
