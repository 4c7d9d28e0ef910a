/*
 * Hands out the main toolbar controller through its interface, creating a new desktop instance on
 * each call.
 */
using RENRATO.DMS.InterfaceManager;

namespace RENRATO.DMS.ToolbarControllerFramework{
    public class ToolbarControllerClassFactory{

        public static IMainToolbarController CreateMainToolbarController() {

            IMainToolbarController mainToolbarController = null;

            // Callers get only the interface, so this line alone picks the concrete type.
            mainToolbarController = new DesktopMainToolbarController();

            return mainToolbarController;
        }
    }
}
