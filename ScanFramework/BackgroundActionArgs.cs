/*
 * Carries one action request as a text action name, a thumbnail index and an untyped extra
 * payload, all set once by the constructor and read back through getter-only properties, so an
 * instance cannot change after creation.
 */
using System;

namespace RENRATO.DMS.ScanFramework
{
    public class BackgroundActionArgs
    {
        //
        //// Member Attributes //////////////////////////////////////////////////////////
        //
        
        private string msAction;
        private int miThumbIndex;
        /// <summary>
        /// Held as object, so readers must cast it to whatever type the sender passed in.
        /// </summary>
        private object moExtraInfo;

        //
        //// Constructor //////////////////////////////////////////////////////////
        //

        public BackgroundActionArgs(string psAction, int piThumbIndex, object poExtraInfo)
        {
            // Arguments are stored without checks, so a null action or a negative index passes
            // through unchanged.
            msAction = psAction;
            miThumbIndex = piThumbIndex;
            moExtraInfo = poExtraInfo;
        }

        //
        //// Public Properties //////////////////////////////////////////////////////////
        //

        public string Action
        {
            get
            {
                return msAction;
            }
        }
        public int ThumbIndex
        {
            get
            {
                return miThumbIndex;
            }
        }
        public object ExtraInfo
        {
            get
            {
                return moExtraInfo;
            }
        }
    }
}
