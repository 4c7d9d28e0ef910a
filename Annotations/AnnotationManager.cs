/*
 * Holds the in-memory annotations of one document version, keyed by ID, together with the view
 * state that each annotation reads back through its manager reference when it paints: current
 * page, zoom factors, scroll offsets and display flags. LoadAnnotations replaces the collection
 * from the SDK, and ConvertSDKAnnotationToUIAnnotation turns each stored record into the matching
 * UI annotation class. The Create methods only build new objects; callers must register them with
 * AddAnnotation. Hit testing and Repaint consider only the current page, and z-order changes
 * rebuild the dictionary in the new order. Static helpers use SDK ownership, super-admin and share
 * checks to decide which redactions show their content.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

using RENRATO.DMS.InterfaceManager;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;

using idms20;

namespace RENRATO.DMS.Annotations
{
    public class AnnotationManager : IDisposable
    {
        #region private member variables

        /// <summary>
        /// Every annotation draws on this surface. The constructor stores it as given; only the
        /// GraphicSurface setter applies the high-quality rendering settings.
        /// </summary>
        private Graphics moGraphics;
        private Dictionary<Int32, IAnnotation> moAnnotations;  // Collection of all annotation.

        /// <summary>
        /// At most one annotation is selected. SelectAnnotation, DeSelectAnnotation and
        /// DeleteAnnotation keep this reference in step with the annotations' Selected flags.
        /// </summary>
        private IAnnotation moSelectedAnnotation;
        /// <summary>
        /// Starts at 1. Only annotations whose PageNumber equals this value are painted or
        /// hit-tested.
        /// </summary>
        private Int32 miCurrentPageNumber;
        /// <summary>
        /// The zoom factors and offsets change only through UpdateScaleFactor and UpdateOffsets.
        /// Annotations scale their stored rectangles by the zoom first and then add the offsets.
        /// </summary>
        private Double mdbZoomFactorX;
        private Double mdbZoomFactorY;
        private Int32 miOffsetX;
        private Int32 miOffsetY;
        private bool mbShowUserInfo;
        private bool mbShowRedactContent;

        #endregion

        #region constructor

        public AnnotationManager(Graphics poGraphics)
        {
            moGraphics = poGraphics;
            // Initialize all object variables.
            miCurrentPageNumber = 1;
            mdbZoomFactorX = 1;
            mdbZoomFactorY = 1;
            miOffsetX = 0;
            miOffsetY = 0;
            mbShowUserInfo = true;
            mbShowRedactContent = true;
            moAnnotations = new Dictionary<Int32, IAnnotation>();

        }
        #endregion
        #region public member variables

        /// <summary>
        /// Returns the live dictionary. LoadAnnotations, BringToFront and SendToBack swap in a new
        /// instance, so a reference kept by a caller stops tracking the manager.
        /// </summary>
        public Dictionary<Int32, IAnnotation> Annotations
        {
            get { return moAnnotations; }
        }

        public Graphics GraphicSurface
        {
            get { return moGraphics; }
            // The quality settings are reapplied to each new surface; assigning null throws on the
            // first of them.
            set
            {
                moGraphics = value;

                moGraphics.SmoothingMode = SmoothingMode.HighQuality;
                moGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                moGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                moGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            }
        }

        public Int32 CurrentPageNumber
        {
            get { return miCurrentPageNumber; }
            set { miCurrentPageNumber = value; }
        }

        public Double ZoomFactorX
        {
            get { return mdbZoomFactorX; }
        }

        public Double ZoomFactorY
        {
            get { return mdbZoomFactorY; }
        }

        public Int32 OffsetX
        {
            get { return miOffsetX; }
        }

        public Int32 OffsetY
        {
            get { return miOffsetY; }
        }

        public bool ShowUserInfo
        {
            get { return mbShowUserInfo; }
            set { mbShowUserInfo = value; }
        }

        public bool ShowRedactContent
        {
            get { return mbShowRedactContent; }
            set
            {
                // Passing null skips the per-user permission check, so every loaded redaction
                // simply takes the new flag.
                mbShowRedactContent = value;
                ShowHideRedact(null);
            }
        }

        #endregion

        #region public functions

        /// <summary>
        /// Returns the ID of the topmost annotation on the current page that contains the point, or
        /// -1 when none does. Only a strictly higher ZOrder replaces the current pick, so among
        /// equal z-orders the first one enumerated wins. Example: if A (z 2) and B (z 5) both
        /// contain the point, the result is B's ID.
        /// </summary>
        public Int32 IsPointInAnnotation(Point poPoint)
        {
            Int32 liReturnVal = -1;
            Int32 liZOrder = 0;

            if (moAnnotations.Count > 0)
            {
                foreach (KeyValuePair<Int32, IAnnotation> loItem in moAnnotations)
                {
                    if (loItem.Value.PageNumber == miCurrentPageNumber && loItem.Value.IsPointContained(poPoint))
                    {
                        // For overlapping annotations, return annotation with highest z-order
                        if (liReturnVal == -1)
                        {
                            liReturnVal = loItem.Value.ID;
                            liZOrder = loItem.Value.ZOrder;
                        }
                        else if (loItem.Value.ZOrder > liZOrder)
                        {
                            liReturnVal = loItem.Value.ID;
                            liZOrder = loItem.Value.ZOrder;
                        }
                    }
                }
            }

            return liReturnVal;
        }

        /// <summary>
        /// Only the selected annotation's handles are tested; the result is -1 when nothing is
        /// selected.
        /// </summary>
        public Int32 IsPointInHandle(Point poPoint)
        {
            Int32 liReturnVal = -1;

            if (moSelectedAnnotation != null)
                liReturnVal = moSelectedAnnotation.IsPointInHandle(poPoint);

            return liReturnVal;
        }

        /// <summary>
        /// Returns null for types not listed, such as Line. A new redaction inherits the current
        /// ShowRedactContent flag without the permission check that loading applies. A signature is
        /// an AnnStamp whose StampType is Signature.
        /// </summary>
        public AnnBounded CreateBoundedAnnotation(UIAnnotationType peAnnType, Rectangle poInitialRect)
        {
            AnnBounded loReturnObj = null;
            AnnRedact loAnnRedact;
            AnnStamp loAnnStamp;

            switch (peAnnType)
            {
                case UIAnnotationType.Rectangle:
                    loReturnObj = new AnnRectangle(poInitialRect, this);
                    break;
                case UIAnnotationType.Ellipse:
                    loReturnObj = new AnnEllipse(poInitialRect, this);
                    break;
                case UIAnnotationType.Highlight:
                    loReturnObj = new AnnHilite(poInitialRect, this);
                    break;
                case UIAnnotationType.Redact:
                    loAnnRedact = new AnnRedact(poInitialRect, this);
                    loAnnRedact.ShowRedactContent = ShowRedactContent;
                    loReturnObj = loAnnRedact;
                    break;
                case UIAnnotationType.Note:
                    loReturnObj = new AnnNote(poInitialRect, this);
                    break;
                case UIAnnotationType.Bookmark:
                    loReturnObj = new AnnBookmark(poInitialRect, this);
                    break;
                case UIAnnotationType.Stamp:
                    loReturnObj = new AnnStamp(poInitialRect, this);
                    break;
                case UIAnnotationType.Signature:
                    loAnnStamp = new AnnStamp(poInitialRect, this);
                    loAnnStamp.StampType = UIStampType.Signature;
                    loReturnObj = loAnnStamp;
                    break;
                default:
                    break;
            }

            return loReturnObj;
        }

        /// <summary>
        /// Only Line is supported; every other type returns null.
        /// </summary>
        public AnnUnBounded CreateUnBoundedAnnotation(UIAnnotationType peAnnType, Point poInitialPoint)
        {
            AnnUnBounded loReturnObj = null;

            switch (peAnnType)
            {
                case UIAnnotationType.Line:
                    loReturnObj = new AnnLine(poInitialPoint, this);
                    loReturnObj.AnnotationManager = this;
                    break;
                default:
                    break;
            }

            return loReturnObj;
        }

        /// <summary>
        /// An ID of zero or less only clears the selection and returns null. A positive ID missing
        /// from the collection throws KeyNotFoundException after the previous selection has already
        /// been cleared.
        /// </summary>
        public IAnnotation SelectAnnotation(Int32 piAnnID)
        {
            DeSelectAnnotation();

            if (piAnnID > 0)
            {
                moAnnotations[piAnnID].Selected = true;
                moSelectedAnnotation = moAnnotations[piAnnID];
            }

            return moSelectedAnnotation;
        }

        public void DeSelectAnnotation()
        {
            // Looked up again by ID, so this throws if the selected annotation is no longer in the
            // collection.
            if (moSelectedAnnotation != null)
                 moAnnotations[moSelectedAnnotation.ID].Selected = false;

            moSelectedAnnotation = null;
        }

        //
        // Load all Annotation for the specified version from the database and generate Annotation collection
        //
        public void LoadAnnotations(SDK.SDKWrapper poSDKWrapper, Int32 piDocVersionID)
        {
            moAnnotations.Clear();
            moSelectedAnnotation = null;

            // The result replaces the dictionary cleared above, so the manager always ends up
            // holding a new instance.
            CAnnotations loAnns = poSDKWrapper.GetAnnotations(piDocVersionID, -1, new List<Int32>());
            moAnnotations = AnnotationManager.ConvertSDKAnnotationToUIAnnotation(loAnns, poSDKWrapper, this);

            // The wrapper is passed here, so each redaction shows its content only when the flag
            // is on and the logged-in user passes AllowRedactMove.
            ShowHideRedact(poSDKWrapper);
        }

        /// <summary>
        /// A null or empty input gives an empty dictionary, and unrecognised annotation types are
        /// skipped. Each branch copies ID, version, page, z-order, creator and date, then the
        /// fields specific to its type. A repeated OID makes Add throw ArgumentException.
        /// </summary>
        public static Dictionary<Int32, IAnnotation> ConvertSDKAnnotationToUIAnnotation(CAnnotations poSDKAnnotations, SDK.SDKWrapper poSDKWrapper, AnnotationManager poAnnMgr)
        {
            AnnRectangle loAnnRectangle = null;
            AnnEllipse loAnnEllipse = null;
            AnnHilite loAnnHilite = null;
            AnnRedact loAnnRedact = null;
            AnnStamp loAnnStamp = null;
            AnnBookmark loAnnBookmark = null;
            AnnNote loAnnNote = null;
            AnnLine loAnnLine = null;

            Dictionary<Int32, IAnnotation> loReturn = new Dictionary<Int32, IAnnotation>();

            if (poSDKAnnotations == null)
            {
                return loReturn;
            }
            if (poSDKAnnotations.Count == 0)
            {
                return loReturn;
            }

            foreach (CAnnotation loAnn in poSDKAnnotations)
            {
                switch ((AnnotationTypeEnum)loAnn.AnnotationType)
                {
                   case CoreConstants.AnnotationType.Bookmark:
                        loAnnBookmark = new AnnBookmark(new Rectangle(0, 0, 0, 0), poAnnMgr);
                        loAnnBookmark.ID = loAnn.OID;
                        loAnnBookmark.DocVersionID = loAnn.DocImage.EntityID;
                        loAnnBookmark.PageNumber = loAnn.PageNumber;
                        loAnnBookmark.AnnRect = AnnotationManager.GetAnnRectangle(loAnn);
                        loAnnBookmark.ZOrder = loAnn.Zorder;
                        loAnnBookmark.Creator = loAnn.Creator.Name;
                        loAnnBookmark.CreatedDate = loAnn.CreatedDate;
                        loAnnBookmark.Text = loAnn.Text;
                        loReturn.Add(loAnn.OID, loAnnBookmark);
                        break;
                    case CoreConstants.AnnotationType.Ellipse:
                        loAnnEllipse = new AnnEllipse(new Rectangle(0, 0, 0, 0), poAnnMgr);
                        loAnnEllipse.ID = loAnn.OID;
                        loAnnEllipse.DocVersionID = loAnn.DocImage.EntityID;
                        loAnnEllipse.PageNumber = loAnn.PageNumber;
                        loAnnEllipse.AnnRect = AnnotationManager.GetAnnRectangle(loAnn);
                        loAnnEllipse.ZOrder = loAnn.Zorder;
                        loAnnEllipse.Creator = loAnn.Creator.Name;
                        loAnnEllipse.CreatedDate = loAnn.CreatedDate;
                        loAnnEllipse.BorderWidth = Convert.ToInt32(loAnn.Properties.GetValue("BorderWidth"));
                        // The stored colour is an integer string; Color.FromArgb(int) reads it as
                        // 32-bit ARGB.
                        loAnnEllipse.Color = Color.FromArgb(Convert.ToInt32(loAnn.Properties.GetValue("Color")));
                        loReturn.Add(loAnn.OID, loAnnEllipse);
                        break;
                    case CoreConstants.AnnotationType.Hilite:
                        loAnnHilite = new AnnHilite(new Rectangle(0, 0, 0, 0), poAnnMgr);
                        loAnnHilite.ID = loAnn.OID;
                        loAnnHilite.DocVersionID = loAnn.DocImage.EntityID;
                        loAnnHilite.PageNumber = loAnn.PageNumber;
                        loAnnHilite.AnnRect = AnnotationManager.GetAnnRectangle(loAnn);
                        loAnnHilite.ZOrder = loAnn.Zorder;
                        loAnnHilite.Creator = loAnn.Creator.Name;
                        loAnnHilite.CreatedDate = loAnn.CreatedDate;
                        loAnnHilite.Color = Color.FromArgb(Convert.ToInt32(loAnn.Properties.GetValue("Color")));
                        loReturn.Add(loAnn.OID, loAnnHilite);
                        break;
                    case CoreConstants.AnnotationType.Line:
                        loAnnLine = new AnnLine(new Point(0, 0), poAnnMgr);
                        loAnnLine.ID = loAnn.OID;
                        loAnnLine.DocVersionID = loAnn.DocImage.EntityID;
                        loAnnLine.PageNumber = loAnn.PageNumber;
                        // A line has no rectangle; its end points come from the same
                        // Left/Top/Right/Bottom properties through GetAnnPath.
                        AnnotationManager.GetAnnPath(loAnnLine, loAnn);
                        loAnnLine.ZOrder = loAnn.Zorder;
                        loAnnLine.Creator = loAnn.Creator.Name;
                        loAnnLine.CreatedDate = loAnn.CreatedDate;
                        loAnnLine.BorderWidth = Convert.ToInt32(loAnn.Properties.GetValue("BorderWidth"));
                        loAnnLine.Color = Color.FromArgb(Convert.ToInt32(loAnn.Properties.GetValue("Color")));
                        loReturn.Add(loAnn.OID, loAnnLine);
                        break;
                    case CoreConstants.AnnotationType.Note:
                        loAnnNote = new AnnNote(new Rectangle(0, 0, 0, 0), poAnnMgr);
                        loAnnNote.ID = loAnn.OID;
                        loAnnNote.DocVersionID = loAnn.DocImage.EntityID;
                        loAnnNote.PageNumber = loAnn.PageNumber;
                        loAnnNote.AnnRect = AnnotationManager.GetAnnRectangle(loAnn);
                        loAnnNote.ZOrder = loAnn.Zorder;
                        loAnnNote.Creator = loAnn.Creator.Name;
                        loAnnNote.CreatedDate = loAnn.CreatedDate;
                        loAnnNote.Text = loAnn.Text;
                        loAnnNote.AnnFont = AnnotationManager.GenerateFont(loAnn);
                        loReturn.Add(loAnn.OID, loAnnNote);
                        break;

                    case CoreConstants.AnnotationType.Rectangle:
                        loAnnRectangle = new AnnRectangle(new Rectangle(0, 0, 0, 0), poAnnMgr);
                        loAnnRectangle.ID = loAnn.OID;
                        loAnnRectangle.DocVersionID = loAnn.DocImage.EntityID;
                        loAnnRectangle.PageNumber = loAnn.PageNumber;
                        loAnnRectangle.AnnRect = AnnotationManager.GetAnnRectangle(loAnn);
                        loAnnRectangle.ZOrder = loAnn.Zorder;
                        loAnnRectangle.Creator = loAnn.Creator.Name;
                        loAnnRectangle.CreatedDate = loAnn.CreatedDate;
                        loAnnRectangle.BorderWidth = Convert.ToInt32(loAnn.Properties.GetValue("BorderWidth"));
                        loAnnRectangle.Color = Color.FromArgb(Convert.ToInt32(loAnn.Properties.GetValue("Color")));
                        loReturn.Add(loAnn.OID, loAnnRectangle);
                        break;
                    case CoreConstants.AnnotationType.Redact:
                        loAnnRedact = new AnnRedact(new Rectangle(0, 0, 0, 0), poAnnMgr);
                        loAnnRedact.ID = loAnn.OID;
                        loAnnRedact.DocVersionID = loAnn.DocImage.EntityID;
                        loAnnRedact.PageNumber = loAnn.PageNumber;
                        loAnnRedact.AnnRect = AnnotationManager.GetAnnRectangle(loAnn);
                        loAnnRedact.ZOrder = loAnn.Zorder;
                        loAnnRedact.Creator = loAnn.Creator.Name;
                        loAnnRedact.CreatedDate = loAnn.CreatedDate;
                        loAnnRedact.Color = Color.FromArgb(Convert.ToInt32(loAnn.Properties.GetValue("Color")));
                        loReturn.Add(loAnn.OID, loAnnRedact);
                        break;
                    case CoreConstants.AnnotationType.Stamp:
                        loAnnStamp = new AnnStamp(new Rectangle(0, 0, 0, 0), poAnnMgr);
                        loAnnStamp.ID = loAnn.OID;
                        loAnnStamp.DocVersionID = loAnn.DocImage.EntityID;
                        loAnnStamp.PageNumber = loAnn.PageNumber;
                        loAnnStamp.AnnRect = AnnotationManager.GetAnnRectangle(loAnn);
                        loAnnStamp.ZOrder = loAnn.Zorder;
                        loAnnStamp.Creator = loAnn.Creator.Name;
                        loAnnStamp.CreatedDate = loAnn.CreatedDate;
                        loAnnStamp.Text = loAnn.Text;

                        // A stored image is wrapped in a ComStream. Without one, the stamp's Text
                        // is parsed as a template ID and its image is fetched. If ToStream returns
                        // null, the stream stays null.
                        ComStream loStream = null;
                        var loImage = loAnn.Image;
                        if (loImage != null)
                        {
                            var loTemp = loImage.ToStream();
                            if (loTemp != null)
                            {
                                loStream = new ComStream((System.Runtime.InteropServices.ComTypes.IStream)loTemp);
                            }
                        }
                        else
                        {
                            loStream = AnnotationHelper.FetchStampTemplateImage(poSDKWrapper, Convert.ToInt32(loAnnStamp.Text));
                        }
                        loAnnStamp.ImageStream = loStream;

                        // A missing StampType, or one that is not the name of a UIStampType
                        // member, falls back to General. Enum.IsDefined with a string matches
                        // member names case-sensitively, so an empty string or a numeric string
                        // also gives General.
                        string lsStampType = string.Empty;
                        if (loAnn.Properties.Exist("StampType"))
                        {
                            lsStampType = loAnn.Properties.GetValue("StampType");
                        }
                        UIStampType leUIStampType = UIStampType.General;
                        if (Enum.IsDefined(typeof(UIStampType), lsStampType))
                        {
                            leUIStampType = (UIStampType)Enum.Parse(typeof(UIStampType), lsStampType);
                        }
                        loAnnStamp.StampType = leUIStampType;

                        loReturn.Add(loAnn.OID, loAnnStamp);
                        break;
                    default:
                        break;
                }
                
               
            }
            return loReturn;
        }

        //
        // Add the new annotation to the collection
        //
        public void AddAnnotation(IAnnotation poAnnotation)
        {
            // Add throws on a duplicate ID, so the annotation must already have a unique ID.
            moAnnotations.Add(poAnnotation.ID, poAnnotation);
        }

        //
        // Update the annotation in the collection
        //
        public void UpdateAnnotation(IAnnotation poAnnotation)
        {
            // The indexer adds the annotation if its ID is absent.
            moAnnotations[poAnnotation.ID] = poAnnotation;
        }

        //
        // Delete the annotation from the collection
        //
        public void DeleteAnnotation(Int32 piAnnID)
        {
            // Removing an absent ID does nothing. When the deleted annotation is selected, the
            // reference is cleared but its Selected flag is not changed.
            if (moAnnotations.ContainsKey(piAnnID))
                moAnnotations.Remove(piAnnID);

            if (moSelectedAnnotation != null && moSelectedAnnotation.ID == piAnnID)
                moSelectedAnnotation = null;
        }

        //
        // Loop through the annotation collection and paint the annotation for the specified page number
        //
        public void Repaint()
        {
            // Paints in dictionary enumeration order; ZOrder itself is not read here.
            if (moAnnotations.Count > 0)
            {
                foreach (KeyValuePair<Int32, IAnnotation> loItem in moAnnotations)
                {
                    if (loItem.Value.PageNumber == miCurrentPageNumber)
                    {
                        loItem.Value.PaintAnn();
                    }
                }
            }
        }

        /// <summary>
        /// Compares labels case-insensitively across bookmarks on every page, skipping piAnnID so
        /// an annotation can keep its own label.
        /// </summary>
        public bool BookmarkLabelExists(Int32 piAnnID, string psLabel)
        {
            bool lbBookmarkLabelExists = false;

            foreach (KeyValuePair<Int32, IAnnotation> loItem in moAnnotations)
            {
                if (loItem.Value.Type == UIAnnotationType.Bookmark &&
                    loItem.Key != piAnnID &&
                    string.Compare(loItem.Value.Text, psLabel, true) == 0)
                {
                    lbBookmarkLabelExists = true;
                    break;
                }
            }

            return lbBookmarkLabelExists;
        }

        public void UpdateScaleFactor(Double pdbZoomFactorX, Double pdbZoomFactorY)
        {
            mdbZoomFactorX = pdbZoomFactorX;
            mdbZoomFactorY = pdbZoomFactorY;
        }

        public void UpdateOffsets (Int32 piOffsetX, Int32 piOffsetY)
        {
            miOffsetX = piOffsetX;
            miOffsetY = piOffsetY;
        }

        /// <summary>
        /// Renumbers every other annotation from 1 in current enumeration order and gives the
        /// target the highest number. Example: three annotations with z-orders 5, 2 and 9, where
        /// the target is the second, end up as 1, 2 and target 3. Annotations on all pages are
        /// counted, and a target not yet in the collection is added. The method returns true in
        /// every case.
        /// </summary>
        public bool BringToFront(IAnnotation poAnnotation)
        {
            Int32 liMaxZOrder = 0;
            Dictionary<Int32, IAnnotation> loAnnotations = new Dictionary<Int32, IAnnotation>();

            foreach (KeyValuePair<Int32, IAnnotation> loItem in moAnnotations)
            {
                if (loItem.Key != poAnnotation.ID)
                {
                    loItem.Value.ZOrder = ++liMaxZOrder;
                    loAnnotations.Add(loItem.Key, loItem.Value);
                }
            }

            poAnnotation.ZOrder = ++liMaxZOrder;
            loAnnotations.Add(poAnnotation.ID, poAnnotation);
            moAnnotations = loAnnotations;

            return true;
        }

        /// <summary>
        /// Mirrors BringToFront: the target gets 1 and is inserted first, and the others follow as
        /// 2, 3 and so on in their previous enumeration order.
        /// </summary>
        public bool SendToBack(IAnnotation poAnnotation)
        {
            Int32 liZOrder = 1;
            Dictionary<Int32, IAnnotation> loAnnotations = new Dictionary<Int32, IAnnotation>();

            poAnnotation.ZOrder = 1;
            loAnnotations.Add(poAnnotation.ID, poAnnotation);

            foreach (KeyValuePair<Int32, IAnnotation> loItem in moAnnotations)
            {
                if (loItem.Key != poAnnotation.ID)
                {
                    loItem.Value.ZOrder = ++liZOrder;
                    loAnnotations.Add(loItem.Key, loItem.Value);
                }
            }

            moAnnotations = loAnnotations;

            return true;
        }

        /// <summary>
        /// Returns true when IsUserOwner passes, meaning owner or super admin. Otherwise it returns
        /// true only when a share ACE names a user principal whose ID is the logged-in user's;
        /// group ACEs never match. The loop continues after a match, with no effect on the result.
        /// </summary>
        public static bool AllowRedactMove(SDK.SDKWrapper poSDKWrapper, Int32 piAnnID)
        {
            bool lbAllowRedactMove = false;

            // Check if user is owned or super

            if (IsUserOwner(poSDKWrapper, piAnnID, poSDKWrapper.LoggedInUser.UserID))
            {
                lbAllowRedactMove = true;
            }
            else
            {
                // Get the share ACEs of the annotation and look for the current user
                CEntityAccessAces loChangePermAces = poSDKWrapper.GetShareAces((int)dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation, piAnnID);

                if (loChangePermAces.Count > 0)
                {
                    foreach (CEntityAccessAce loAce in loChangePermAces)
                    {
                        if ((loAce.PrincipalAccess.SecurityPrincipal.PrincipalType == SecurityPrincipalTypeEnum.User) &&
                                (loAce.PrincipalAccess.SecurityPrincipal.ID == poSDKWrapper.LoggedInUser.UserID))
                        {
                            lbAllowRedactMove = true;
                        }
                    }
                }
            }

            return lbAllowRedactMove;
        }

        /// <summary>
        /// Fetches the annotation before the role check. A super admin always counts as owner;
        /// otherwise the owner must be a user principal with the given ID, so group ownership does
        /// not count.
        /// </summary>
        public static bool IsUserOwner(SDK.SDKWrapper poSDKWrapper, Int32 piAnnID, Int32 piUserID)
        {
            bool lbIsOwner = false;

            CAnnotation loAnn = poSDKWrapper.GetAnnotation(piAnnID);

            if (poSDKWrapper.IsUserInSuperAdminRole(piUserID))
            {
                lbIsOwner = true;
            }
            else
            {
                if ((loAnn.Owner.PrincipalType == SecurityPrincipalTypeEnum.User) &&
                        (loAnn.Owner.ID == piUserID))
                {
                    lbIsOwner = true;
                }
            }

            return lbIsOwner;
        }

        #endregion

        #region private functions

        /// <summary>
        /// Builds the rectangle from the edge coordinates. For example, Left 10, Top 20, Right 110
        /// and Bottom 70 give width 100 and height 50. A null value converts to 0, and a
        /// non-integer string throws FormatException.
        /// </summary>
        private static Rectangle GetAnnRectangle(CAnnotation poAnn)
        {
            Int32 liLeft = Convert.ToInt32(poAnn.Properties.GetValue("Left"));
            Int32 liTop = Convert.ToInt32(poAnn.Properties.GetValue("Top"));
            Int32 liRight = Convert.ToInt32(poAnn.Properties.GetValue("Right"));
            Int32 liBottom = Convert.ToInt32(poAnn.Properties.GetValue("Bottom"));

            Rectangle loAnnRect = Rectangle.FromLTRB(liLeft, liTop, liRight, liBottom);

            return loAnnRect;
        }

        /// <summary>
        /// The end points are stored both as properties and as a one-segment path.
        /// </summary>
        private static void GetAnnPath(AnnUnBounded loUIAnn, CAnnotation poAnn)
        {
            Int32 liLeft = Convert.ToInt32(poAnn.Properties.GetValue("Left"));
            Int32 liTop = Convert.ToInt32(poAnn.Properties.GetValue("Top"));
            Int32 liRight = Convert.ToInt32(poAnn.Properties.GetValue("Right"));
            Int32 liBottom = Convert.ToInt32(poAnn.Properties.GetValue("Bottom"));

            Point loStartPoint = new Point(liLeft, liTop);
            Point loEndPoint = new Point(liRight, liBottom);
            loUIAnn.StartPoint = new Point(liLeft, liTop);
            loUIAnn.EndPoint = new Point(liRight, liBottom);
            // The path types are 0 (start) then 1 (line), so the path is a single segment from start to end.
            loUIAnn.AnnPath = new GraphicsPath(new Point[] { loStartPoint, loEndPoint }, new byte[] { 0, 1 });
        }

        /// <summary>
        /// The font name and size always come from the properties, replacing the defaults. Each
        /// style flag is set only when its value is exactly "1", and the flags combine by OR.
        /// </summary>
        private static Font GenerateFont(CAnnotation poAnn)
        {
            string lsFontName = "Arial";
            float liFontSize = 8;
            FontStyle leFontStyle = FontStyle.Regular;

            lsFontName = poAnn.Properties.GetValue("FontName");
            liFontSize = Convert.ToSingle(poAnn.Properties.GetValue("FontSize"));

            if (poAnn.Properties.GetValue("FontBold") == @"1")
                leFontStyle |= FontStyle.Bold;
            if (poAnn.Properties.GetValue("FontItalic") == @"1")
                leFontStyle |= FontStyle.Italic;
            if (poAnn.Properties.GetValue("FontUnderline") == @"1")
                leFontStyle |= FontStyle.Underline;
            if (poAnn.Properties.GetValue("FontStrikeout") == @"1")
                leFontStyle |= FontStyle.Strikeout;

            Font loFont = new Font(lsFontName, liFontSize, leFontStyle);

            return loFont;
        }

        /// <summary>
        /// Applies the manager flag to every redaction. With a wrapper and the flag on, content is
        /// shown only if AllowRedactMove passes, which makes SDK calls for each redaction. Without
        /// a wrapper, the flag is copied as is.
        /// </summary>
        private void ShowHideRedact(SDK.SDKWrapper poSDKWrapper)
        {
            foreach (KeyValuePair<Int32, IAnnotation> loItem in moAnnotations)
            {
                if (loItem.Value.Type == UIAnnotationType.Redact)
                {
                    AnnRedact loAnnRedact = ((AnnRedact)loItem.Value);
                    loAnnRedact.ShowRedactContent = mbShowRedactContent;
                    if (mbShowRedactContent && poSDKWrapper != null)
                    {
                        loAnnRedact.ShowRedactContent = AnnotationManager.AllowRedactMove(poSDKWrapper, loAnnRedact.ID);
                    }
                }
            }
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Only drops the manager's references. The annotations and the Graphics object are not
        /// disposed here, and members that use the collection throw NullReferenceException after
        /// this call.
        /// </summary>
        public void Dispose()
        {
            moSelectedAnnotation = null;
            moAnnotations.Clear();
            moAnnotations = null;
        }
        #endregion

    }

}
