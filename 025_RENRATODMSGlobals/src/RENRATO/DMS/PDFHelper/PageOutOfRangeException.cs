using System;
using System.Runtime.Serialization;

namespace RENRATO.DMS.PDFHelper
{
    /// <summary>
    /// A page number outside 1..PageCount was selected.
    /// </summary>
    [Serializable]
    public class PageOutOfRangeException : Exception
    {
        public PageOutOfRangeException() { }
        public PageOutOfRangeException(string message) : base(message) { }
        public PageOutOfRangeException(string message, Exception inner) : base(message, inner) { }
        protected PageOutOfRangeException(
        SerializationInfo info,
        StreamingContext context)
            : base(info, context) { }
    }
}
