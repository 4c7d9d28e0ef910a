/*
 * Tests the SDK wrapper's schema calls against a fresh data database copied from a template in a
 * per-test temporary folder. Each test first calls OpenNewDatabase, which logs in as superadmin,
 * copies the template, opens the copy and saves a default file store, before any type or document
 * is made. The helpers then build fields, add documents with their column values set and run
 * one-condition queries whose result IDs are compared as ordered lists. Dispose closes the wrapper
 * and removes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using dmsHelper;
using idms20;
using RENRATO.DMS.Globals;
using RENRATO.DMS.SDK;
using Xunit;

namespace RENRATO.DMS.Tests
{
    /// <summary>
    /// The SDK wrapper's schema members on the stand-in engine: document and stack types with
    /// their fields, the values of their items, queries on those fields and saved queries, in a
    /// data database made from the template in a temporary configuration folder.
    /// </summary>
    public class SdkSchemaTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so each test gets its own folder under the
        /// temp path and tests cannot see one another's files.
        /// </summary>
        private readonly string msFolder = Path.Combine(Path.GetTempPath(), "SdkSchemaTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Stays null until OpenNewDatabase runs, which is why Dispose checks it before disposing.
        /// </summary>
        private SDKWrapper moWrapper;

        public void Dispose()
        {
            if (moWrapper != null) moWrapper.Dispose();
            // Only IOException is swallowed, so a folder still locked during cleanup does not fail
            // a test that passed; other exceptions still surface.
            try { Directory.Delete(msFolder, true); } catch (IOException) { }
        }

        /// <summary>Logs in and opens a new data database with a default file store.</summary>
        private void OpenNewDatabase()
        {
            // The temporary folder is the wrapper's configuration folder, and the template
            // connector below reads datadb.dqt from that same folder.
            moWrapper = new SDKWrapper(msFolder, Global.AppNameVersion, AppTypeEnum.dtATREGAPP);
            moWrapper.Login("superadmin", "superadmin", false);

            CDBConnector oTemplate = new CDBConnector();
            oTemplate.DBType = DBTypeEnum.dqtMSAccessDB;
            oTemplate.DBLocation = msFolder;
            oTemplate.DBName = "datadb.dqt";
            CDBConnector oNew = new CDBConnector();
            oNew.DBType = DBTypeEnum.dqtMSAccessDB;
            oNew.DBLocation = Path.Combine(msFolder, "Data");
            oNew.DBName = "Archive.gxdb";
            oNew.DisplayName = "Archive";
            // MigrateDB builds the new database from the template's connection string; it must
            // succeed before SaveDB registers the connector and OpenDB opens it by the ID SaveDB
            // returns.
            Assert.True(moWrapper.MigrationWrapper.MigrateDB(moWrapper.GenerateConnectionString(oTemplate), moWrapper.GenerateConnectionString(oNew), true));
            moWrapper.OpenDB(moWrapper.SaveDB(oNew));

            // The store is marked default and saved before any test adds a document.
            CFileStore oStore = moWrapper.CreateNewFileStore(Path.Combine(msFolder, "Store"));
            oStore.FileStoreName = "Store";
            oStore.IsDefaultFileStore = true;
            moWrapper.SaveFileStore(oStore);
        }

        /// <summary>
        /// Takes the display name, not the schema name: "Invoice Date" comes back with SchemaName
        /// "InvoiceDate", as the first test asserts.
        /// </summary>
        private static UIFieldInfo Field(string psName, UIFieldTypes peType)
        {
            UIFieldInfo o = new UIFieldInfo(psName);
            o.FieldType = peType;
            return o;
        }

        /// <summary>
        /// Scans the columns by schema name and throws KeyNotFoundException naming the field, so a
        /// missing column fails with its name rather than with a null cast.
        /// </summary>
        private static IFieldValue Value(CFieldValueList poValues, string psSchemaName)
        {
            foreach (IFieldValue o in poValues) if (o.SchemaName == psSchemaName) return o;
            throw new KeyNotFoundException(psSchemaName);
        }

        /// <summary>Adds a document of the type from a new file and gives it its values as the indexing form does.</summary>
        private int AddInvoice(int piType, string psSupplier, DateTime pdDate, int piStatus)
        {
            // The file is named after the supplier and holds that name, so two invoices with the
            // same supplier would share one file; the first test later adds the already written
            // Acme file again as a plain document.
            string sFile = Path.Combine(msFolder, psSupplier + ".txt");
            File.WriteAllText(sFile, psSupplier);
            int iID = moWrapper.AddDocument(sFile, piType, "Disk");
            // The typed item is read back after AddDocument so its columns exist; the casts below
            // expect the field kinds the tests created: Text as CStringValue, Date as CDateValue
            // and single pick list as CPickListValue, whose value is the option's number as text.
            CDocType oDoc = moWrapper.GetDocumentTypeItem(piType, iID);
            ((CStringValue)Value(oDoc.Columns, "Supplier")).Value = psSupplier;
            ((CDateValue)Value(oDoc.Columns, "InvoiceDate")).Value = pdDate;
            ((CPickListValue)Value(oDoc.Columns, "Status")).Value = piStatus.ToString();
            // Saving returns the same ID, which shows the existing document was updated rather
            // than a new one added.
            Assert.Equal(iID, moWrapper.SaveDocumentTypeItem(oDoc));
            return iID;
        }

        /// <summary>
        /// Builds a query over the type's entity schema name with one condition on a field's schema
        /// name; MaxRows is -1 wherever these tests expect every match.
        /// </summary>
        private CQuery Query(int piType, string psAttribute, ConditionOperatorEnum peOperator, object poValue)
        {
            CQuery oQuery = new CQueryClass();
            oQuery.EntityName = moWrapper.GetEntitySchemaName(piType);
            oQuery.MaxRows = -1;
            Condition oCondition = new ConditionClass();
            oCondition.AttributeName = psAttribute;
            oCondition.Operator = peOperator;
            oCondition.Value = poValue;
            oQuery.Criteria.Conditions.Add(oCondition);
            return oQuery;
        }

        /// <summary>
        /// Collects the OIDs in the order the list returns them, and the asserts compare ordered
        /// lists.
        /// </summary>
        private List<int> Found(CQuery poQuery)
        {
            List<int> oIDs = new List<int>();
            CDocumentList oList = moWrapper.GetDocuments(poQuery);
            for (int i = 0; i < oList.Count; i++) oIDs.Add(oList.Item(i).OID);
            return oIDs;
        }

        [Fact]
        public void DocumentTypeFieldsAreQueriedSavedAsQueryAndTheTypeDeleted()
        {
            OpenNewDatabase();
            // The number SaveEntity returns is used as the type code in every later call.
            int iType = moWrapper.SaveEntity(-1, EntityTypeEnum.esdkDocTypeID, "Invoice", "Invoices", "Invoice", "Invoices received", AssociatedEntityLinkMaskEnum.lmNone);
            // Document types are numbered from 2000: the program reads 1000 to 1999 as stack and record types.
            Assert.True(iType >= 2000);
            Assert.Equal("Invoice", moWrapper.DocTypeEntityList[iType]);

            Assert.Equal("Supplier", moWrapper.AddField(Field("Supplier", UIFieldTypes.Text), iType).SchemaName);
            Assert.Equal("InvoiceDate", moWrapper.AddField(Field("Invoice Date", UIFieldTypes.Date), iType).SchemaName);
            UIFieldInfo oStatus = Field("Status", UIFieldTypes.PickListSingle);
            oStatus.PickList.Add(1, new UIFieldPickList { Label = "Open", Value = 1, PickListItemState = ItemState.New });
            oStatus.PickList.Add(2, new UIFieldPickList { Label = "Paid", Value = 2, PickListItemState = ItemState.New });
            CFieldPicklist oStatusField = (CFieldPicklist)moWrapper.AddPickListField(oStatus, iType);
            // Read back through GetField, so the option labels are checked as stored rather than
            // as sent: option 2 gives "Paid".
            Assert.Equal("Paid", ((CFieldPicklist)moWrapper.GetField(iType, "Status")).Options().GetLabel(2));

            int iAcme = AddInvoice(iType, "Acme Trading", new DateTime(2026, 3, 14), 2);
            int iBolt = AddInvoice(iType, "Bolt Supplies", new DateTime(2026, 5, 2), 1);
            // A plain document outside the Invoice type; the queries below must still return only
            // the two invoices.
            moWrapper.AddDocument(Path.Combine(msFolder, "Acme Trading.txt"), (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");

            Assert.Equal(new List<int> { iAcme }, Found(Query(iType, "Supplier", ConditionOperatorEnum.ConditionOperatorEqualTo, "Acme Trading")));
            // "Suppl" occurs only in "Bolt Supplies", so a contains match returns that invoice
            // alone.
            Assert.Equal(new List<int> { iBolt }, Found(Query(iType, "Supplier", ConditionOperatorEnum.coContains, "Suppl")));
            // The pick list is queried by option number: 1 is "Open", which only the Bolt invoice
            // has.
            Assert.Equal(new List<int> { iBolt }, Found(Query(iType, "Status", ConditionOperatorEnum.ConditionOperatorEqualTo, 1)));
            CQuery oMarch = Query(iType, "InvoiceDate", ConditionOperatorEnum.coBetween, new object[] { new DateTime(2026, 3, 1), new DateTime(2026, 3, 31) });
            Assert.Equal(new List<int> { iAcme }, Found(oMarch));

            // The ID SaveQuery returns is what reloads, converts and deletes the saved query
            // below.
            int iQueryID = moWrapper.SaveQuery(0, oMarch, "March invoices");
            Assert.True(moWrapper.QueryNameExists("March invoices"));
            Assert.Equal(new List<int> { iAcme }, Found(moWrapper.GetSavedQueryItem(iQueryID).Query));
            // The UI filter made from the saved query keeps the document type code; the property
            // name is used as it stands.
            Assert.Equal(iType, moWrapper.ConvertSDKQueryToUIFilter(iQueryID).EnityTypeCode);
            Assert.True(moWrapper.DeleteSavedQuery(iQueryID));
            Assert.Null(moWrapper.GetSavedQueryItem(iQueryID));

            // A type that still has documents stays.
            Assert.Equal("The document type 'Invoice' still has documents.", Assert.Throws<lanromexException>(() => moWrapper.DeleteEntity(iType)).Message);
            // Both invoices are removed so the type has no documents left; the plain document from
            // above is of another type and does not block the delete.
            Assert.True(moWrapper.DeleteDocument(iAcme, string.Empty));
            Assert.True(moWrapper.DeleteDocument(iBolt, string.Empty));
            Assert.True(moWrapper.DeleteEntity(iType));
            Assert.False(moWrapper.DocTypeEntityList.ContainsKey(iType));
            Assert.Null(moWrapper.GetEntityByTypeCode(iType));
        }

        [Fact]
        public void QueryOnAFieldTheTypeDoesNotHaveFails()
        {
            OpenNewDatabase();
            int iType = moWrapper.SaveEntity(-1, EntityTypeEnum.esdkDocTypeID, "Receipt", "Receipts", "Receipt", string.Empty, AssociatedEntityLinkMaskEnum.lmNone);
            moWrapper.AddField(Field("Shop", UIFieldTypes.Text), iType);

            // Amount was never added to Receipt; only Shop exists, so the query fails and names
            // the attribute.
            lanromexException oError = Assert.Throws<lanromexException>(() => moWrapper.GetDocuments(Query(iType, "Amount", ConditionOperatorEnum.coGreaterThan, 10)));
            Assert.Equal("Unknown attribute 'Amount'.", oError.Message);
            // Saving a query on the same unknown attribute also throws, and the next line shows
            // nothing was stored under its name.
            Assert.Throws<lanromexException>(() => moWrapper.SaveQuery(0, Query(iType, "Amount", ConditionOperatorEnum.coGreaterThan, 10), "Large receipts"));
            Assert.False(moWrapper.QueryNameExists("Large receipts"));
        }
    
        [Fact]
        public void StackItemsNeedTheirRequiredValueGetGeneratedNumbersAndGroupDocuments()
        {
            OpenNewDatabase();
            // A stack type linked with lmAssociatedDocument, the mask under which a document is
            // related to one of its items at the end of the test.
            int iType = moWrapper.SaveEntity(-1, EntityTypeEnum.edocStackTypeID, "Project", "Projects", "Project", string.Empty, AssociatedEntityLinkMaskEnum.lmAssociatedDocument);
            UIFieldInfo oName = Field("Name", UIFieldTypes.Text);
            oName.ValueRequired = true;
            oName.IsPrimaryField = true;
            moWrapper.AddField(oName, iType);
            UIFieldInfo oNumber = Field("Number", UIFieldTypes.Integer);
            // Numbers are generated from AGStartValue and stepped by AGIncrement: first item 100,
            // second 100 + 5 = 105, as asserted below.
            oNumber.AutoGenerateValues = true;
            oNumber.AGStartValue = "100";
            oNumber.AGIncrement = 5;
            moWrapper.AddField(oNumber, iType);
            Assert.Equal("Project", moWrapper.StackEntityList[iType]);
            // Adding the required Name field puts the type in EntitiesWithRequiredFields.
            Assert.Contains(iType, moWrapper.EntitiesWithRequiredFields);

            CDataListItem oFirst = moWrapper.CreateNewStack(iType);
            // A new stack item has no Name yet, so the first save is refused with the field's name
            // in the message.
            lanromexException oError = Assert.Throws<lanromexException>(() => moWrapper.SaveStack(oFirst));
            Assert.Equal("A value is required for the field 'Name'.", oError.Message);
            ((CStringValue)Value(oFirst.Columns, "Name")).Value = "Harbour";
            int iFirst = moWrapper.SaveStack(oFirst);
            CDataListItem oSecond = moWrapper.CreateNewStack(iType);
            ((CStringValue)Value(oSecond.Columns, "Name")).Value = "Bridge";
            int iSecond = moWrapper.SaveStack(oSecond);
            Assert.Equal(100, ((CIntegerValue)Value(moWrapper.GetStack(iType, iFirst).Columns, "Number")).Value);
            Assert.Equal(105, ((CIntegerValue)Value(moWrapper.GetStack(iType, iSecond).Columns, "Number")).Value);

            // The lookup values of the type: its items by their names.
            CQuery oAll = new CQueryClass();
            oAll.EntityName = moWrapper.GetEntitySchemaName(iType);
            oAll.MaxRows = -1;
            IEntityIterator oItems = moWrapper.ExecuteGenericQuery(oAll);
            List<string> oNames = new List<string>();
            // EntityIDName gives the value of the primary Name field, and the items come back in
            // the order they were saved.
            for (oItems.Reset(); !oItems.IsDone(); oItems.GetNext()) oNames.Add(((IEntity)oItems.CurrentItem()).EntityIDName);
            Assert.Equal(new List<string> { "Harbour", "Bridge" }, oNames);

            string sFile = Path.Combine(msFolder, "plan.txt");
            File.WriteAllText(sFile, "plan");
            int iDocument = moWrapper.AddDocument(sFile, (int)EntityTypeCodeEnum.DOCUMENTENTITY, "Disk");
            // Relating returns a positive number on success; the document is a plain one, not an
            // item of the stack type.
            Assert.True(moWrapper.RelateDocumentToStack(iType, iFirst, (int)EntityTypeCodeEnum.DOCUMENTENTITY, iDocument) > 0);
            CRelatedDocumentList oRelated = moWrapper.GetDocumentsRelatedToStack(iType, iFirst);
            Assert.Equal(1, oRelated.Count);
            Assert.Equal(iDocument, oRelated.Item(0).RelatedDocument.EntityID);
            // The relation is held per stack item, so the second project has none.
            Assert.Equal(0, moWrapper.GetDocumentsRelatedToStack(iType, iSecond).Count);
            // Removal takes only the document ID.
            Assert.True(moWrapper.RemoveDocumentFromStack(iDocument));
            Assert.Equal(0, moWrapper.GetDocumentsRelatedToStack(iType, iFirst).Count);
        }
    
        [Fact]
        public void ChangedFieldsTakeEffectOnTheValuesOfDocuments()
        {
            OpenNewDatabase();
            int iType = moWrapper.SaveEntity(-1, EntityTypeEnum.esdkDocTypeID, "Invoice", "Invoices", "Invoice", string.Empty, AssociatedEntityLinkMaskEnum.lmNone);
            IField oSupplier = moWrapper.AddField(Field("Supplier", UIFieldTypes.Text), iType);
            moWrapper.AddField(Field("Invoice Date", UIFieldTypes.Date), iType);
            UIFieldInfo oStatus = Field("Status", UIFieldTypes.PickListSingle);
            oStatus.PickList.Add(1, new UIFieldPickList { Label = "Open", Value = 1, PickListItemState = ItemState.New });
            oStatus.PickList.Add(2, new UIFieldPickList { Label = "Paid", Value = 2, PickListItemState = ItemState.New });
            // The ID of the created field is stored back in the UIFieldInfo so that ModifyField
            // later changes this field instead of adding one.
            oStatus.FieldID = ((IEntity)moWrapper.AddPickListField(oStatus, iType)).EntityID;

            int iAcme = AddInvoice(iType, "Acme Trading", new DateTime(2026, 3, 14), 1);

            // The status becomes required, "Open" goes and "Overdue" comes.
            oStatus.ValueRequired = true;
            // Each option carries its state: Deleted removes "Open", Existing keeps "Paid"
            // unchanged and New adds "Overdue".
            oStatus.PickList[1] = new UIFieldPickList { Label = "Open", Value = 1, PickListItemState = ItemState.Deleted };
            oStatus.PickList[2] = new UIFieldPickList { Label = "Paid", Value = 2, PickListItemState = ItemState.Existing };
            oStatus.PickList.Add(3, new UIFieldPickList { Label = "Overdue", Value = 3, PickListItemState = ItemState.New });
            // ModifyField returns the ID of the field it changed, which must equal the one stored
            // above.
            Assert.Equal(oStatus.FieldID, moWrapper.ModifyField(oStatus, iType));
            Assert.Contains(iType, moWrapper.EntitiesWithRequiredFields);

            CDocType oDoc = moWrapper.GetDocumentTypeItem(iType, iAcme);
            // The stored Acme value 1 was "Open", which no longer exists, so saving the document
            // now fails.
            Assert.Equal("'1' is not an option of the field 'Status'.", Assert.Throws<lanromexException>(() => moWrapper.SaveDocumentTypeItem(oDoc)).Message);
            ((CPickListValue)Value(oDoc.Columns, "Status")).IsNullValue = true;
            Assert.Equal("A value is required for the field 'Status'.", Assert.Throws<lanromexException>(() => moWrapper.SaveDocumentTypeItem(oDoc)).Message);
            ((CPickListValue)Value(oDoc.Columns, "Status")).Value = "3";
            Assert.Equal(iAcme, moWrapper.SaveDocumentTypeItem(oDoc));

            // Fields are deleted by the field entity's ID together with the type code.
            Assert.True(moWrapper.DeleteField(((IEntity)oSupplier).EntityID, iType));
            Assert.Null(moWrapper.GetField(iType, "Supplier"));
            // coInRange with 2 and 3 matches Acme, whose status is now 3.
            Assert.Equal(new List<int> { iAcme }, Found(Query(iType, "Status", ConditionOperatorEnum.coInRange, new object[] { 2, 3 })));
            // The deleted Supplier field can no longer be queried on.
            Assert.Throws<lanromexException>(() => Found(Query(iType, "Supplier", ConditionOperatorEnum.coLike, "Acme%")));
        }
    }
}
