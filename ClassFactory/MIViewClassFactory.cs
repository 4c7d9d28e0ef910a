/*
 * Turns a class ID string into a new multi-item view, or null when the ID is unknown, is the
 * control panel, or names a view whose assembly is missing.
 */
using RENRATO.DMS.InterfaceManager;
using System.Reflection;
using System.IO;
using RENRATO.DMS.MultiItemView;

namespace RENRATO.DMS.ClassFactory
{
	public sealed class MIViewClassFactory
	{
		public static IMultiItemView CreateMultiItemView(string psClassID)
		{
			IMultiItemView oMView = null;

			switch(psClassID)
			{
				case "mivControlPanel":
					oMView = null;
					break;

				case "mivDocument":
					oMView = new DocumentMIView();
					break;

				case "mivGrid":
					oMView = new GridView();
					break;

				case "mivMessages":
					try
					{
						// Loads WorkflowFramework.dll from the executing assembly's folder; a
						// missing file leaves the result null.
						Assembly asm = Assembly.LoadFile(
							Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\WorkflowFramework.dll");

						object oMV = asm.CreateInstance(
							"RENRATO.DMS.MultiItemView.MessagesView", false, BindingFlags.ExactBinding, null,
							new object[] {}, null, null);

						// If the assembly lacks that type, CreateInstance returns null, so this
						// method returns null too.
						oMView = (IMultiItemView)oMV;
					}
					catch (FileNotFoundException)
					{
						// It is expected that the Messenger Add In may not be installed.
					}
					break;

				default:
					oMView = null;
					break;
			}

			return oMView;
		}
	}
}
