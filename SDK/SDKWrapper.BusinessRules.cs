using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Collections;
using System.Data.SqlClient;
using System.Linq;


namespace RENRATO.DMS.SDK
{
    public partial class SDKWrapper : IDisposable
    {
        /// <summary>
        /// Finds the relationship on the data list item link entity that joins it to the entity
        /// named by psPrimaryEntity. Returns null if no relationship matches or an engine error is
        /// reported.
        /// </summary>
        public idms20.CRelationship GetEntityRelationship(string psPrimaryEntity, string psSecondaryEntity)
        {
            try
            {
                idms20.CRelationship oRelationship = null;

                int liRelID = 0;

                string sEntityName = string.Empty;

                // Only "itFolder" and "itTag" are mapped. Any other value leaves sEntityName
                // empty, so a relationship is found only if one of its entity names is itself
                // empty.
                if (psPrimaryEntity == "itFolder")
                {
                    sEntityName = "VirtualFolder";
                }
                else if (psPrimaryEntity == "itTag")
                {
                    sEntityName = "Tag";
                }

                // The relationships are read from the data list item link schema entity, not from
                // the primary entity passed in.
                idms20.CEntity oEntity = GetEntityByKey(Globals.EntitySchemaType.UserDefined, "entityschemaname",
                    GetEntitySchemaName(dmsHelper.EntityTypeCodeEnum.DataListItemLink));

                foreach (idms20.CRelationship oRel in oEntity.Relationship)
                {
                    // A match on either end counts, so the relationship is found whether the
                    // mapped entity is its primary side or its related side. Names are compared
                    // without regard to case.
                    if (oRel.PrimaryEntityName.Equals(sEntityName, StringComparison.CurrentCultureIgnoreCase)
                        || oRel.RelatedEntityName.Equals(sEntityName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        liRelID = oRel.OID;
                        // The first matching relationship wins. Any later relationship that would
                        // also match is ignored.
                        break;
                    }
                }

                // Zero means nothing matched, and the method returns null without indexing the
                // collection. This test assumes real relationship OIDs are positive.
                if (liRelID > 0)
                {
                    // The collection is keyed by the OID as a string, so the ID found above is
                    // converted back to text for the lookup.
                    oRelationship = oEntity.Relationship.Item(liRelID.ToString());
                }
                return oRelationship;

            }
            catch (COMException ex)
            {
                // Every COMException is routed to the shared handler, and the caller gets null.
                // Callers must therefore treat null as both "not found" and "failed".
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        #region "Document Type Business Rules                                            "

        /// <summary>
        /// Retrieves a Document Type item (new/saved)  based upon Type Code and Item ID for 
        /// Document Profile/Attribute Modification
        /// This will not retrieve the actual document, only the Profile and Attribute
        /// </summary>
        /// <param name="piEntityTypeCode">Document Type Code for which the item is requested</param>
        /// <param name="piDocTypeItemID">Document Type ItemID to be retrieved</param>
        /// <returns>Retrieved Document Type object, else null</returns>
        public idms20.CDocType GetDocumentTypeItem(int piEntityTypeCode, int piDocTypeItemID)
        {
            try
            {
                idms20.CDocType oDocType = null;
                // Only the profile and attributes are loaded here, not the document content.
                oDocType = moDocumentMgr.RetriveTypedDocument(piEntityTypeCode, piDocTypeItemID);
                return oDocType;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Creates a new Document Type Item for the specified Item Type Code
        /// Used to create a new Document of a specified type 
        /// </summary>
        /// <param name="piEntityTypeCode">Document Type Code for which new item is to be created</param>
        /// <returns>New Document Type Object</returns>
        public idms20.CDocType CreateNewDocTypeItem(int piEntityTypeCode)
        {
            try
            {
                idms20.CDocType oDocType = null;
                oDocType = moDocumentMgr.CreateTypedDocument(piEntityTypeCode);
                return oDocType;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Saves a Document Type Item
        /// Document could be added or modified 
        /// </summary>
        /// <param name="poDocType">Document to be saved</param>
        /// <returns>Saved Document Item ID</returns>
        public int SaveDocumentTypeItem(idms20.CDocType poDocType)
        {
            try
            {
                int liDocDataItemID = 0;
                // The typed document is saved through its document interface, using the same save
                // call as SaveDocument.
                liDocDataItemID = moDocumentMgr.SaveDocument((idms20.IDocument)poDocType);

                return liDocDataItemID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                // Zero is returned both when the engine fails and when it returns no ID.
                return 0;
            }
        }

        /// <summary>
        /// Saves a Document Type Item
        /// Document could be added or modified 
        /// </summary>
        /// <param name="poDocument">Document to be saved</param>
        /// <returns>Saved Document Item ID</returns>
        public int SaveDocument(idms20.IDocument poDocument)
        {
            try
            {
                int liDocDataItemID = 0;
                liDocDataItemID = moDocumentMgr.SaveDocument(poDocument);

                return liDocDataItemID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return 0;
            }
        }
        #endregion

        #region "Stack Business Rules                                                    "

        /// <summary>
        /// Return all stacks based upon the search query
        /// </summary>
        /// <param name="poQuery">Query parameters to fetch the DataListItems</param>
        /// <returns>List of DataListItems</returns>
        public idms20.CDataList GetStackList(idms20.CQuery poQuery)
        {
            try
            {
                idms20.CDataList oStackList = null;
                // The query is passed through unchanged. A null query, or one for another entity,
                // is handled by the engine.
                oStackList = moDataManager.BulkRetriveDataListItem((dmsHelper.IQuery)poQuery);
                return oStackList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Return the Stack for the specified Stack ID
        /// </summary>
        /// <param name="miEntityTypeCode">DataListItem Type Code of the requested DLI</param>
        /// <param name="piStackID">DataListItem ID of the requested DLI to be returned</param>
        /// <returns> Requested DataListItem (within DataList) else null</returns>
        public idms20.CDataListItem GetStack(int miEntityTypeCode, int piStackID)
        {
            try
            {
                idms20.CDataListItem oStackItem = null;
                oStackItem = moDataManager.RetriveDataListItem(miEntityTypeCode, piStackID);
                return oStackItem;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Returns new DataList Item (Stack) with properties set to defaults
        /// </summary>
        /// <param name="piEntityTypeCode">Type of DataListItem to create</param>
        /// <returns>DataListItem (Dataset) with properties set to Defaults</returns>
        public idms20.CDataListItem CreateNewStack(int piEntityTypeCode)
        {
            try
            {
                idms20.CDataListItem oDataListItem = null;
                oDataListItem = moDataManager.CreateDataListItem(piEntityTypeCode);
                return oDataListItem;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Create or modify a Stack (DataList Item)
        /// </summary>
        /// <param name="poStack">DataListItem to be Created or Modified</param>
        /// <returns> DataListItemID of Created/Modified DataListItem</returns>
        public int SaveStack(idms20.CDataListItem poStack)
        {
            try
            {
                int liStackItemID = 0;
                liStackItemID = moDataManager.SaveDataListItem(poStack);

                return liStackItemID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return 0;
            }
        }

        /// <summary>
        /// Delete the requested DataListItem (Stack)
        /// </summary>
        /// <param name="poUIEntityItem">UIEntity Item with TypeCode and ItemID of the DataListItem to be deleted</param>
        /// <param name="psReason">Reason for deletion</param>
        /// <returns> True if the DataListItem deletion is successful</returns>
        public bool DeleteStack(Globals.UIEntityItem poUIEntityItem, string psReason)
        {
            bool blnRes = false;

            try
            {
                // Deletion goes through an entity proxy built from the UI item's type code and ID,
                // together with the supplied reason.
                idms20.CEntityProxy oEntProxy = GetEntityProxy(poUIEntityItem.EntityTypeCode,
                                                                          poUIEntityItem.EntityItemID);
                blnRes = moDataManager.DeleteDataListItem((idms20.IEntity)oEntProxy, psReason);
                return blnRes;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return blnRes;
            }
        }

        /// <summary>
        /// Link the Stacks (DataList Item)
        /// </summary>
        /// <param name="poSrcEntityItem">Source/Parent DataList</param>
        /// <param name="poDstEntityItem">Dest/Child DataList which is to be linked</param>
        /// <returns>Link ID once the Link is established</returns>
        public int LinkStackTo(Globals.UIEntityItem poSrcEntityItem, Globals.UIEntityItem poDstEntityItem)
        {
            // Zero is returned when the link is not saved or an engine error occurs. Otherwise the
            // value is the new link ID.
            int liRelId = 0;
            try
            {
                idms20.CEntityLink oEntLink = new idms20.CEntityLinkClass();
                idms20.CEntityProxy oEntProxySource = GetEntityProxy(poSrcEntityItem);
                idms20.CEntityProxy oEntProxyDest = GetEntityProxy(poDstEntityItem);

                // Direction matters. The source entity is the "from" (parent) end of the link and
                // the destination is the "to" (child) end, so swapping the arguments reverses the
                // link.
                oEntLink.SetLinkFromEntity((idms20.IEntity)oEntProxySource);
                oEntLink.SetLinkToEntity((idms20.IEntity)oEntProxyDest);

                liRelId = moDataManager.SaveDataListItemLink(oEntLink);

                return liRelId;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return liRelId;
            }

        }
        /// <summary>
        /// Link the Stacks (DataList Item)
        /// </summary>
        /// <param name="piSrcEntityTypeCode">DataList Entity Type Code for a Source/Parent DataList Item</param>
        /// <param name="piSrcEntityItemID">Source/Parent DataList Item ID</param>
        /// <param name="piDstEntityTypeCode">DataList Entity Type Code for a Dest/Child DataList Item</param>
        /// <param name="piDstEntityItemID">Dest/Child DataList Item ID</param>
        /// <returns>Link ID once the Link is established</returns>
        public int LinkStackTo(int piSrcEntityTypeCode, int piSrcEntityItemID, int piDstEntityTypeCode, int piDstEntityItemID)
        {
            int liRelId = 0;

            try
            {
                // Same as the overload above, except that the proxies are built from raw type
                // codes and IDs.
                idms20.CEntityLink oEntLink = new idms20.CEntityLinkClass();
                idms20.CEntityProxy oEntProxySource = GetEntityProxy(piSrcEntityTypeCode, piSrcEntityItemID);
                idms20.CEntityProxy oEntProxyDest = GetEntityProxy(piDstEntityTypeCode, piDstEntityItemID);

                oEntLink.SetLinkFromEntity((idms20.IEntity)oEntProxySource);
                oEntLink.SetLinkToEntity((idms20.IEntity)oEntProxyDest);

                liRelId = moDataManager.SaveDataListItemLink(oEntLink);
                
                return liRelId;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return liRelId;
            }
        }


        /// <summary>
        /// Unlink the StackDataList Item to a DataList Item
        /// </summary>
        /// <param name="piEntityLinkID">Linked Entity ID to be unlinked</param>
        /// <returns>True if unlink is successful</returns>
        public bool DelinkStackFrom(int piEntityLinkID)
        {
            bool blnSuccess = false;
            try
            {
                // Link IDs belong to the data entity link type, so the proxy is built for that
                // type and not for a stack type.
                idms20.CEntityProxy oEntProxy = GetEntityProxy(Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.DataEntityLink), piEntityLinkID);

                // If no proxy can be built, the method returns false without calling the engine.
                if (oEntProxy == null)
                {
                    return blnSuccess;
                }
                blnSuccess = moDataManager.RemoveDataListItemLink((idms20.IEntity)oEntProxy);

                return blnSuccess;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return blnSuccess;
            }
        }

        /// <summary>
        /// Fetches the list of documents linked to a DataList
        /// </summary>
        /// <param name="piStackEntityTypeCode">TypeCode of the DataListItem</param>
        /// <param name="piStackID">ID of the Stack</param>
        /// <returns>List of the Documents which are linked to the DataList</returns>
        public idms20.CRelatedDocumentList GetDocumentsRelatedToStack(int piStackEntityTypeCode, int piStackID)
        {
            try
            {
                idms20.CRelatedDocumentList oRelatedDocList = null;

                // Queries the data list item link schema for links whose parent is the given
                // stack.
                idms20.CQuery oQuery = GenerateQueryObject(moEntitySchemaNameList[(int)dmsHelper.EntityTypeCodeEnum.DataListItemLink]);

                oQuery.Criteria = new idms20.ConditionExpression();

                idms20.Condition oCondition = null;

                //DataTypeCode;
                oCondition = new idms20.Condition();
                // The type code and the ID are both required, because the same parent ID can exist
                // under different stack types.
                oCondition.AttributeName = "ParentDataEntityTypeCode";
                oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = piStackEntityTypeCode;
                oQuery.Criteria.Conditions.Add(oCondition);

                //DataTypeID;
                oCondition = new idms20.Condition();
                oCondition.AttributeName = "ParentDataEntityObjectID";
                oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = piStackID;
                oQuery.Criteria.Conditions.Add(oCondition);

                oRelatedDocList = moDocumentMgr.BulkRetriveRelatedDocumentLink((dmsHelper.IQuery)oQuery);

                return oRelatedDocList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Relate a Document Item to DataList item.
        /// </summary>
        /// <param name="piStackTypeCode">Type of the DataListItem - usually a Stack</param>
        /// <param name="piStackID">DataListItem ID of the Stack to be linked</param>
        /// <param name="piDocumentEntityTypeCode">Entity Type Code for the Document</param>
        /// <param name="piDocumentID">DocumentID to be linked</param>
        /// <returns>Relationship ID on Successful saving, else Zero (0)</returns>
        public int RelateDocumentToStack(int piStackTypeCode, int piStackID, int piDocumentEntityTypeCode, int piDocumentID)
        {
            int liRelID = 0;

            try
            {

                // These proxies come from FetchEntityDetail, not GetEntityProxy, unlike the other
                // link methods.
                idms20.CEntityProxy oEntProxyStack = FetchEntityDetail(piStackTypeCode, piStackID);
                idms20.CEntityProxy oEntProxyDoc = FetchEntityDetail(piDocumentEntityTypeCode, piDocumentID);

                idms20.CRelatedDocument oRelDoc = new idms20.CRelatedDocument();
                // The stack is set as the data list item side and the document as the related
                // side, and the two must not be swapped.
                oRelDoc.SetDataListItem((idms20.IEntity)oEntProxyStack);
                oRelDoc.SetRelatedDocument((idms20.IEntity)oEntProxyDoc);

                // The related document link is saved by the data manager rather than the document
                // manager.
                liRelID = moDataManager.SaveRelatedDocumentLink(oRelDoc);
                return liRelID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return liRelID;
            }
        }

        /// <summary>
        /// Remove the Document from Stack associated if any Stack has a link with the Document
        /// </summary>
        /// <param name="piDocumentID">Document to be unlinked</param>
        /// <returns>true if successfully disassociates/unlinks the document to the Stack(s)</returns>
        public bool RemoveDocumentFromStack(int piDocumentID)
        {
            // Loads the document by ID and delegates to the overload taking the document. An error
            // raised while loading is not caught here.
            bool blnRes = false;

            idms20.IDocument oDoc = GetDocument(piDocumentID);

            blnRes = RemoveDocumentFromStack(oDoc);

            return blnRes;
        }
        /// <summary>
        /// Remove the Document from Stack associated if any Stack has a link with the Document
        /// </summary>
        /// <param name="poDocument">Document to be unlinked - sent by the user</param>
        /// <returns>true if successfully disassociates/unlinks the document to the Stack(s)</returns>
        public bool RemoveDocumentFromStack(idms20.IDocument poDocument)
        {
            bool blnRes = false;
            try
            {
                // Binding to null detaches the document from whatever data entity it was bound to.
                // The change takes effect only when the document is saved below.
                poDocument.BindToDataEntity(null);

                // A save ID above zero is the only success signal. Zero or a negative ID leaves
                // the result false.
                if (moDocumentMgr.SaveDocument(poDocument) > 0)
                {
                    blnRes = true;
                }
                return blnRes;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return blnRes;
            }
        }

        #endregion

        #region "Stamp Business Rules                                                    "

        /// <summary>
        /// Return the Stamp definition as per the search parameters
        /// </summary>
        /// <param name="poQuery">Query Object constructed by the user</param>
        /// <returns>CStamps - values matching the search criteria</returns>
        public idms20.CStamps GetStampTemplates(idms20.CQuery poQuery)
        {
            try
            {
                idms20.CStamps oStampList = null;

                // A null query returns every stamp definition, using the default query for the
                // stamp schema.
                if (poQuery == null)
                {
                    poQuery = GenerateQueryObject(GetEntitySchemaName(dmsHelper.EntityTypeCodeEnum.StampDefinition));
                }

                oStampList = moAnnotationMgr.BulkRetriveStamps((dmsHelper.IQuery)poQuery);
                return oStampList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Return a specific Stamp template based upon the StampID
        /// </summary>
        /// <param name="piStampID">StampID for which the Stamp Template is to be returned</param>
        /// <returns>Stamp Template information</returns>
        public idms20.CStamp GetStampTemplate(int piStampID)
        {
            try
            {
                idms20.CStamp oStamp = null;
                oStamp = moAnnotationMgr.RetriveStamp(piStampID);
                return oStamp;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Create a new Stamp Template
        /// </summary>
        /// <param name="psStampLabel">StampName to be set</param>
        /// <param name="psStampFile">Stamp image to be disassociated and added a Blob Data</param>
        /// <param name="peStampType">Type of stamp</param>
        /// <returns>Stamp ID of saved Stamp, else zero (0)</returns>
        public int AddStamp(string psStampLabel, string psStampFile, idms20.StampTypeEnum peStampType)
        {
            try
            {
                int liStampID = 0;
                idms20.CStamp oStamp = new idms20.CStampClass();
                // Stamps added through this method are always user defined, never system defined.
                oStamp.IsSystemDefined = false;
                oStamp.StampType = peStampType;
                oStamp.StampLabel = psStampLabel;

                idms20.CImage oImage = new idms20.CImageClass();
                // Loads the stamp image from disk into the image object, which is then stored with
                // the stamp.
                oImage.FromDisk(psStampFile, "");
                oStamp.Image = oImage;

                liStampID = moAnnotationMgr.SaveStamp(oStamp);

                return liStampID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return 0;
            }
        }

        /// <summary>
        /// Rename a Stamp
        /// </summary>
        /// <param name="piStampID">Stamp ID for which renaming is needed</param>
        /// <param name="psStampName">Stam name to be re-set</param>
        /// <returns>Stamp ID of saved Stamp</returns>
        public int RenameStamp(int piStampID, string psStampName)
        {
            int liStampID = 0;
            try
            {
                idms20.CStamp oStamp = null;

                // Loads the full stamp so that only the label changes when it is saved back. Every
                // other property is kept.
                oStamp = moAnnotationMgr.RetriveStamp(piStampID);
                oStamp.StampLabel = psStampName;
                liStampID = moAnnotationMgr.SaveStamp(oStamp);

                return liStampID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return liStampID;
            }
        }

        /// <summary>
        /// Delete the requested Stamp Template
        /// </summary>
        /// <param name="piStampID">StampID to be Deleted</param>
        /// <returns> True if deletion is successful</returns>
        public bool DeleteStampTemplate(int piStampID)
        {
           
            bool blnRes = false;
            try
            {
                // The stamp ID is wrapped in a proxy for the stamp definition type, because delete
                // takes an entity rather than an ID.
                idms20.CEntityProxy oEntProxy = GetEntityProxy(dmsHelper.EntityTypeCodeEnum.StampDefinition,
                                                                          piStampID);
                // Passes an empty reason for the deletion.
                blnRes = moAnnotationMgr.DeleteStamp((idms20.IEntity)oEntProxy, string.Empty);
                return blnRes;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return blnRes;
            }
        }
        #endregion

        #region "User/Document Annotations Business Rules                               "

        /// <summary>
        /// Return the List of Remarks, Allonges and Stamps filtered by DocumentVersion, PageNumber and
        /// LoginNameList mentioned by the user
        /// </summary>
        /// <param name="piDocVersionID">The Document Version of the Document to be filtered</param>
        /// <param name="piPageNumber">The Page Number of the Document to be filtered; if    to be searched for all pages give page number as zero</param>
        /// <param name="poUsers">List of Users whose annotations has to be filtered</param>
        /// <returns>CAnnotations - object containing the Remarks, Stamps, Allonges retrieved as per the mentioned filtering criteria</returns>
        public idms20.CAnnotations GetAnnotations(int piDocVersionID, int piPageNumber, List<int> poUsers)
        {
            try
            {
                idms20.ConditionExpression oParentCondition = null;
                idms20.CAnnotations oAnnColl = null;
                idms20.Condition oCondition = null;


                idms20.CQuery oQuery = new idms20.CQueryClass();
                oQuery.EntityName = GetEntitySchemaName(dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation);
                // MaxRows of -1 is used throughout this class whenever every matching row is
                // wanted.
                oQuery.MaxRows = -1;
                oQuery.Criteria = new idms20.ConditionExpression();
                oQuery.Criteria.LogicalOperator = idms20.LogicalOperatorEnum.dloAnd;


                oParentCondition = new idms20.ConditionExpression();
                oParentCondition.LogicalOperator = idms20.LogicalOperatorEnum.dloAnd;

                oCondition = new idms20.Condition();
                oCondition.AttributeName = "DocVersionID";
                oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = piDocVersionID;
                oParentCondition.Conditions.Add(oCondition);

                if (piPageNumber > 0)
                {
                    oCondition = new idms20.Condition();
                    oCondition.AttributeName = "PageNumber";
                    oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                    oCondition.Value = piPageNumber;
                    oParentCondition.Conditions.Add(oCondition);
                }

                oQuery.Criteria.ConditionExpressions.Add(oParentCondition);

                // Each user adds an equality test on CreatorID, and the tests are joined with OR.
                // For users {5, 9} the group reads CreatorID = 5 OR CreatorID = 9. That group is
                // ANDed with the version and page group, so an annotation matches any listed
                // creator.
                if (poUsers.Count > 0)
                {
                    oParentCondition = new idms20.ConditionExpression();
                    oParentCondition.LogicalOperator = idms20.LogicalOperatorEnum.dloOr;
                    foreach (int oUserInfo in poUsers)
                    {
                        oCondition = new idms20.Condition();
                        oCondition.AttributeName = "CreatorID";
                        oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                        oCondition.Value = oUserInfo;
                        oParentCondition.Conditions.Add(oCondition);
                    }
                    oQuery.Criteria.ConditionExpressions.Add(oParentCondition);
                }
                //order by
                idms20.COrderExpression order = null;
                order = new idms20.COrderExpression();
                order.SortOrder = idms20.SortOrderEnum.dsAscending;
                order.AttributeName = "PageNumber";
                oQuery.OrderBy.Add(order);

                order = new idms20.COrderExpression();
                order.SortOrder = idms20.SortOrderEnum.dsAscending;
                order.AttributeName = "Zorder";
                oQuery.OrderBy.Add(order);

                oAnnColl = moAnnotationMgr.BulkRetriveAnnotation((dmsHelper.IQuery)oQuery);

                return oAnnColl;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }
        /// <summary>
        /// Return the List of Remarks, Allonges and Stamps filtered by the query information
        /// </summary>
        /// <param name="poQuery">Query Object to be branded as filter criteria</param>
        /// <returns>CAnnotations - values matching the search criteria</returns>
        public idms20.CAnnotations GetAnnotations(idms20.CQuery poQuery)
        {
            try
            {
                idms20.CAnnotations oAnnColl = null;
                oAnnColl = moAnnotationMgr.BulkRetriveAnnotation((dmsHelper.IQuery)poQuery);
                return oAnnColl;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Return the requested Annotation
        /// </summary>
        /// <param name="piAnnID">Annotation ID which is to be fetched</param>
        /// <returns>CAnnotation object if successfull; else null</returns>
        public idms20.CAnnotation GetAnnotation(int piAnnID)
        {
            try
            {
                idms20.CAnnotation oAnn = null;
                oAnn = moAnnotationMgr.RetriveAnnotation(piAnnID);
                return oAnn;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Fetch the bookmark annotations of a Document Version
        /// </summary>
        /// <param name="piDocVersionID">Document Version ID whose bookmarks are to be fetched</param>
        /// <returns> Collection of Bookmarks if successfull else null</returns>
        public idms20.CAnnotations GetDocumentBookmarks(int piDocVersionID)
        {
            try
            {
                idms20.CAnnotations oAnnList = null;
                idms20.Condition oCondition = null;
                idms20.ConditionExpression oConditionExp = new idms20.ConditionExpression();
                idms20.CQuery oQuery = new idms20.CQueryClass();
                oQuery.EntityName = GetEntitySchemaName(dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation);
                oQuery.MaxRows = -1;

                //DocVersionID
                oCondition = new idms20.Condition();
                oCondition.AttributeName = "DocVersionID";
                oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = piDocVersionID;
                oConditionExp.Conditions.Add(oCondition);


                //Check if AnnotationType = Bookmark
                oCondition = new idms20.Condition();
                // Restricts results to bookmark annotations of the version, sorted by page number.
                oCondition.AttributeName = "AnnotationType";
                oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = Convert.ToInt32(idms20.AnnotationTypeEnum.atBookmark);
                oConditionExp.Conditions.Add(oCondition);

                oQuery.Criteria = oConditionExp;


                //order by
                idms20.COrderExpression oOrder = new idms20.COrderExpression();
                oOrder.SortOrder = idms20.SortOrderEnum.dsAscending;
                oOrder.AttributeName = "PageNumber";
                oQuery.OrderBy.Add(oOrder);
                oAnnList = moAnnotationMgr.BulkRetriveAnnotation((dmsHelper.IQuery)oQuery);
                return oAnnList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Create or Update an Annotation
        /// </summary>
        /// <param name="piDocVersionID">Document Version ID of the Document to which the Annotations is to be associated</param>
        /// <param name="poAnn">Annotation Details; to be saved</param>
        /// <returns>AnnotationID on successful saving, else Zero (0)</returns>
        public int SaveAnnotation(int piDocVersionID, idms20.CAnnotation poAnn)
        {
            try
            {
                int liAnnID = 0;
                idms20.CEntityProxy oEntProxy = GetEntityProxy(dmsHelper.EntityTypeCodeEnum.dmDocVersionEntityTypeCode, piDocVersionID);

                // The annotation is bound to the document version only if it has no image yet. An
                // annotation that is already bound keeps its existing binding, and piDocVersionID
                // is ignored for it.
                if (poAnn.DocImage == null)
                {
                    poAnn.BindToDocImage((idms20.IEntity)oEntProxy);
                }

                liAnnID = moAnnotationMgr.SaveAnnotation(poAnn);

                // The security label is applied only after a successful save of a stamp
                // annotation, because it needs the new annotation ID. Other annotation types, and
                // saves that return zero, skip it.
                if (liAnnID > 0 && poAnn.AnnotationType == idms20.AnnotationTypeEnum.atStamp)
                {
                    // A COMException thrown here is caught below and returns 0, even though the
                    // annotation has already been saved.
                    SetSecurityLabel(1,
                        (int)dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation, liAnnID);
                }

                return liAnnID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return 0;
            }

        }


        /// <summary>
        /// Delete the requested Annotation
        /// </summary>
        /// <param name="piAnnID">Annotation ID to be deleted</param>
        /// <returns>True if deletion is success; else False</returns>
        public bool DeleteAnnotation(int piAnnID)
        {
            try
            {
                bool blnRes = false;
                idms20.CEntityProxy oEntProxy = GetEntityProxy(Convert.ToInt32(dmsHelper.EntityTypeCodeEnum.DocumentImageAnnotation),
                                                                          piAnnID);
                // Deletes through a proxy typed as a document image annotation and built from the
                // annotation ID.
                blnRes = moAnnotationMgr.DeleteAnnotation((idms20.IEntity)oEntProxy);
                return blnRes;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return false;
            }
        }

        /// <summary>
        /// To Get the Stamp, if exists, for loggin User. 
        /// User can associate only a stamp to be there in a Document
        /// </summary>
        /// <param name="piUserID">User ID for which the Stamp is to be Fetched</param>
        /// <returns>Returns OID field value from CStamps requested for the specific users default stamp(s)/>. 
        /// If Stamp is does not exists for the user, returns 0</returns>
        public int GetUserSignatureStampID(int piUserID)
        {
            int liStampID = 0;

            try
            {

                idms20.CQuery oStampQuery = GenerateQueryObject(moEntitySchemaNameList[(int)dmsHelper.EntityTypeCodeEnum.StampDefinition]);

                idms20.ConditionExpression oParentCondition = new idms20.ConditionExpression();
                oParentCondition.LogicalOperator = idms20.LogicalOperatorEnum.dloAnd;
                idms20.Condition oCondition = null;

                oCondition = new idms20.Condition();
                oCondition.AttributeName = "StampTypeMask";
                oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                // The enum value is compared for equality against StampTypeMask. A stamp whose
                // mask combines signature with other bits will not match.
                oCondition.Value = idms20.StampTypeEnum.stSignature;
                oParentCondition.Conditions.Add(oCondition);

                oCondition = new idms20.Condition();
                oCondition.AttributeName = "OwnerID";
                oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = piUserID;
                oParentCondition.Conditions.Add(oCondition);

                oStampQuery.Criteria = oParentCondition;


                // Retrieve the Parent stamp to be seen by the user
                idms20.CStamps oStampDef = GetStampTemplates(oStampQuery);
                // Both null, meaning an error was already reported by GetStampTemplates, and an
                // empty list leave the result 0. The caller cannot tell the two cases apart.
                if (oStampDef != null && oStampDef.Count > 0)
                {
                    // When several signature stamps match for the user, only the first one
                    // returned is used.
                    liStampID = ((idms20.CStamp)oStampDef.Item(0)).OID;
                }
                return liStampID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return 0;
            }
        }

        /// <summary>
        /// Update the Annotation Zorder attribute to the new value
        /// </summary>
        /// <param name="piAnnID">Annotation ID whose Zorder is to be updated</param>
        /// <param name="piNewZOrder">Zorder number to be updated</param>
        /// <returns> Annotation ID of the updated ZOrder value</returns>
        public int UpdateAnnotationZOrder(int piAnnID, int piNewZOrder)
        {
            int liAnnID = 0;
            try
            {
                // The annotation is reloaded so that only Zorder changes on save. If loading
                // fails, GetAnnotation has already reported the error and returns null, and the
                // next line then throws NullReferenceException, which this catch does not handle.
                idms20.CAnnotation oAnn = GetAnnotation(piAnnID);
                oAnn.Zorder = piNewZOrder;
                liAnnID = moAnnotationMgr.SaveAnnotation(oAnn);

                return liAnnID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return 0;
            }
        }

        #endregion

        #region "Comments Business Rules                                                 "

        /// <summary>
        /// Fetch the Comments for a particular Entity
        /// </summary>
        /// <param name="piEntityTypeCode">TypeCode for which the comments have to be fetched</param>
        /// <param name="piEntityItemID">ItemID for which the comments have to be fetched</param>
        /// <returns> Collection of Comments if successfully retreived; Else null</returns>
        public idms20.CComments GetComments(int piEntityTypeCode, int piEntityItemID)
        {
            try
            {
                // A new comment manager is created for each call and must be given the shared
                // database before it is used.
                idms20.CCommentManager oCommentMgr = new idms20.CCommentManagerClass();
                oCommentMgr.DB = moDB;

                idms20.CComments oComments = null;

                idms20.Condition oCondition = null;
                idms20.ConditionExpression oConditionExp = new idms20.ConditionExpression();
                idms20.CQuery oQuery = new idms20.CQueryClass();

                oQuery.EntityName = GetEntitySchemaName(dmsHelper.EntityTypeCodeEnum.edocNoteTypeID);
                oQuery.MaxRows = -1;

                // Comments are tied to any entity through its type code and object ID. Both
                // conditions are needed, because object IDs alone can repeat across types.
                oCondition = new idms20.Condition();
                oCondition.AttributeName = "EntityTypeCode";
                oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = Convert.ToInt32(piEntityTypeCode);
                oConditionExp.Conditions.Add(oCondition);

                oCondition = new idms20.Condition();
                oCondition.AttributeName = "EntityObjectID";
                oCondition.Operator = idms20.ConditionOperatorEnum.ConditionOperatorEqualTo;
                oCondition.Value = piEntityItemID;
                oConditionExp.Conditions.Add(oCondition);

                oQuery.Criteria = oConditionExp;

                //order by
                idms20.COrderExpression oOrder = null;
                // Comments are returned oldest first, by creation date.
                oOrder = new idms20.COrderExpression();
                oOrder.SortOrder = idms20.SortOrderEnum.dsAscending;
                oOrder.AttributeName = "CreatedDate";
                oQuery.OrderBy.Add(oOrder);

                oComments = oCommentMgr.BulkRetrive((dmsHelper.IQuery)oQuery);

                return oComments;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Fetches the Comments for a particular Entity as per Query
        /// </summary>
        /// <param name="poQuery">Query Object to be applied for Comments</param>
        /// <returns>Collection of Comments if successfully retreived; Else null</returns>
        public idms20.CComments GetComments(idms20.CQuery poQuery)
        {
            idms20.CCommentManager oCommentMgr = null;

            try
            {
                oCommentMgr = new idms20.CCommentManagerClass();
                oCommentMgr.DB = moDB;

                idms20.CComments oComments = null;

                oComments = oCommentMgr.BulkRetrive((dmsHelper.IQuery)poQuery);

                return oComments;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
            finally
            {
                // Clearing the local only drops this reference. It does not release the COM
                // object.
                oCommentMgr = null;
            }
        }

        /// <summary>
        /// Fetch the Particular Comment information
        /// </summary>
        /// <param name="piCommentID">CommentID information which is to be fetched</param>
        /// <returns>CComment object if successfull; else null</returns>
        public idms20.CComment GetComment(int piCommentID)
        {
            try
            {
                idms20.CCommentManager oCommentMgr = new idms20.CCommentManagerClass();
                oCommentMgr.DB = moDB;
                idms20.CComment oComment = oCommentMgr.Retrive(piCommentID);

                return oComment;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Add a Comment to the Document or the Document Version based on the parameters passed
        /// </summary>
        /// <param name="psNoteText">Text to be looged in the comments</param>
        /// <param name="piEntityTypeCode">TypeCode to which the comember is to be related 
        /// - can be a DataListItem or a Document Version</param>
        /// <param name="piEntityItemID">ItemID to which the comment is related - can be a DataListItem or a Document Version ID as well</param>
        /// <returns>CommentID value on successfull save; else zero (0)</returns>
        public int AddComment(string psNoteText, int piEntityTypeCode, int piEntityItemID)
        {
            idms20.CCommentManager oCommentMgr = new idms20.CCommentManagerClass();

            try
            {
                int liCommentID = 0;
                oCommentMgr.DB = moDB;

                idms20.CEntityProxy oEntProxy = GetEntityProxy(piEntityTypeCode, piEntityItemID);

                idms20.CComment oCommentNew = new idms20.CCommentClass();
                // The comment is bound to the target entity through a proxy that carries only its
                // type code and ID.
                oCommentNew.BindToEntity((idms20.IEntity)oEntProxy);
                oCommentNew.Comment = psNoteText;
                liCommentID = oCommentMgr.Save(oCommentNew);

                return liCommentID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return 0;
            }
            finally
            {
                oCommentMgr = null;
            }
        }

        /// <summary>
        /// Modify the Existing Comment for the specified Comment ID
        /// </summary>
        /// <param name="piCommentID">CommentID to be updated</param>
        /// <param name="psText">New Comment to be set</param>
        /// <returns>CommentID if save is successful; else zero(0)</returns>
        public int ModifyComment(int piCommentID, string psText)
        {
            idms20.CCommentManager oCommentMgr = null;

            try
            {
                int liCommentID = 0;

                // Without a database connection nothing is retrieved or saved, and the method
                // returns 0. This matches the return value when an error occurs.
                if (moDB != null)
                {

                    oCommentMgr = new idms20.CCommentManagerClass();
                    oCommentMgr.DB = moDB;

                    // The comment is loaded first so that only its text changes when it is saved
                    // back.
                    idms20.CComment oComment = oCommentMgr.Retrive(piCommentID);
                    oComment.Comment = psText;
                    liCommentID = oCommentMgr.Save(oComment);
                }

                return liCommentID;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return 0;
            }
            finally
            {
                oCommentMgr = null;
            }
        }

        /// <summary>
        /// Delete the Comment as per the requested CommentID
        /// </summary>
        /// <param name="piCommentID">Comment ID to be deleted</param>
        /// <returns>TRUE if deletion is successful</returns>
        public bool DeleteComment(int piCommentID)
        {
            bool blnRes = false;

            try
            {
                idms20.CCommentManager oCommentMgr = new idms20.CCommentManagerClass();
                oCommentMgr.DB = moDB;

                // Builds the entity proxy for the comment from this type code and the comment ID,
                // then passes it to delete.
                idms20.CEntityProxy oEntProxy = GetEntityProxy(17, piCommentID);
                blnRes = oCommentMgr.Delete((idms20.IEntity)oEntProxy);

                return blnRes;
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return blnRes;
            }
        }
        #endregion

        #region "Saved Query Business Rules                                              "

        /// <summary>
        /// Fetch the list of Saved Queries as per the Query
        /// </summary>
        /// <param name="poQuery">Query Object - null or blank will return all the queries</param>
        /// <returns> A collection of Queries if resultsfound; else null</returns>
        public idms20.CQueryList GetSavedQueryList(idms20.CQuery poQuery)
        {
            try
            {
                idms20.CQuery oQuery = null;
                // A null query falls back to fetching every query definition with no row limit. A
                // non-null query is used unchanged.
                if (poQuery != null)
                {
                    oQuery = poQuery;
                }
                else
                {
                    oQuery = new idms20.CQueryClass();
                    oQuery.EntityName = moEntitySchemaNameList[(int)dmsHelper.EntityTypeCodeEnum.QueryDefinition];
                    oQuery.MaxRows = -1;
                }
                idms20.CQueryList oQueryList = moQueryManager.BulkRetriveQueries((dmsHelper.IQuery)oQuery);

                return oQueryList;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }


        /// <summary>
        /// Returns a saved query for the specified QueryID
        /// </summary>
        /// <param name="piQueryID">QueryID for which the query is to be fetched</param>
        /// <returns>Saved query item, else null</returns>
        public idms20.CQueryListItem GetSavedQueryItem(int piQueryID)
        {
            try
            {
                idms20.CQueryListItem oQueryItem = null;
                // Returns null if an engine error is reported. SaveQuery relies on this null when
                // an existing query cannot be loaded.
                oQueryItem = moQueryManager.RetriveQuery(piQueryID);

                return oQueryItem;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return null;
            }
        }

        /// <summary>
        /// Saves a Query
        /// </summary>
        /// <param name="piExistingQueryID">Saved Query ID of the existing query; can be zero for creating a new query</param>
        /// <param name="poQuery">Query object to be saved</param>
        /// <param name="psQueryName">Query Name to be set</param>
        /// <returns>QueryID if save is successful, else zero (0)</returns>
        public int SaveQuery(int piExistingQueryID, idms20.CQuery poQuery, string psQueryName)
        {
            int liSavedQueryID = 0;
            try
            {
                idms20.CQueryListItem oQueryItem = null;
                // An ID above zero loads and updates the existing query. In that case psQueryName
                // is not applied, so saving never renames an existing query.
                if (piExistingQueryID > 0)
                {
                    oQueryItem = GetSavedQueryItem(piExistingQueryID);
                }
                else
                {
                    oQueryItem = new idms20.CQueryListItem();
                    oQueryItem.QueryName = psQueryName;
                }

                // If the existing query could not be loaded, oQueryItem stays null. It is still
                // passed to SaveQuery, and the engine's response decides the result.
                if (oQueryItem != null)
                {
                    oQueryItem.Query = poQuery;
                }
                // The returned ID is the saved query's ID. It is zero if the save fails.
                liSavedQueryID = moQueryManager.SaveQuery(oQueryItem);
                return liSavedQueryID;

            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return liSavedQueryID;
            }
        }

        /// <summary>
        /// Delete a particular query based upon the QueryName specified
        /// Called from the interface where the user chooses the query based on names
        /// </summary>
        /// <param name="psQueryName">Saved Query Name to be deleted</param>
        /// <returns> true if deletion is successful</returns>
        public bool DeleteSavedQuery(string psQueryName)
        {
            // The result starts as true, so a name that matches no saved query reports success
            // without deleting anything.
            bool blnRes = true;
            int liQueryID = 0;
            idms20.CQueryList oQueryList = GetSavedQueryList(null);
            // Fetches every saved query and matches the name here. Fetching the full list costs
            // one full read per call.
            if (oQueryList.Count > 0)
            {
                foreach (idms20.CQueryListItem x in oQueryList)
                {
                    // The third argument makes the comparison ignore case, so "Open Items" matches
                    // "open items". The first match is deleted, and any later query with an
                    // equivalent name remains.
                    if (string.Compare(x.QueryName, psQueryName, true) == 0)
                    {
                        liQueryID = x.OID;
                        break;
                    }
                }

                // A zero OID means no name matched, so the delete by ID is not called.
                if (liQueryID > 0)
                {
                    blnRes = DeleteSavedQuery(liQueryID);
                }
            }
            return blnRes;
        }

        /// <summary>
        /// Delete the Saved Query based upon the Query ID
        /// </summary>
        /// <param name="piQueryID">Query ID to be deleted</param>
        /// <returns>True if deletion is successful; else False</returns>
        public bool DeleteSavedQuery(int piQueryID)
        {
            try
            {
                bool blnRes = false;
                // Deletes the saved query through a query definition proxy, with an empty reason.
                idms20.CEntityProxy oEntProxy = GetEntityProxy(dmsHelper.EntityTypeCodeEnum.QueryDefinition,
                                                                          piQueryID);
                blnRes = moQueryManager.DeleteQuery((idms20.IEntity)oEntProxy, string.Empty);
                return blnRes;
            }
            catch (COMException ex)
            {
                HandleSDKError(ex, meErrContext);
                return false;
            }
        }

        /// <summary>
        /// Check if the Query Name already exists
        /// </summary>
        /// <param name="psQueryName">Query Name to be checked</param>
        /// <returns>True if exists; else False</returns>
        public bool QueryNameExists(string psQueryName)
        {
            bool blnExists = false;
            // Reads the full saved query list on every call.
            idms20.CQueryList oQueryList = GetSavedQueryList(null);
            if (oQueryList.Count > 0)
            {
                foreach (idms20.CQueryListItem x in oQueryList)
                {
                    // Uses the same case-insensitive comparison as DeleteSavedQuery. Names that
                    // differ only in case count as existing.
                    if (string.Compare(x.QueryName, psQueryName, true) == 0)
                    {
                        blnExists = true;
                        break;
                    }
                }
            }
            return blnExists;
        }
        #endregion
    }
}
