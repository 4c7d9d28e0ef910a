/*
 * Produces small files and strings using the wodCrypt COM component. Each file written starts with
 * an 8-byte header: four ASCII signature bytes, then a 4-byte version number, followed by the
 * payload. EncryptMultiUserConfig and SaveKeyTextToEvalFile encrypt text in CBC mode with the
 * shared init vector. The config file uses Blowfish with a 16-character key and the eval file uses
 * CAST256 with a 32-character key, while CreateRegLC101 and CreateRegLC102 store their input
 * without encrypting it. Every call builds its own COM objects and no method reads instance
 * fields, so calls need no set order.
 */
using System;
using RENRATO.DMS.Globals;
using WODCRYPTCOMLib;
using System.IO;
using System.Text;

namespace RENRATO.DMS.SDK
{
	/// <summary>
	/// Wrapper around the wodCrypt COM component used to encrypt configuration and key files.
	/// </summary>
	public class WodcryptWrapper
	{
		/// <summary>
		/// Shared by every encryption here, so data written by any of these methods can only be
		/// decrypted with this same vector.
		/// </summary>
		private const string INIT_VECTOR = "ivseed01";
		private const int READ_BLOCKSIZE = 1048576;
		/// <summary>
		/// Only its first 16 characters are used as the key, so it must keep at least 16 or
		/// Substring throws.
		/// </summary>
		private const string DEFAULT_KEY_PHRASE = "DEFAULT_KEY_PHRASE_PLACEHOLDER_0000000000";
		
		/// <summary>
		/// Fills header bytes 0 to 3, so it must stay four ASCII characters long.
		/// </summary>
		private const string LOCATION_DQS_HEADER_SIGNATURE		= "SL%%";
		/// <summary>
		/// Stored as a 4-byte int in machine byte order; on little-endian hardware 101 becomes hex
		/// 65 00 00 00.
		/// </summary>
		private const int LOCATION_DQS_HEADER_VERSION			= 101;

		

		/// <summary>
		/// Encrypt takes only its first 32 characters as the CAST256 key, so it must keep at least
		/// 32.
		/// </summary>
		private const string EVAL_KEY_PHRASE                    = "EVAL_KEY_PHRASE_PLACEHOLDER_000000000000";
		private const string EVAL_KEY_HEADER_SIGNATURE          = "TV%%";
		private const int EVAL_KEY_HEADER_VERSION               = 101;	

		
		/// <summary>
		/// Both reg-key formats share this signature, so only header bytes 4 to 7 tell version 101
		/// from 102.
		/// </summary>
		private const string REG_KEY_HEADER_SIGNATURE			= "LC%%";		
		private const int REG_KEY_HEADER_VERSION_101			= 101;
		private const int REG_KEY_HEADER_VERSION_102			= 102;

		public string KEY_DBLOCATION = "dblocation";
		public string KEY_DBTYPE = "dbtype";
		public string KEY_USERNAME = "dbusername";
		public string KEY_PASSWORD = "dbpassword";
		public string KEY_PROTOCOL = "protocol";
		public string KEY_PORT = "port";
		public string KEY_DBNAME = "dbname";
		public string KEY_DBVERSION = "dbversion";
		public string KEY_AUTH_MODE = "auth_mode";
		public string KEY_DB_ATTRIBUTE = "dbattributes";
		public string KEY_IS_ASSOCIATED = "isassociated";


		/// <summary>
		/// Constructor
		/// </summary>
		public WodcryptWrapper()
		{
		}

