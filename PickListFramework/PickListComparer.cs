using System;
using System.Collections;
using System.Collections.Generic;

namespace RENRATO.DMS.PickListFramework
{
    /// <summary>
    /// This comparer class is used to compare whether two PickList Items are same.
    /// </summary>
    public class PickListComparer : IEqualityComparer
    {
        /// <summary>
        /// Provides a case insensitive comparison between the two strings.
        /// </summary>
        public CaseInsensitiveComparer moComparer;

        /// <summary>
        /// Constructor of the class intializes the attributes.
        /// </summary>
        public PickListComparer()
        {
            // The shared default instance is used rather than a new one per comparer.
            moComparer = CaseInsensitiveComparer.Default;
        }

        /// <summary>
        /// Takes the x and y parameters and invokes the 
        /// CaseInsensitiveComparer class to perform a case insensitive 
        /// comparison
        /// </summary>
        /// <param name="x">1st string</param>
        /// <param name="y">2nd string</param>
        /// <returns>
        /// True if x equals y, ignoring case; otherwise false.
        /// </returns>
        public bool Equals(object x, object y)
        {
            // Comparison goes through CaseInsensitiveComparer.Default, which uses the current
            // culture at the time of each call.
            if (moComparer.Compare(x, y) == 0)
                return true;
            return false;
        }

        /// <summary>
        /// Returns the hash code of the object
        /// </summary>
        /// <param name="obj">object</param>
        /// <returns></returns>
        public int GetHashCode(object obj)
        {
            // Lower-cased text gives equal hashes to values that Equals treats as the same, such
            // as "ABC" and "abc"; a null obj throws here.
            return obj.ToString().ToLower().GetHashCode();
        }

    }
}
