// Stand-in engine (idms20): the encryption settings of a data database (tblEncryption: name,
// cipher, key phrase, default) and the encryption of a document version's file in its store.
// The cipher is the wodCrypt stand-in's (WODCRYPTCOMLib, the library SDK's WodcryptWrapper
// drives): Blowfish, or CAST-256 for a setting of that type, in CBC mode with the setting's key
// phrase (repeated to 16 characters) as key and init vector. The version remembers the setting
// it was encrypted with (tblDocVersions.EncryptionID), which decrypting it uses and clears.
namespace idms20
{
    using System;
    using System.Data;
    using System.IO;
    using System.Text;
    using WODCRYPTCOMLib;

    internal static class EngineEncryption
    {
        internal const string BLOWFISH = "Blowfish";
        internal const string CAST256 = "CAST-256";

        internal static CEncryptionClass Load(EngineDatabase poDB, int piEncryptionID)
        {
            DataTable t = poDB.Query("SELECT * FROM tblEncryption WHERE EncryptionID = @p0", piEncryptionID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The encryption setting does not exist.");
            return new CEncryptionClass(t.Rows[0]);
        }

        /// <summary>Encrypts (or decrypts) the file of a version with a setting's cipher and key, in place.</summary>
        private static void Run(string psFile, CEncryptionClass poSetting, bool pbEncrypt)
        {
            File.WriteAllBytes(psFile, Crypt(File.ReadAllBytes(psFile), poSetting, pbEncrypt));
        }

        /// <summary>Encrypts (or decrypts) bytes with a setting's cipher and key.</summary>
        internal static byte[] Crypt(byte[] pabData, CEncryptionClass poSetting, bool pbEncrypt)
        {
            string sPhrase = poSetting.EncryptionKeyPhrase;
            if (String.IsNullOrEmpty(sPhrase)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The encryption setting has no key phrase.");
            StringBuilder oKey = new StringBuilder();
            while (oKey.Length < 16) oKey.Append(sPhrase);

            wodCryptCom oCrypt = new wodCryptCom();
            oCrypt.Mode = CryptoModes.modeCBC;
            oCrypt.Type = (String.Compare(Convert.ToString(poSetting.EncryptionType), CAST256, true) == 0) ? CryptoTypes.symetricCast256 : CryptoTypes.symetricBlowfish;
            oCrypt.SecretKey = oKey.ToString(0, 16);
            oCrypt.InitVector = oKey.ToString(0, 16);

            MemBlob oInput = new MemBlob();
            oInput.Write(pabData);
            MemBlob oOutput = new MemBlob();
            if (pbEncrypt) oCrypt.Encrypt(oInput, oOutput);
            else oCrypt.Decrypt(oInput, oOutput);
            return (byte[])oOutput.ToArray();
        }

        private static DataRow Version(CDBClass poDB, int piDocVersionID)
        {
            DataTable t = poDB.Database.Query("SELECT * FROM tblDocVersions WHERE DocVersionID = @p0", piDocVersionID);
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "The document version does not exist.");
            return t.Rows[0];
        }

        /// <summary>Encrypts a version's file with a setting; an error when it is encrypted already.</summary>
        internal static bool Encrypt(CDBClass poDB, int piDocVersionID, int piEncryptionID)
        {
            DataRow r = Version(poDB, piDocVersionID);
            int iDocumentID = EngineDatabase.Int(r, "DocumentID");
            EngineSecurity.Demand(poDB, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, iDocumentID, PermissionEnum.pModify);
            if (EngineDatabase.Int(r, "EncryptionID") != 0) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The version is encrypted already.");
            CEncryptionClass oSetting = Load(poDB.Database, piEncryptionID);
            Run(Path.Combine(EngineDatabase.Str(r, "FilePath"), EngineDatabase.Str(r, "FileName")), oSetting, true);
            poDB.Database.Exec("UPDATE tblDocVersions SET EncryptionID = @p0 WHERE DocVersionID = @p1", piEncryptionID, piDocVersionID);
            EngineAudit.Write(poDB, AuditEventEnum.document_encrypt, (int)dmsHelper.EntityTypeCodeEnum.dmDocVersionEntityTypeCode, piDocVersionID, null);
            return true;
        }

        /// <summary>
        /// Encrypts a checked-in version with the default setting (the first one when none is
        /// marked) when the database's switches for document encryption and auto-encrypt on
        /// check-in are on (on unless their registry keys hold "0") and it has a setting.
        /// </summary>
        internal static void CheckedIn(CDBClass poDB, int piDocVersionID)
        {
            foreach (DBRegKeysEnum e in new DBRegKeysEnum[] { DBRegKeysEnum.enum_REG_DOCUMENTENCRYPTION, DBRegKeysEnum.enum_REG_AUTOENCRYPT })
                if (Convert.ToString(poDB.Database.Scalar("SELECT RegistryValue FROM tblRegistry WHERE RegistryKey = @p0", (int)e)) == "0") return;
            object oID = poDB.Database.Scalar("SELECT EncryptionID FROM tblEncryption ORDER BY IsDefault DESC, EncryptionID LIMIT 1");
            if (oID != null) Encrypt(poDB, piDocVersionID, Convert.ToInt32(oID));
        }

        /// <summary>Decrypts a version's file with the setting it was encrypted with; false when it is not encrypted.</summary>
        internal static bool Decrypt(CDBClass poDB, int piDocVersionID)
        {
            DataRow r = Version(poDB, piDocVersionID);
            int iDocumentID = EngineDatabase.Int(r, "DocumentID");
            EngineSecurity.Demand(poDB, (int)dmsHelper.EntityTypeCodeEnum.DOCUMENTENTITY, iDocumentID, PermissionEnum.pModify);
            int iEncryptionID = EngineDatabase.Int(r, "EncryptionID");
            if (iEncryptionID == 0) return false;
            Run(Path.Combine(EngineDatabase.Str(r, "FilePath"), EngineDatabase.Str(r, "FileName")), Load(poDB.Database, iEncryptionID), false);
            poDB.Database.Exec("UPDATE tblDocVersions SET EncryptionID = NULL WHERE DocVersionID = @p0", piDocVersionID);
            EngineAudit.Write(poDB, AuditEventEnum.document_decrypt, (int)dmsHelper.EntityTypeCodeEnum.dmDocVersionEntityTypeCode, piDocVersionID, null);
            return true;
        }
    }