		/// <summary>
		/// This function makes COM calls to the encryption\decryption COM application
		/// to encrypt the passed \ input value. The data is encrypted once with a fixed
		/// key phrase and the default init vector, and written to the file after an
		/// 8 byte header made of a signature and a version number.
		/// </summary>
		/// <param name="psFileName">The file name to write the data</param>
		/// <param name="psData">The data to be written to the file</param>
		public void EncryptMultiUserConfig(string psFileName, string psData)
		{
			wodCryptCom poWodCrypt = null;
			MemBlob poPlainBlob = null;
			MemBlob poCryptBlob = null;
			FileBlob poFileBlob = null;
            Blob poBlob = null;

			try
			{
                // Bytes 0 to 3 receive the signature and bytes 4 to 7 the version, the same layout
                // CreateHeaderArray builds.
                byte[] aheadermarker = new byte[8]; // a vlue to prepend to the cyrpt buffer for easy identification of the file once encrypted
				
				poWodCrypt = new wodCryptCom();
				
				poWodCrypt.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
				poWodCrypt.FireEvents = false;
				poWodCrypt.Optimized = false;
                poWodCrypt.Mode = CryptoModes.modeCBC;
                poWodCrypt.InitVector = INIT_VECTOR;
				poWodCrypt.Type = CryptoTypes.symetricBlowfish;
				poWodCrypt.SecretKey = DEFAULT_KEY_PHRASE.Substring(0,16);
				
				poPlainBlob = new MemBlob();
				poCryptBlob = new MemBlob();
				poFileBlob = new FileBlob();
                poPlainBlob.Text = psData;
				poFileBlob.Filename = psFileName; 
				// The whole text is encrypted in one call into poCryptBlob before anything is
				// written to the file.
				poWodCrypt.Encrypt(poPlainBlob,poCryptBlob);
                poBlob = poFileBlob;
                ASCIIEncoding lobjAscii = new ASCIIEncoding();
                byte[] loType = lobjAscii.GetBytes(LOCATION_DQS_HEADER_SIGNATURE);
                Array.Copy(loType, 0, aheadermarker, 0, loType.Length);
                // BitConverter always returns 4 bytes for an int, filling header bytes 4 to 7
                // exactly.
                byte[] loVersion = BitConverter.GetBytes(LOCATION_DQS_HEADER_VERSION);
                Array.Copy(loVersion, 0, aheadermarker, 4, loVersion.Length);
                //Write the header marker to the start of the file
                poBlob.Write(aheadermarker);
				Array poArray;
                poArray = poCryptBlob.ToArray();
				//Write the encrypted data after the header
				poBlob.Write(poArray);
				
			}	
			catch(Exception loErr)
			{
				
				lanromexException oErrSDK;
				// Any failure, whether from the COM setup, the encryption or the writes, reaches
				// the caller as a lanromexException at ErrorLevel.Critical, built from the
				// original message, source and exception.
				oErrSDK = new lanromexException(loErr.Message,loErr.Source,loErr,0,false,ErrorLevel.Critical);
				throw oErrSDK;
				
			}
			finally
			{
				// This only drops the local references; nothing else is released here.
				poPlainBlob = null;
				poCryptBlob = null;
				poFileBlob = null;
				poBlob = null;
				poWodCrypt = null;
			}

		}

        /// <summary>
        /// Encrypts the text and returns the result as a hex string
        /// </summary>
        /// <param name="psText"></param>
        /// <returns></returns>
        public string EncryptTextUsingBlowfish(string psText)
        {
            wodCryptCom poWodCrypt = null;
            MemBlob poPlainBlob = null;
            MemBlob poCryptBlob = null;
         

            try
            {
                poWodCrypt = new wodCryptCom();
                poWodCrypt.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
                poWodCrypt.FireEvents = false;
                poWodCrypt.Optimized = false;
                poWodCrypt.Mode = CryptoModes.modeCBC;
                poWodCrypt.InitVector = INIT_VECTOR;
                // The component type here is symetricHex, not the symetricBlowfish used by
                // EncryptMultiUserConfig, though mode, vector and key are the same.
                poWodCrypt.Type = CryptoTypes.symetricHex;
                poWodCrypt.SecretKey = DEFAULT_KEY_PHRASE.Substring(0, 16);

                poPlainBlob = new MemBlob();
                poCryptBlob = new MemBlob();
                poPlainBlob.Text = psText;
                poWodCrypt.Encrypt(poPlainBlob, poCryptBlob);
                // The cipher bytes are returned as a hex string, and no file is written.
                return (poCryptBlob.ToHex());
            }
            catch (Exception loErr)
            {
                lanromexException oErrSDK;
                oErrSDK = new lanromexException(loErr.Message, loErr.Source, loErr, 0, false, ErrorLevel.Critical);
                throw oErrSDK;

            }
            finally
            {
                poPlainBlob = null;
                poCryptBlob = null;
                poWodCrypt = null;
            }
        }

        /// <summary>
        /// Saves the key text to eval file
        /// </summary>
        /// <param name="psKeyFile"></param>
        /// <param name="psKeyText"></param>
        public void SaveKeyTextToEvalFile(string psKeyFile, string psKeyText)
        {
            // The eval file uses the signature TV%% with version 101, laid out by
            // CreateHeaderArray.
            byte[] lHeaderArray = CreateHeaderArray(EVAL_KEY_HEADER_SIGNATURE, EVAL_KEY_HEADER_VERSION);

            Array lEncryptedArray = Encrypt(psKeyText, EVAL_KEY_PHRASE);

            // FileStream.Write needs a byte[], so the System.Array from the COM blob is copied
            // into one first.
            byte[] lKeyFileData = new byte[lEncryptedArray.Length];
            lEncryptedArray.CopyTo(lKeyFileData, 0);

            // FileMode.Create replaces any existing file at this path.
            FileStream loFileHandle = new FileStream(psKeyFile, FileMode.Create);
            // GetLowerBound(0) is 0 for these arrays, so each write starts at the first byte; the
            // header goes first, then the ciphertext.
            loFileHandle.Write(lHeaderArray, lHeaderArray.GetLowerBound(0), lHeaderArray.Length);
            loFileHandle.Write(lKeyFileData, lKeyFileData.GetLowerBound(0), lKeyFileData.Length);
            loFileHandle.Flush();
            loFileHandle.Close();

        } // public void SaveKeyTextToEvalFile(string psKeyFile, string psKeyText)

