#region ***** Using *****

using idms20;
using dmsHelper;
using System;
using System.Collections.Generic;
using RENRATO.DMS.UIFilterFramework;
using RENRATO.DMS.Globals;
using System.Runtime.InteropServices;
using System.IO;
using WODCRYPTCOMLib;

#endregion

namespace RENRATO.DMS.SDK
{
    /// <summary>
    /// Class to wrap the SDK access for the UI. 
    /// This allows us to keep the SDK access as exclusive as possible and gives us a standardized access
    /// to the SDK
    /// </summary>
    public partial class SDKWrapper :IDisposable
    {
        #region ***** ConvertSDKQueryToUIFilter *****
        
        /// <summary>
        /// Gets the query and converts it to UIFilter form to be used by the
        /// UI.
        /// </summary>
        /// <param name="liQueryID">QueryID</param>
        /// <returns>uiFilter object.</returns>
        public UIFilter ConvertSDKQueryToUIFilter(int liQueryID)
        {
            UIFilter poUIFilter = null;
            CQueryListItem moQueryListItem = null;
            CQuery moQuery = null;

            // An unknown query ID makes the stored query null, and the method returns null rather
            // than throwing.
            moQueryListItem = this.moQueryManager.RetriveQuery(liQueryID);

            if (moQueryListItem != null)
            {
                moQuery = moQueryListItem.Query;

                poUIFilter = ConvertSDKQueryToUIFilter(moQuery);
            }

            return poUIFilter;
        }

        /// <summary>
        /// Converts a sdk query object to a UI filter
        /// </summary>
        /// <param name="poQuery">Query object</param>
        /// <returns>an Equivalent UI filter object</returns>
        public UIFilterFramework.UIFilter ConvertSDKQueryToUIFilter(CQuery poQuery)
        {
            UIFilter poUIFilter = null;

            // The entity is resolved from the query's schema name. If no entity matches, no filter
            // is built and null is returned.
            CEntity poEntity = GetEntityBySchemaName(((_CQuery)poQuery).EntityName);

            if (poEntity != null)
            {
                poUIFilter = new UIFilter();

                poUIFilter.EnityTypeCode = ((_CEntity)poEntity).EntityTypeCode;

                // A query without criteria yields a filter with only the entity type code and no
                // condition expression.
                if (((_CQuery)poQuery).Criteria != null)
                {
                    poUIFilter.ConditionExpression =
                        ConvertSDKConditionExpressionToUIConditionExpression(poEntity, ((_CQuery)poQuery).Criteria);
                }
            }

            return poUIFilter;
        }

        /// <summary>
        /// Converts an sdk query conditon expression to an UI conditi expression
        /// </summary>
        /// <param name="poEntity"></param>
        /// <param name="poConditionExpression"></param>
        /// <returns></returns>
        private UIFilterFramework.UIConditionExpression ConvertSDKConditionExpressionToUIConditionExpression(
            CEntity poEntity, 
            ConditionExpression poSDKConditionExpression)
        {
            UIConditionExpression poUIConditionExpression = new UIConditionExpression();

            poUIConditionExpression.Conditions = new List<UIFilterCondition>();

            // A logical operator other than And, Or or Xor leaves the UI expression's default
            // operator untouched.
            if (((_ConditionExpression)poSDKConditionExpression).LogicalOperator == LogicalOperatorEnum.dloAnd)
            {
                poUIConditionExpression.LogicalOperator = UILogicalOperator.ftAnd;
            }
            else if (((_ConditionExpression)poSDKConditionExpression).LogicalOperator == LogicalOperatorEnum.dloOr)
            {
                poUIConditionExpression.LogicalOperator = UILogicalOperator.ftOr;
            }
            else if (((_ConditionExpression)poSDKConditionExpression).LogicalOperator == LogicalOperatorEnum.loXor)
            {
                poUIConditionExpression.LogicalOperator = UILogicalOperator.ftXOr;
            }

            UIFilterCondition poUIFilterCondition = null;

            // Conditions whose attribute is not found on the entity are skipped silently, so the
            // UI filter can hold fewer conditions than the query.
            foreach (Condition poCondition in ((_Conditions)((_ConditionExpression)poSDKConditionExpression).Conditions))
            {
                IField poField = (IField)((_CFieldList)((_CEntity)poEntity).Attributes).GetAttributeBySchemaName(((_Condition)poCondition).AttributeName);

                if (poField != null)
                {
                    UIFieldTypes eFieldType = GetUIFieldTypeForSDKFieldType(poField);

                    UIConditionOperator eUIConditionOperator = ConvertSDKOperatorToUIOperator(((_Condition)poCondition).Operator);

                    poUIFilterCondition = new UIFilterCondition(((_Condition)poCondition).AttributeName, eFieldType, eUIConditionOperator);

                    // A null value adds nothing, which suits operators such as IsNull that take no
                    // operand.
                    if (((_Condition)poCondition).Value != null)
                    {
                        poUIFilterCondition.AddValue(((_Condition)poCondition).Value);
                    }

                    poUIConditionExpression.Conditions.Add(poUIFilterCondition);
                }
            }

            // Child expressions are converted recursively with the same entity. The child list is
            // created only when at least one child exists, so it stays null otherwise.
            if (((_ConditionExpression)poSDKConditionExpression).ConditionExpressions != null)
            {
                if (((_CConditionExpressions)((_ConditionExpression)poSDKConditionExpression).ConditionExpressions).Count > 0)
                {
                    poUIConditionExpression.ConditionExpressions = new List<UIConditionExpression>();

                    foreach (ConditionExpression poConditionExpression in ((_CConditionExpressions)((_ConditionExpression)poSDKConditionExpression).ConditionExpressions))
                    {
                        UIConditionExpression poChild =
                            ConvertSDKConditionExpressionToUIConditionExpression(poEntity, poConditionExpression);
                        poUIConditionExpression.ConditionExpressions.Add(poChild);
                    }
                }
            }

            return poUIConditionExpression;
        }