    public partial class CDocumentManagerClass
    {
        public bool EncryptVersion(CDocImage poDocVersion, _IEntity poEncryption) { return EngineEncryption.Encrypt(Open, poDocVersion.OID, poEncryption.EntityID); }
        public bool DecryptVersion(CDocImage poDocVersion) { return EngineEncryption.Decrypt(Open, poDocVersion.OID); }
    }

    public partial class CEncryptionManagerClass : CEncryptionManager
    {
        public object DB { get; set; }

        private EngineDatabase Database
        {
            get
            {
                CDBClass o = DB as CDBClass;
                if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "No data database is open.");
                return o.Database;
            }
        }

        public CEncryptionList BulkRetriveEncryptionDetails(dmsHelper.IQuery poQuery)
        {
            CEncryptionListClass o = new CEncryptionListClass();
            foreach (DataRow r in EngineDataSchema.Select(Database, "tblEncryption", poQuery, "EncryptionID").Rows) o.Add(new CEncryptionClass(r));
            return o;
        }

        public CEncryption RetriveEncryptionDetails(int plEncryptionDetailID) { return EngineEncryption.Load(Database, plEncryptionDetailID); }

        /// <summary>The default setting; the first one when none is marked default.</summary>
        public CEncryption DefaultEncryption()
        {
            DataTable t = Database.Query("SELECT * FROM tblEncryption ORDER BY IsDefault DESC, EncryptionID LIMIT 1");
            if (t.Rows.Count == 0) throw EngineDatabase.Error(EngineDatabase.E_NOT_FOUND, "There is no encryption setting.");
            return new CEncryptionClass(t.Rows[0]);
        }

