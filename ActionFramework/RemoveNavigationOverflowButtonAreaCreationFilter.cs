/*
 * Detaches each navigation overflow button area from its parent element just before its children
 * are built; other elements keep default creation.
 */
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;

namespace RENRATO.DMS.ActionFramework
{
   public class RemoveNavigationOverflowButtonAreaCreationFilter : IUIElementCreationFilter
   {
       public void AfterCreateChildElements(UIElement parent)
       {

       }

       public bool BeforeCreateChildElements(UIElement parent)
       {
         
           if (parent is NavigationOverflowButtonAreaUIElement && parent.Parent != null)
           {
               UIElement parentElem = parent.Parent;
               parentElem.ChildElements.Remove(parent);
               // True skips default child creation for the detached element.
               return true;
            }
           
            return false;
        }
   }
}