        /// <summary>
        /// Converts an SDK filter condition operator into an equivalent UI filter condition operator
        /// </summary>
        /// <param name="loConditionOperator"></param>
        /// <returns></returns>
        public UIConditionOperator ConvertSDKOperatorToUIOperator(ConditionOperatorEnum loConditionOperator)
        {
            // EqualTo is the fallback, so any SDK operator not listed in either switch is shown in
            // the UI as an equality test.
            UIConditionOperator oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.EqualTo;

            switch (loConditionOperator)
            {
                case ConditionOperatorEnum.coIsNotLike:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.IsNotLike;
                        break;
                    }

                case ConditionOperatorEnum.coIsLike:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.IsLike;
                        break;
                    }

                case ConditionOperatorEnum.coLike:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.Like;
                        break;
                    }

                case ConditionOperatorEnum.coIsNull:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.Null;
                        break;
                    }

                // coIsNullOrBlank, coIsBlank and coIsNull all become UIConditionOperator.Null.
                // The UI filter cannot tell them apart, so converting back would not reproduce the
                // original operator.
                case ConditionOperatorEnum.coIsNullOrBlank:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.Null;
                        break;
                    }

                case ConditionOperatorEnum.coInRange:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.InRange;
                        break;
                    }

                case ConditionOperatorEnum.coIsNotNullNorBlank:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotNull;
                        break;
                    }

                case ConditionOperatorEnum.coNotInRange:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotInRange;
                        break;
                    }

                case ConditionOperatorEnum.coNotLike:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotLike;
                        break;
                    }

                case ConditionOperatorEnum.coItemEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.EqualTo;
                        break;
                    }

                case ConditionOperatorEnum.coGreaterThanOrEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.GreaterThanEqualTo;
                        break;
                    }

                case ConditionOperatorEnum.coLessThanOrEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LessThanEqualTo;
                        break;
                    }

                case ConditionOperatorEnum.coIsBlank:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.Null;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralEquals:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralEquals;
                        break;
                    }

                case ConditionOperatorEnum.coStartsWith:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.BeginsWith;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralIsNull:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralIsNull;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralBetween:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralBetween;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralLike:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralLike;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralStartsWith:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralStartsWith;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralEndsIn:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralEndsIn;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralInRange:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralInRange;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralNotEquals:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralNotEquals;
                        break;
                    }

                case ConditionOperatorEnum.coGreaterThan:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.GreaterThan;
                        break;
                    }

                case ConditionOperatorEnum.coLessThan:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LessThan;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralLessThan:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralLessThan;
                        break;
                    }

                case ConditionOperatorEnum.coNotEnds_In:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.DoesNotEndWith;
                        break;
                    }

                case ConditionOperatorEnum.coNotStartsWith:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.DoesNotBeginWith;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralNotBetween:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralNotBetween;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralNotLike:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralNotLike;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralNotStartsWith:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralNotStartsWith;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralNotEnds_In:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralNotEndsIn;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralNotInRange:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralNotInRange;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralLessThanOrEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralLessThanOrEqualTo;
                        break;
                    }

                case ConditionOperatorEnum.coContains:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.Contains;
                        break;
                    }

                // coNotMatches and coMatches reuse IsNotLike and IsLike, so they share those UI
                // operators with coIsNotLike and coIsLike.
                case ConditionOperatorEnum.coNotMatches:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.IsNotLike;
                        break;
                    }

                case ConditionOperatorEnum.coMatches:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.IsLike;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralGreaterThan:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralGreaterThan;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralIsNotNull:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralIsNotNull;
                        break;
                    }

                case ConditionOperatorEnum.coLiteralGreaterThanOrEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LiteralGreaterThanOrEqualTo;
                        break;
                    }

                case ConditionOperatorEnum.coNotBetween:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotBetween;
                        break;
                    }

                case ConditionOperatorEnum.coEnds_In:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.EndsWith;
                        break;
                    }

                case ConditionOperatorEnum.coBetween:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.Between;
                        break;
                    }

                case ConditionOperatorEnum.coItemNotEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotEqualTo;
                        break;
                    }
            }

            // This second switch runs after the first. For every operator it shares with the first
            // switch it assigns the same UI value, so the result does not change. It is the only
            // place where coEqual and coNotEqual are mapped, to EqualTo and NotEqualTo.
            ConditionOperatorEnum leOperator = loConditionOperator;

            switch (leOperator)
            {
                case ConditionOperatorEnum.coLike:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.Like;
                        break;
                    }

                case ConditionOperatorEnum.coIsNull:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.Null;
                        break;
                    }

                case ConditionOperatorEnum.coIsNullOrBlank:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.Null;
                        break;
                    }

                case ConditionOperatorEnum.coInRange:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.InRange;
                        break;
                    }

                case ConditionOperatorEnum.coIsNotNullNorBlank:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotNull;
                        break;
                    }

                case ConditionOperatorEnum.coNotInRange:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotInRange;
                        break;
                    }

                case ConditionOperatorEnum.coNotLike:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotLike;
                        break;
                    }

                case ConditionOperatorEnum.coItemEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.EqualTo;
                        break;
                    }

                case ConditionOperatorEnum.coGreaterThanOrEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.GreaterThanEqualTo;
                        break;
                    }

                case ConditionOperatorEnum.coLessThanOrEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LessThanEqualTo;
                        break;
                    }

                case ConditionOperatorEnum.coGreaterThan:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.GreaterThan;
                        break;
                    }

                case ConditionOperatorEnum.coLessThan:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.LessThan;
                        break;
                    }

                case ConditionOperatorEnum.coItemNotEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotEqualTo;
                        break;
                    }

                case ConditionOperatorEnum.coNotEqual:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.NotEqualTo;
                        break;
                    }

                case ConditionOperatorEnum.ConditionOperatorEqualTo:
                    {
                        oUIConditionOperatorAsUIConditionOperator = UIConditionOperator.EqualTo;
                        break;
                    }
            }

            return oUIConditionOperatorAsUIConditionOperator;
        }
        #endregion

        #region ***** GetDocumentVersions  *****
        /// <summary>
        /// Query the document for all the Document Versions
        /// </summary>
        /// <param name="poQuery">have DM_Document as Entity Name</param>
        /// <returns>List of renditions</returns>
        public CDocImageList GetDocumentVersions(CQuery poQuery)
        {
            try
            {
                CDocImageList loVersions = null;

                // The query is cast to the helper interface the document manager expects; it
                // should target document versions.
                loVersions = this.moDocumentMgr.BulkRetriveDocVersions((dmsHelper.IQuery)poQuery);

                return loVersions;
            }
            catch (COMException ex)
            {
                // Errors are passed to the shared handler with the current error context and the
                // caller gets null.
                HandleSDKError(ex, this.meErrContext);
                return null;
            }
        }
        #endregion

        #region ***** GetDocumentVersion  *****
        /// <summary>
        /// Gets the Document Verion based on the VersionID
        /// Makes a call to the SDK
        /// </summary>
        /// <param name="piDocVersionID">ID of the version to retrive</param>
        /// <returns>CDocImaeVersion object</returns>
        public CDocImage GetDocumentVersion(int piDocVersionID)
        {
            try
            {
                CDocImage oDocImage = null;

                // Null is returned when the SDK throws a COMException, after the error is handled.
                oDocImage = this.moDocumentMgr.RetriveDocVersion(piDocVersionID);

                return oDocImage;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return null;
            }
        }
        #endregion        

        #region ***** AddNewVersion *****

        /// <summary>
        /// Ads  new version to 
        /// </summary>
        /// <param name="piDocumentID"></param>
        /// <param name="psFileName"></param>
        /// <param name="psComment"></param>
        /// <returns></returns>
        public bool AddNewVersion(int piDocumentID, string psFileName, string psComment)
        {
            // GetDocument is called without a null check here, so the overload below receives
            // whatever it returns.
            bool lRetStatus = false;

            try
            {
                IDocument poDocument;
                poDocument = GetDocument(piDocumentID);

                lRetStatus = AddNewVersion(poDocument, psFileName, psComment);

                return lRetStatus;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return lRetStatus;
            }
        }

        /// <summary>
        /// Add new Rendition to a document, which will
        /// register the document and create and add new version
        /// to the document.
        /// </summary>
        /// <param name="poDocument">Document to add the new rendition to</param>
        /// <param name="psFileName">path to the document to be loaded</param>
        /// <param name="psComment">comment for the document</param>
        /// <returns>bool to indicate the status of the operation</returns>
        public bool AddNewVersion(IDocument poDocument, string psFileName, string psComment)
        {
            // False on any failure, including a file that the SDK could not register.
            bool lRetStatus = false;

            try
            {
                // The file is loaded from disk into an image and registered with the document
                // manager before any version object exists. A version without a registered file is
                // never added.
                CImage poImage = new CImageClass();

                poImage.FromDisk(psFileName, string.Empty);

                CFile poFile = this.moDocumentMgr.RegisterFile(poImage, null);

                // Registration returning null ends the method with false and adds no version.
                if (poFile == null)
                {
                    return lRetStatus;
                }

                CDocImage poDocVersion = new CDocImageClass();

                poDocVersion.Comment = psComment;

                poDocVersion.File = poFile;

                // The version is bound to the document after its comment and file are set;
                // AddVersion then stores it.
                poDocVersion.BindToDocument((IEntity)poDocument);

                lRetStatus = this.moDocumentMgr.AddVersion(poDocVersion);

                return lRetStatus;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return lRetStatus;
            }
        }

        #endregion

        #region ***** DeleteDocVersion  *****
        /// <summary>
        /// Deletes the Document Verison which has the ID and logs in with "comment"
        /// This method calls the SDK for the same
        /// </summary>
        /// <param name="piVersionID">ID of document to be deleted</param>
        /// <param name="psComment">comment to be used to log in for this operation</param>
        /// <returns>bool</returns>
        public bool DeleteDocVersion(int piVersionID, string psComment)
        {
            bool lRetStatus = false;

            try
            {
                CEntityProxy poEntityProxy;

                // The entity type code enum is converted to int so the type-code/ID overload of
                // GetEntityProxy is used.
                poEntityProxy = GetEntityProxy(Convert.ToInt32(EntityTypeCodeEnum.dmDocVersionEntityTypeCode), piVersionID);

                // A proxy that could not be built makes the method return false without calling
                // the SDK.
                if (poEntityProxy != null)
                {
                    lRetStatus = this.moDocumentMgr.DeleteVersion((IEntity)poEntityProxy, psComment);
                }

                return lRetStatus;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return lRetStatus;
            }
        }
        #endregion

        #region ***** PromoteVersion  *****
        /// <summary>
        /// Promote a Document Version
        /// This method calls the SDK for the same 
        /// </summary>
        /// <param name="miDocument">Document to which the Rendition belongs to</param>
        /// <param name="miVersionID">Verion ID to be based on for the new Verion to be crated</param>
        /// <param name="psComment">comment to be used to indicate that its created because of promote operation</param>
        /// <returns></returns>
        public bool PromoteVersion(int miDocument, int piVersionID, string psComment)
        {
            bool lRetStatus = false;

            try
            {
                // The source version is looked up in the document's Versions collection by the
                // version ID as a string key.
                IDocument poDocument = GetDocument(miDocument);

                CDocImage oVersions = ((_CDocImageList)((_IDocument)poDocument).Versions).Item(piVersionID.ToString());

                // An unknown version ID leaves the result false without an error.
                if (oVersions != null)
                {
                    // We are going to create a copy of the file in the new file
                    CImage poImage = oVersions.Copy(false, string.Empty, "Promote Version");

                    CFile poFile = this.moDocumentMgr.RegisterFile(poImage, null);

                    // The new version is added only when the copied file was registered.
                    if (poFile != null)
                    {

                        CDocImage poVersion = new CDocImageClass();

                        poVersion.Comment = psComment;

                        poVersion.BindToDocument((IEntity)poDocument);

                        poVersion.File = poFile;

                        lRetStatus = this.moDocumentMgr.AddVersion(poVersion);
                    }

                }

                return lRetStatus;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return lRetStatus;
            }
        }
        #endregion

        #region ***** GetEnum  *****
        /// <summary>
        /// Gets the Enum List from the DB
        /// </summary>
        /// <param name="psEnumTypeName">EnumName to be retrieved</param>
        /// <returns>CEnum object</returns>
        public CEnum GetEnum(string psEnumTypeName)
        {
            try
            {
                CEnum oEnum = null;

                // The master database schema is searched first. The session database is used only
                // when the master returns null, so a name defined in both resolves to the master's
                // elements.
                oEnum = this.moSessionContext.MasterDB.Schema.BulkRetriveEnumElements(psEnumTypeName);

                if (oEnum == null)
                {
                    oEnum = this.moDB.Schema.BulkRetriveEnumElements(psEnumTypeName);
                }

                return oEnum;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return null;
            }
        }
        #endregion
        
        #region ***** SecurityLabel *****

        /// <summary>
        /// This method returns the list of Security Lable that are defined in the SDK.
        /// </summary>
        /// <param name="QUERY">if we dont have query object we will generate here with entity name to get security lable</param>
        /// <returns>CSecurityLabels</returns>
        public CSecurityLabels GetSecurityLabels(CQuery poQuery)
        {
            // The Deactivated = false condition is added to the caller's query object itself.
            // Reusing the same CQuery adds the condition again on each call. If the query's
            // criteria use Or or Xor, the added condition is combined by that operator rather than
            // being an extra And filter.
            try
            {
                CSecurityLabels poSecurityLabelList = null;

                // With no query supplied, one is built for the security label entity, so a null
                // argument lists all active labels.
                if (poQuery == null)
                {
                    poQuery = GenerateQueryObject(GetEntitySchemaName(EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode));
                }

                // Check if Deactivated Property has been set
                Condition poCondition = new ConditionClass();

                poCondition.AttributeName = "Deactivated";

                poCondition.Operator = ConditionOperatorEnum.coItemEqual;

                poCondition.Value = false;

                //If conditional expression is nil, set the value
                if (((_CQuery)poQuery).Criteria == null)
                {
                    ((_CQuery)poQuery).Criteria = new ConditionExpressionClass();
                }

                //Add the condition to the query criteria.
                ((_Conditions)((_ConditionExpression)((_CQuery)poQuery).Criteria).Conditions).Add(poCondition);

                poSecurityLabelList = this.moSecurityMgr.BulkRetriveSecurityLabels((dmsHelper.IQuery)poQuery);

                return poSecurityLabelList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// This method returns the Security Label given the Security Label ID.
        /// </summary>
        /// <param name="piSecurityLabelID"></param>
        /// <returns></returns>
        public CSecurityLabel GetSecurityLabel(int piSecurityLabelID)
        {
            try
            {
                CSecurityLabel poSecurityLabel = null;

                poSecurityLabel = this.moSecurityMgr.RetriveSecurityLabel(piSecurityLabelID);

                return poSecurityLabel;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// This method returns the Security Label Ace's for the Specified Security Label 
        /// </summary>
        /// <param name="poSecurityLabel"></param>
        /// <returns></returns>
        public CSecurityLabelAces GetSecurityLabelAces(int piSecurityLabelID)
        {
            try
            {
                CSecurityLabelAces poSecurityLabelAceList = null;

                // The label is passed as a proxy built from its ID, so the caller does not need a
                // loaded CSecurityLabel.
                CEntityProxy poSecurtiyLabelEntityProxy =
                        GetEntityProxy(EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode, piSecurityLabelID);

                poSecurityLabelAceList =
                        ((_CSecurityManager)moSecurityMgr).BulkRetriveSecurityLabelAce((IEntity)poSecurtiyLabelEntityProxy);

                return poSecurityLabelAceList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return null;
            }
        }

        /// <summary>
        /// This method saves the security label passed on to it in TBL_SECURITY_LUTX table 
        /// via the underlying SDK.
        /// This method is being used by
        ///        DAL
        ///               SaveSecurityLabel
        ///               AddSecurityLabel
        ///               UpdateSecurityLabel
        /// </summary>
        /// <param name="poSecurityLabel"></param>
        /// <returns>int value representing the ID field of the security label added to TBL_SECURITY_LUTX table</returns>
        public int SaveSecurityLabel(CSecurityLabel poSecurityLabel)
        {
            // Zero means nothing was saved or a COMException was handled. A positive value is the
            // new or updated label ID.
            int iSecLabelSaved = 0;

            try
            {
                iSecLabelSaved = this.moSecurityMgr.SaveSecurityLabel(poSecurityLabel);

                // The database is compacted only after a save that returned a positive ID and only
                // when a database object exists.
                if (iSecLabelSaved > 0 && this.moDB != null)
                {
                    ((_CDB)this.moDB).Compact();
                }

                return iSecLabelSaved;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return iSecLabelSaved;
            }
        }

        /// <summary>
        /// This method adds a SecurityLabelAce to TBL_SECURITY_LUTX via the underlying SDK
        /// This method is being used by
        ///         DAL
        ///             SaveSecurityLabelAce
        ///             AddSecurityLabelAce
        /// </summary>
        /// <param name="poSecurityLabelAce"></param>
        /// <returns></returns>
        public int SaveSecurityLabelAce(CSecurityLabelAce poSecurityLabelAce)
        {
            int iSecLabelSaved = 0;

            try
            {
                iSecLabelSaved = this.moSecurityMgr.SaveSecurityLabelAce(poSecurityLabelAce);

                // As in SaveSecurityLabel, compaction runs only after a successful save with a
                // database present.
                if (iSecLabelSaved > 0 && moDB != null)
                {
                    moDB.Compact();
                }

                return iSecLabelSaved;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return iSecLabelSaved;
            }
        }

        /// <summary>
        /// This method removes a Securitylabel Ace from TBL_SECURITY_LUTX via calling the underlyng SDK.
        /// This method is being User By 
        ///     DAL
        ///         RemoveSecurityLabelAceFromSecurityLabel
        /// </summary>
        /// <param name="piSecurityLabelAceID"></param>
        /// <returns></returns>
        public bool RemoveSecurityLabelAceFromSecurityLabel(int piSecurityLabelAceID)
        {
            bool isSecurityLabelAceDeleted = false;

            try
            {
                // The ACE is addressed by its own entity type code and ID, not through its parent
                // label.
                CEntityProxy loSecurityLabelAceEntityProxy =
                    GetEntityProxy(EntityTypeCodeEnum.dmSecurityLabelAceEntityTypeCode, piSecurityLabelAceID);

                isSecurityLabelAceDeleted = this.moSecurityMgr.DeleteSecurityLabelAce((IEntity)loSecurityLabelAceEntityProxy);

                return isSecurityLabelAceDeleted;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return isSecurityLabelAceDeleted;
            }
        }

        /// <summary>
        /// This method sets the Security label for the specified Entity type and Entity ID
        /// by calling the underlyng SDK
        /// this method is being used by
        ///     BLL
        ///         SecuirtyAccess
        ///           SetSecurityLabel
        ///           SetSecurityLabelSetting
        /// </summary>
        /// <param name="piSecurityLabelID"></param>
        /// <param name="piEntityTypeCode"></param>
        /// <param name="piEntityItemID"></param>
        /// <returns></returns>
        public bool SetSecurityLabel(int piSecurityLabelID, int piEntityTypeCode, int piEntityItemID)
        {
            bool isSecurityLabelAssociated = false;

            try
            {

                //Note the order of passing the projy. It is very different from others in the sense
                //that the typecode and ID of the securitylabel are the second one. WATCH OUT
                //e.g: in this sense rest of the methods are consistent in taking EntityTypeCode and itemsID
                //in that order
                CEntityProxy poSecurityLabelEntityProxy =
                    GetEntityProxy(EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode, piSecurityLabelID);


                CEntityProxy poEntityTargetProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);

                
                isSecurityLabelAssociated =
                        ((_CSecurityManager)moSecurityMgr).SetSecurityLabel((IDB)this.moDB, 
                        (IEntity)poEntityTargetProxy, 
                        (IEntity)poSecurityLabelEntityProxy);


                //Unlike UnsetSeculrityLabel, setscurity lable causes a commit to datanase after the 
                //association
                //therfore we are not explicitly invoking Commit.

                return isSecurityLabelAssociated;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return isSecurityLabelAssociated;
            }
        }

        /// <summary>
        /// This method removes the securiylabel association from an Entity via 
        /// invoking the underlying SDK
        /// This method is being used by 
        ///     DAL
        ///         SecurityAccessSelection
        ///             UnSetSecurityLabel
        /// </summary>
        /// <param name="piEntityTypeCode"></param>
        /// <param name="piEntityItemID"></param>
        /// <returns></returns>
        public bool UnSetSecurityLabel(int piEntityTypeCode, int piEntityItemID)
        {
            bool isSecurityLabelUnassociated = false;

            try
            {

                // Only the target item is needed; the SDK removes whatever label it carries.
                // Unlike setting a label, this call is not described as committing on its own.
                CEntityProxy poEntityTargetProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);

                isSecurityLabelUnassociated = ((_CSecurityManager)moSecurityMgr).RemoveSecurityLabel((IDB)this.moDB,
                        (IEntity)poEntityTargetProxy);


                return isSecurityLabelUnassociated;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return isSecurityLabelUnassociated;
            }
        }

        /// <summary>
        /// This method associates Documents/DocVersions/Shortcuts to a securitylabel
        /// invoking the underlying SDK
        /// This method is being used by 
        /// DAl
        ///       SetContentSecurityabel
        ///       
        /// </summary>
        /// <param name="piSecurityLabelID"></param>
        /// <param name="piEntityTypeCode"></param>
        /// <param name="piEntityItemID"></param>
        /// <returns></returns>
        public bool SetContentSecurityabel(int piSecurityLabelID, int piEntityTypeCode, int piEntityItemID)
        {
            // Same argument order as SetSecurityLabel: the database, then the target item, then
            // the label proxy. False means either the SDK refused the association or a
            // COMException was handled.
            bool lRetStatus = false;

            try
            {
                CEntityProxy oSecurityLabel;
                CEntityProxy oEntity;

                // Add the association between the item and security lable
                oSecurityLabel = GetEntityProxy(EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode, piSecurityLabelID);
                oEntity = GetEntityProxy(piEntityTypeCode, piEntityItemID);

                // Note the order of passing the projy. It is very different from others in the sense
                // that the typecode and ID of the securitylabel are the second one. WATCH OUT
                // e.g: in this sense rest of the methods are consistent in taking EntityTypeCode and itemsID
                // in that order
                lRetStatus = this.moSecurityMgr.SetContentSecurityLabel((IDB)this.moDB, (IEntity)oEntity, (IEntity)oSecurityLabel);


                //Unlike UnsetSeculrityLabel, setscurity lable causes a commit to datanase after the 
                //association
                //therfore we are not explicitly invoking Commit.

                return lRetStatus;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return lRetStatus;
            }

        }


        /// <summary>
        /// In the business layer methods will not perform "hard" delete
        /// rather will peform "soft" delete. We are not using SDK here to perform the "hard" delete
        /// </summary>
        /// <param name="piSecurityLabelID"></param>
        /// <returns></returns>
        public bool DeleteSecurityLabels(int piSecurityLabelID)
        {
            // A soft delete: the label is deactivated with an empty comment, not removed.
            // GetSecurityLabels then leaves it out through its Deactivated = false filter.
            bool lRetStatus = false;

            try
            {

                CEntityProxy oSecurityLabel = null;

                oSecurityLabel = GetEntityProxy(EntityTypeCodeEnum.dmSecurityLabelEntityTypeCode, piSecurityLabelID);

                lRetStatus = moSecurityMgr.DeactivateSecurityLabel((IEntity)oSecurityLabel, string.Empty);

                // Compaction follows only a successful deactivation.
                if (lRetStatus && this.moDB != null)
                {
                    //Once its sucessfully dleted then commit
                    ((_CDB)this.moDB).Compact();
                }

                return lRetStatus;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return lRetStatus;
            }
        }
        #endregion

        #region ***** Security Principal and Principal Access *****

        /// <summary>
        /// This method creates a security principal based on the userID or groupID passed in, and the 
        /// principal type passed in.
        /// 
        /// For asscoaition, this method will look for the listPrincipalName local in this class for 
        /// retreiving the corresponding uer name or group name based on the type and the ID specified.
        /// 
        /// This method has to be called after we have populated the user/group Lookup
        /// </summary>
        /// <param name="piPrincipalID"></param>
        /// <param name="pePrincipalType"></param>
        /// <returns></returns>
        public CSecurityObjectProxy CreateSecurityPrincipal(int piPrincipalID,
                                                            SecurityPrincipalTypeEnum pePrincipalType)
        {
            // Names come from the local user and group lookups, not from the SDK. Those lookups
            // must be filled before this is called. A principal type other than group or user,
            // or an ID they do not hold (the user cache keeps active users only), leaves the name
            // empty.
            string liPrincipalName = string.Empty;

            switch (pePrincipalType)
            {
                case SecurityPrincipalTypeEnum.Group:
                    {
                        //Note we always get it from Lookup and do not find a actual SDK
                        //calss or access method for this
                        if (this.moGroupNameList.ContainsKey(piPrincipalID))
                            liPrincipalName = this.moGroupNameList[piPrincipalID];
                        break;
                    }

                case SecurityPrincipalTypeEnum.User:
                    {
                        if (this.moUserNameList.ContainsKey(piPrincipalID))
                            liPrincipalName = this.moUserNameList[piPrincipalID];
                        break;
                    }
            }



            CSecurityObjectProxy oSecurityObjectProxy = CreateSecurityPrincipal(
                                                                piPrincipalID,
                                                                liPrincipalName,
                                                                pePrincipalType);

            return oSecurityObjectProxy;
        }

        /// <summary>
        /// This method creates a principal in SDK given the principalType and ID
        /// </summary>
        /// <param name="piPrincipalID"></param>
        /// <param name="psPrincipalName"></param>
        /// <param name="pePrincipalType"></param>
        /// <returns></returns>
        public CSecurityObjectProxy CreateSecurityPrincipal( int piPrincipalID,
                                                                    string psPrincipalName,
                                                                    SecurityPrincipalTypeEnum pePrincipalType)
        {
            // Only ID, name and type are set. The proxy is not saved by this method; it becomes
            // meaningful once attached to an ACE.
            CSecurityObjectProxy oSecurityObjectProxyForPrincipal = new CSecurityObjectProxyClass();

            ((_CSecurityObjectProxy)oSecurityObjectProxyForPrincipal).ID = piPrincipalID;

            ((_CSecurityObjectProxy)oSecurityObjectProxyForPrincipal).Name = psPrincipalName;

            ((_CSecurityObjectProxy)oSecurityObjectProxyForPrincipal).PrincipalType = pePrincipalType;

            return oSecurityObjectProxyForPrincipal;
        }

        /// <summary>
        /// Gets the combination of all the permission bits
        /// </summary>
        public PermissionEnum AllPermissionBits
        {
            get
            {
                // Fifteen flags OR'ed into one mask. GetPermissionBitForPrivilegeGroup returns
                // this mask for privilege groups it does not map.
                return PermissionEnum.pView |
                       PermissionEnum.pModify |
                       PermissionEnum.pAdd |
                       PermissionEnum.ListContentsBit |
                       PermissionEnum.pLink |
                       PermissionEnum.ReadPermissionsBit |
                       PermissionEnum.WritePermissionsBit |
                       PermissionEnum.pDelete |
                       PermissionEnum.LaunchBit |
                       PermissionEnum.TransferBit |
                       PermissionEnum.FullTransferBit |
                       PermissionEnum.ReadHistoryBit |
                       PermissionEnum.ChangeOwnerBit |
                       PermissionEnum.pAnnotate |
                       PermissionEnum.DeleteHistoryBit;
            }
        }

        /// <summary>
        /// This method returns the permission bit that is required for the specified privilege group.
        /// If the privilege group is not known, all the permission bits are returned.
        /// </summary>
        /// <param name="pePrivilegeGroup"></param>
        /// <returns></returns>
        public PermissionEnum GetPermissionBitForPrivilegeGroup(PrivilegeGroupEnum pePrivilegeGroup)
        {
            // Starting from all bits means an unlisted privilege group maps to the full mask, not
            // to no permission. A new group added to the enum without a case here would grant
            // everything.
            PermissionEnum lePermission = AllPermissionBits;

            switch (pePrivilegeGroup)
            {
                // Document, folder and plain read privileges all collapse to the single ReadBit.
                case PrivilegeGroupEnum.pgViewDocument:
                case PrivilegeGroupEnum.pgViewFolder:
                case PrivilegeGroupEnum.pgRead:
                    {
                        lePermission = PermissionEnum.pView;
                        break;
                    }

                case PrivilegeGroupEnum.pgChangeOwner:
                    {
                        lePermission = PermissionEnum.ChangeOwnerBit;
                        break;
                    }

                case PrivilegeGroupEnum.pgWritePermissions:
                    {
                        lePermission = PermissionEnum.WritePermissionsBit;
                        break;
                    }

                // Every list privilege, whatever the container kind, maps to ListContentsBit.
                case PrivilegeGroupEnum.pgListFolder:
                case PrivilegeGroupEnum.pgListCabinet:
                case PrivilegeGroupEnum.pgListDrawer:
                case PrivilegeGroupEnum.pgListQuery:
                case PrivilegeGroupEnum.pgListContents:
                    {
                        lePermission = PermissionEnum.ListContentsBit;
                        break;
                    }

                case PrivilegeGroupEnum.pgTransfer:
                    {
                        lePermission = PermissionEnum.TransferBit;
                        break;
                    }

                case PrivilegeGroupEnum.pgFullTransfer:
                    {
                        lePermission = PermissionEnum.FullTransferBit;
                        break;
                    }

                case PrivilegeGroupEnum.pgLink:
                    {
                        lePermission = PermissionEnum.pLink;
                        break;
                    }

                // Adding a document or folder is treated as plain CreateBit.
                case PrivilegeGroupEnum.pgAddDocument:
                case PrivilegeGroupEnum.pgAddFolder:
                case PrivilegeGroupEnum.pgCreate:
                    {
                        lePermission = PermissionEnum.pAdd;
                        break;
                    }

                case PrivilegeGroupEnum.pgLaunch:
                    {
                        lePermission = PermissionEnum.LaunchBit;
                        break;
                    }

                case PrivilegeGroupEnum.pgReadPermissions:
                    {
                        lePermission = PermissionEnum.ReadPermissionsBit;
                        break;
                    }

                case PrivilegeGroupEnum.pgDeleteHistory:
                    {
                        lePermission = PermissionEnum.DeleteHistoryBit;
                        break;
                    }

                case PrivilegeGroupEnum.pgApplyAnnotation:
                    {
                        lePermission = PermissionEnum.pAnnotate;
                        break;
                    }

                case PrivilegeGroupEnum.pgDelete:
                    {
                        lePermission = PermissionEnum.pDelete;
                        break;
                    }

                case PrivilegeGroupEnum.pgReadHistory:
                    {
                        lePermission = PermissionEnum.ReadHistoryBit;
                        break;
                    }

                // Modifying a document or folder is treated as plain WriteBit.
                case PrivilegeGroupEnum.pgModifyDocument:
                case PrivilegeGroupEnum.pgModifyFolder:
                case PrivilegeGroupEnum.pgWrite:
                    {
                        lePermission = PermissionEnum.pModify;
                        break;
                    }
            }

            return lePermission;
        }

        /// <summary>
        /// This method creates a CAce object for a specified permission
        /// </summary>
        /// <param name="piPrincipalID"></param>
        /// <param name="pePrincipalType"></param>
        /// <param name="pePermission"></param>
        /// <returns></returns>
        public CAce CreatePrincipalAccess(int piPrincipalID,
                                            SecurityPrincipalTypeEnum pePrincipalType,
                                             PermissionEnum pePermission)
        {

            // The ACE carries exactly one permission value. Pass a combined mask such as
            // AllPermissionBits to grant several rights in one entry.
            CAce oPrincipalAccess = new CAceClass();

            CSecurityObjectProxy oSecurityPrincipal =
                CreateSecurityPrincipal(piPrincipalID, pePrincipalType);


            ((_CAce)oPrincipalAccess).SecurityPrincipal = (ISecurityPrincipal)oSecurityPrincipal;

            ((_CAce)oPrincipalAccess).SetPermissionBit = pePermission;

            return oPrincipalAccess;

        }

        /// <summary>
        /// This method generates a new CEntityAccessAce object and applies the permissions on it
        /// </summary>
        /// <param name="peAceType"></param>
        /// <param name="loEntityToSecure"></param>
        /// <param name="poSecurityPrincipal"></param>
        /// <param name="pePermission"></param>
        /// <returns>CEntityAccessAce object</returns>

        public CEntityAccessAce CreateCEntityAccessAce(AceTypeEnum peAceType,
                                                              IEntity loEntityToSecure,
                                                              ISecurityPrincipal poSecurityPrincipal,
                                                              PermissionEnum pePermission)
        {

            // The ACE is bound to its target before the principal and permission are set on its
            // PrincipalAccess. Nothing is written to the database here; Restrict does that.
            CEntityAccessAce oEntityAccessAce = new CEntityAccessAceClass();


            ((_CEntityAccessAce)oEntityAccessAce).AceTypeMask = peAceType;

            ((_CEntityAccessAce)oEntityAccessAce).BindToTarget((_IEntity)loEntityToSecure);

            ((_CAce)((_CEntityAccessAce)oEntityAccessAce).PrincipalAccess).SecurityPrincipal = (_ISecurityPrincipal)poSecurityPrincipal;

            ((_CAce)((_CEntityAccessAce)oEntityAccessAce).PrincipalAccess).SetPermissionBit = pePermission;


            return oEntityAccessAce;

        }

        #endregion

        #region ***** Bulk Apply *****

        /// <summary>
        /// This method restricts single item and applies the CEntityAccessAce object that was passed to it.
        /// This method is to be used by BLL -> SecurityAccess.cs
        /// </summary>
        /// <param name="poAce"></param>
        /// <param name="piEntityTypeCode"></param>
        /// <param name="piEntityItemID"></param>
        /// <returns></returns>
        public bool Restrict(int piEntityTypeCode, int piEntityItemID, CAce poAce)
        {
            // Returns false both when the SDK rejects the restriction and when a COMException was
            // handled.
            bool lRetStatus = false;

            try
            {
                CEntityProxy oEntityProxy;
                CEntityAccessAce oCEntityAccessAce;

                // A fresh entity ACE is rebuilt from the supplied ACE's principal and
                // PermissionBitMask. Any other settings on poAce are not carried over.
                oEntityProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);

                oCEntityAccessAce = CreateCEntityAccessAce(
                                                AceTypeEnum.acEntityAccessAceType,
                                                (IEntity)oEntityProxy,
                                                (ISecurityPrincipal)((_CAce)poAce).SecurityPrincipal,
                                                (PermissionEnum)((_CAce)poAce).PermissionBitMask);

                //Apply restriction as given
                lRetStatus = this.moSecurityMgr.Restrict((IDB)this.moDB, oCEntityAccessAce);

                return lRetStatus;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return lRetStatus;
            }
        }
        #endregion

        #region ***** GetRestrictAce  *****
        /// <summary>
        /// Retrieves the set of ACE's with which a single item is restricted
        /// by calling the underlying SDK. 
        /// </summary>
        /// <param name="piEntityTypeCode"> indicates the entityType to whcih to restrict</param>
        /// <param name="piEntityItemID">ID of the item . . . </param>
        /// <returns>CEntityAccessAces</returns>

        public CEntityAccessAces GetRestrictAces(int piEntityTypeCode, int piEntityItemID)
        {
            try
            {
                CEntityAccessAces poEntityAccessAce = null;

                // The item is addressed by type code and ID through a proxy, so it does not have
                // to be loaded first.
                CEntityProxy oEntityProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);


                // Returns null when a COMException was handled, so callers cannot tell an error
                // from an item with no restrictions.
                poEntityAccessAce = ((_CSecurityManager)moSecurityMgr).BulkRetriveRestrictAce((IDB)this.moDB, (IEntity)oEntityProxy);

                return poEntityAccessAce;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, this.meErrContext);
                return null;
            }
        }

        #endregion
    }
}