        /// <summary>Adds or updates a setting; a default one makes the others not default. Gives its ID.</summary>
        public int SaveEncryption(CEncryption poEncryption)
        {
            CEncryptionClass o = poEncryption as CEncryptionClass;
            if (o == null) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Not an encryption setting of this engine.");
            if (String.IsNullOrEmpty(o.EncryptionKeyPhrase)) throw EngineDatabase.Error(EngineDatabase.E_INVALID, "The encryption setting has no key phrase.");
            EngineDatabase oDB = Database;
            if (o.IsDefault) oDB.Exec("UPDATE tblEncryption SET IsDefault = 0");
            if (o.OID != 0)
                oDB.Exec("UPDATE tblEncryption SET EncryptionName = @p0, EncryptionTypeName = @p1, EncryptionKeyPhrase = @p2, IsDefault = @p3 WHERE EncryptionID = @p4",
                    o.SettingName, o.EncryptionType, o.EncryptionKeyPhrase, o.IsDefault ? 1 : 0, o.OID);
            else
                o.SetOID(oDB.Insert("INSERT INTO tblEncryption (EncryptionName, EncryptionTypeName, EncryptionKeyPhrase, IsDefault, CreatedDate) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    o.SettingName, o.EncryptionType, o.EncryptionKeyPhrase, o.IsDefault ? 1 : 0, DateTime.Now));
            return o.OID;
        }

        /// <summary>Deletes a setting that no version is encrypted with.</summary>
        public bool DeleteEncryption(_IEntity poEncryption)
        {
            EngineDatabase oDB = Database;
            if (Convert.ToInt32(oDB.Scalar("SELECT COUNT(*) FROM tblDocVersions WHERE EncryptionID = @p0", poEncryption.EntityID)) > 0)
                throw EngineDatabase.Error(EngineDatabase.E_INVALID, "Versions are encrypted with this setting; decrypt them first.");
            return oDB.Exec("DELETE FROM tblEncryption WHERE EncryptionID = @p0", poEncryption.EntityID) > 0;
        }
    }

    /// <summary>An encryption setting: name, cipher (Blowfish unless CAST-256), key phrase, default.</summary>
    public partial class CEncryptionClass : CEncryption, dmsHelper.IPersist, IEntity
    {
        private int miOID;
        private string msName = EngineEncryption.BLOWFISH;
        private string msType = EngineEncryption.BLOWFISH;

        public CEncryptionClass()
        {
        }

        internal CEncryptionClass(DataRow r)
        {
            miOID = EngineDatabase.Int(r, "EncryptionID");
            msName = EngineDatabase.Str(r, "EncryptionName");
            msType = EngineDatabase.Str(r, "EncryptionTypeName") ?? EngineEncryption.BLOWFISH;
            EncryptionKeyPhrase = EngineDatabase.Str(r, "EncryptionKeyPhrase");
            IsDefault = EngineDatabase.Bool(r, "IsDefault");
        }

        internal void SetOID(int piOID) { miOID = piOID; }
        internal string SettingName { get { return msName; } }

        public int OID { get { return miOID; } }
        public string EncryptionKeyPhrase { get; set; }
        public object EncryptionType { get { return msType; } }
        public bool IsDefault { get; set; }
        public object[] Name { get { return new object[] { msName }; } }

        public int EntityID { get { return miOID; } }
        public string EntityIDName { get { return msName; } }
        public int EntityTypeCode { get { return (int)dmsHelper.EntityTypeCodeEnum.etcEncryptionSetting; } }
        public string EntityTypeName { get { return "Encryption Setting"; } }

        public void Insert(bool pbValidate) { throw new NotSupportedException(); }
        public void Update(bool pbValidate) { throw new NotSupportedException(); }
        public void Delete() { throw new NotSupportedException(); }
        public void Load(ref dmsHelper.IArguments poArgument) { throw new NotSupportedException(); }
        public void ResetDirty() { }
        public bool Validate() { return true; }
    }

    public partial class CEncryptionListClass : EngineList<CEncryption>, CEncryptionList
    {
    }
}
