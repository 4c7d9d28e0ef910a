using idms20;

namespace RENRATO.DMS.Annotations
{
    /// <summary>
    /// Constants shared by the annotation code.
    /// </summary>
    public static class CoreConstants
    {
        /// <summary>The engine's annotation kinds, by the names the annotation code uses.</summary>
        public static class AnnotationType
        {
            public const AnnotationTypeEnum Bookmark = AnnotationTypeEnum.atBookmark;
            public const AnnotationTypeEnum Ellipse = AnnotationTypeEnum.atEllipse;
            public const AnnotationTypeEnum Hilite = AnnotationTypeEnum.atHighlight;
            public const AnnotationTypeEnum Line = AnnotationTypeEnum.atLine;
            public const AnnotationTypeEnum Note = AnnotationTypeEnum.atNotes;
            public const AnnotationTypeEnum Rectangle = AnnotationTypeEnum.atRectangle;
            public const AnnotationTypeEnum Redact = AnnotationTypeEnum.atRedact;
            public const AnnotationTypeEnum Stamp = AnnotationTypeEnum.atStamp;
        }
    }
}