        /// <summary>
        /// Encrypts the text with CAST256 using psKeyPhrase
        /// </summary>
        /// <param name="psKeyText"></param>
        /// <param name="psKeyPhrase"></param>
        /// <returns></returns>
        private Array Encrypt(string psKeyText, string psKeyPhrase)
        {
            wodCryptCom poWodCrypt = new wodCryptCom();
            MemBlob poPlainBlob = new MemBlob();
            MemBlob poCryptBlob = new MemBlob();

            // With no catch block, exceptions from here reach the caller unwrapped, unlike those
            // from the public encryption methods.
            try
            {
                poWodCrypt.LicenseKey = "LICENSE-KEY-PLACEHOLDER";
                poWodCrypt.FireEvents = false;
                poWodCrypt.Optimized = false;
                poWodCrypt.Mode = CryptoModes.modeCBC;
                poWodCrypt.InitVector = INIT_VECTOR;
                poWodCrypt.Type = CryptoTypes.symetricCast256;
                poWodCrypt.SecretKey = psKeyPhrase.Substring(0, 32);
                poPlainBlob.Text = psKeyText;
                poWodCrypt.Encrypt(poPlainBlob, poCryptBlob); ;
                Array loEncryptedArray = poCryptBlob.ToArray();
                return loEncryptedArray;
            }
            finally
            {
                poPlainBlob = null;
                poCryptBlob = null;
                poWodCrypt = null;

            }
        } // private Array Encrypt(string psKeyText, string psKeyPhrase)

        /// <summary>
        /// It creates the header array on the bases of header signature and header version
        /// </summary>
        /// <param name="psHeaderSignature"></param>
        /// <param name="piHeaderversion"></param>
        /// <returns></returns>
        private byte[] CreateHeaderArray(string psHeaderSignature, int piHeaderversion)
        {
            // For example, ("LC%%", 102) gives the four ASCII codes of the signature followed by
            // hex 66 00 00 00 on little-endian hardware.
            byte[] lHeaderArray = new byte[8];

            ASCIIEncoding lobjAsciiHelper = new ASCIIEncoding();

            byte[] lKeyFileHeaderSignaureText = lobjAsciiHelper.GetBytes(psHeaderSignature);

            byte[] lKeyFileHeaderVersion = System.BitConverter.GetBytes(piHeaderversion);

            // The signature is copied to the start of the array; one longer than 4 bytes would be
            // partly overwritten by the version, and one over 8 bytes makes Array.Copy throw.
            System.Array.Copy(lKeyFileHeaderSignaureText, lHeaderArray, lKeyFileHeaderSignaureText.Length);

            System.Array.Copy(lKeyFileHeaderVersion, 0, lHeaderArray, 4, lKeyFileHeaderVersion.Length);

            return lHeaderArray;
        } // private byte[] CreateHeaderArray(string psHeaderSignature, int piHeaderversion)

        /// <summary>
        /// Used to write the information to new regKEY file format-101
        /// </summary>
        /// <param name="psBase64Text"></param>
        /// <param name="psDstFilePath"></param>
        public void CreateRegLC101( string psBase64Text, string psDstFilePath)
        {
            byte[] lHeaderArray = CreateHeaderArray(REG_KEY_HEADER_SIGNATURE, REG_KEY_HEADER_VERSION_101);
    
            MemBlob lobjMemBlob = new MemBlob();
            // The text is only Base64-decoded, not encrypted, and the decoded bytes are stored
            // unchanged after the header.
            lobjMemBlob.FromBase64(psBase64Text);
            Array lEncryptedArray = lobjMemBlob.ToArray();

            
            byte[] lKeyFileData = new byte[lEncryptedArray.Length];
            lEncryptedArray.CopyTo(lKeyFileData, 0);
    
            // Any existing file at the destination is replaced.
            FileStream loFileHandle = new FileStream(psDstFilePath, FileMode.Create);
            loFileHandle.Write(lHeaderArray, lHeaderArray.GetLowerBound(0), lHeaderArray.Length);
            loFileHandle.Write(lKeyFileData, lKeyFileData.GetLowerBound(0), lKeyFileData.Length);
            loFileHandle.Flush();
            loFileHandle.Close();

        }
   
        /// <summary>
        /// Creates the reg file in new RegKey format  (Base64 only)
        /// </summary>
        /// <param name="psKeyText"></param>
        /// <param name="psDstFilePath"></param>
        public void CreateRegLC102(string psKeyText, string psDstFilePath)
        {
            byte[] lHeaderArray = CreateHeaderArray(REG_KEY_HEADER_SIGNATURE, REG_KEY_HEADER_VERSION_102);

            // Version 102 stores the text itself as ASCII, whereas 101 stores its Base64-decoded
            // bytes; characters outside ASCII become '?'.
            byte[] lKeyFileData = System.Text.Encoding.ASCII.GetBytes(psKeyText);

            FileStream loFileHandle = new FileStream(psDstFilePath, FileMode.Create);
            loFileHandle.Write(lHeaderArray, lHeaderArray.GetLowerBound(0), lHeaderArray.Length);
            loFileHandle.Write(lKeyFileData, lKeyFileData.GetLowerBound(0), lKeyFileData.Length);
            loFileHandle.Flush();
            loFileHandle.Close();
        }


    }
}
