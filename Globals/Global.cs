using System;
using System.IO;
using System.Drawing;
using System.Resources;
using System.Diagnostics;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Application = idms20;

namespace RENRATO.DMS.Globals
{
	/// <summary>
	/// all Global constants and properties
	/// </summary>
	public sealed class Global
	{
        public const int DefaultItemsPerPage = 50;

        /// <summary>
        /// Shares the value -1 with NewObjectID, so callers must know which meaning applies.
        /// </summary>
        public const int AllRecords = -1;

        /// <summary>
        /// constants
        /// </summary>
        public const int NewObjectID				= -1;
        /// <summary>
        /// Distinct from NewObjectID (-1), so an unsaved object and an invalid ID can be told
        /// apart.
        /// </summary>
        public const int InvalidObjectID = 0;
		
        public const int UntypedDocument = 2;

		public const long InvalidDate = 599264352000000000;
		
		public const int ERR_EVAL_KEY_EXPIRED		= 61445;
		public const int ERR_REG_KEY_EXPIRED		= 61456;
		public const int ERR_ACCESS_DENIED_LINK_FOLDER		= 4165;
		public const int ERR_ENTITY_DOES_NOT_EXIST_OR_ACCESS_DENIED_ASSIGN	= 4185;
		
		/// <summary>
		/// Stack entity type codes occupy 1000–1999 and document type codes start at 2000.
		/// MaxThumbsPerFolder also reads StackEntityTypeCode_Min.
		/// </summary>
		public const int StackEntityTypeCode_Min	= 1000;
		public const int StackEntityTypeCode_Max	= 1999;
		public const int DocTypeEntityTypeCode_Min	= 2000;

		public const string CacheAllUserID			= "0";
		public const string MultiUserConfigFileName = "multi-user.gdx";
		public const string ClientUpgradeVersion	= "2100";
		public const string ClientUpgradeDataDBVersion = "1300";

		/// <summary>
		/// global variables
		/// </summary>
		private static InstallType			peInstallType;

		private static string				msDataFolderPath;
		private static string				msInstallDate;
		/// <summary>
		/// Both lists start empty, but the setters replace the whole dictionary and accept null.
		/// </summary>
		private static Dictionary<int,string> moUserList	= new Dictionary<int,string>();
		private static Dictionary<int,string> moGroupList	= new Dictionary<int,string>();


        private static string msAppName;
        private static string msAppVersion;
        private static string msAppNameVersion;
		private static string				msAppHelpFile;
		private static AppState				meAppState				= AppState.None;
		private static string				msAppImagesFolder		= string.Empty;
		private static string				msLocalTempFolder		= string.Empty;

		private static Size					moThumbSizeLarge;
		private static Size					moThumbSizeMedium;
		private static Size					moThumbSizeSmall;
		
		private static bool					mbLoggedinUserIsViewOnly;
        private static Editions             meAppEdition;
		
        /// <summary>
		/// misc. objects
		/// </summary>
		private static Application.CRegInfo	moRegInfo				= null;

        /// <summary>
        /// application api version
        /// </summary>
        private static string msAPIVersion;

		#region static construtor
		/// <summary>
		/// static constructor
		/// </summary>
		static Global()
		{
            // Until AppVersion is set, msAppVersion is null and concatenates as empty, so
            // AppNameVersion reads as the name followed by " v". The AppVersion setter rebuilds
            // it.
            msAppName = "Sohodox";
            msAppNameVersion = msAppName + " v" + msAppVersion;

			// This runs once per process, when the type is first used. Each process gets a new
			// GUID-named folder under the user's temp path.
			CreateLocalTempFolder();

			// Medium is half of large (272/2=136, 384/2=192). Small is a third of large, rounded
			// (272/3≈90.7→91, 384/3=128). All three keep the same portrait proportion.
			moThumbSizeLarge		= new Size(272, 384);
			moThumbSizeMedium		= new Size(136, 192);
			moThumbSizeSmall		= new Size(91, 128);
		}
		#endregion

        #region properties
        public static Editions AppEdition { get { return meAppEdition; } set { meAppEdition = value; } }
        

        /// <summary>
        /// installation type
        /// </summary>
        public static InstallType InstallType
        {
            get { return peInstallType; }
            set { peInstallType = value; }
        }

        /// <summary>
        /// path to the DMS data folder
        /// </summary>
        public static string DataFolderPath
        {
            get { return msDataFolderPath; }
            set { msDataFolderPath = value; }
        }

        /// <summary>
        /// installation date
        /// </summary>
        public static string InstallDate
        {
            get { return msInstallDate; }
            set { msInstallDate = value; }
        }

        /// <summary>
        /// reference to the iDMS CRegInfo interface
        /// </summary>
        public static Application.CRegInfo RegInfo
        {
            get { return moRegInfo; }
            set { moRegInfo = value; }
        }

        /// <summary>
        /// application api version
        /// </summary>
        public static string APIVersion
        {
            get { return msAPIVersion; }
            set { msAPIVersion = value; }
        }

        /// <summary>
        /// user list
        /// </summary>
        public static Dictionary<int, string> UserList
        {
            get { return moUserList; }
            set { moUserList = value; }
        }

        /// <summary>
        /// group list
        /// </summary>
        public static Dictionary<int, string> GroupList
        {
            get { return moGroupList; }
            set { moGroupList = value; }
        }

        /// <summary>
        /// application name
        /// </summary>
        public static string AppName
        {
            get { return msAppName; }
            set { msAppName = value; }
        }

		/// <summary>
		/// application version like (v1.7)
		/// </summary>
		public static string AppVersion
		{
			get { return msAppVersion; }
			// Only this setter rebuilds msAppNameVersion. Set AppName before AppVersion, or
			// AppNameVersion keeps the old name.
			set	{ msAppVersion = value; msAppNameVersion = msAppName + " v" + msAppVersion; }
		}

		/// <summary>
		/// application name and version like (iDMS v1.7)
		/// </summary>
		public static string AppNameVersion
		{
		    get { return msAppNameVersion; }
		}

		/// <summary>
		/// application help file
		/// </summary>
		public static string AppHelpFile
		{
			get { return msAppHelpFile; }
			set { msAppHelpFile = value; }
		}

        /// <summary>
        /// application state (logged in, database opened)
        /// </summary>
        public static AppState AppState
        {
            get { return meAppState; }
            set { meAppState = value; }
        }

        /// <summary>
		/// application images folder
		/// </summary>
		public static string AppImagesFolder
		{
			get { return msAppImagesFolder; }
			set { msAppImagesFolder = value; }
		}

        /// <summary>
        /// local temprorary folder for the current client workstation
        /// </summary>
        public static string LocalTempFolder
        {
            get { return msLocalTempFolder; }
        }

		/// <summary>
		/// maximum thumbnails allowed in a stack
		/// </summary>
		public static int MaxThumbsPerFolder
		{
			// The limit is tied to the stack code range: 1000 today, and it moves if
			// StackEntityTypeCode_Min changes.
			get { return Global.StackEntityTypeCode_Min; }
		}
		

		/// <summary>
		/// large thumbnail size
		/// </summary>
		public static Size ThumbSizeLarge
		{
			get { return moThumbSizeLarge; }
		}

		/// <summary>
		/// medium thumbnail size
		/// </summary>
		public static Size ThumbSizeMedium
		{
			get { return moThumbSizeMedium; }
		}

		/// <summary>
		/// small thumbnail size
		/// </summary>
		public static Size ThumbSizeSmall
		{
			get { return moThumbSizeSmall; }
		}

		/// <summary>
		/// true if the logged in user may only view
		/// </summary>
		public static bool LoggedinUserIsViewOnly
		{
			get { return mbLoggedinUserIsViewOnly; }
			set { mbLoggedinUserIsViewOnly = value; }
		}
		
		/// <summary>
		/// features of DMS availale for different editions
		/// </summary>
		public static Features FeatureAvailable
		{
			get 
			{
				// Each edition's set contains the one below it. Advanced adds auditing,
				// encryption, check-in/out, versioning and security, and Enterprise adds Workflow
				// and WebClient.
				Features loBase			= Features.UserLogin | Features.Assign;
				Features loStandard		= Features.UserLogin | Features.StackTypes | Features.Assign;
				Features loAdvanced		= Features.UserLogin | Features.MultipleDBTypes | Features.EventAuditing | 
										  Features.StackTypes |
										  Features.DocumentEncryption | 
										  Features.DocumentCheckInOut | 
										  Features.DocumentVersioning | 
										  Features.Security | Features.Assign;
				Features loEnterprise	= Features.UserLogin | Features.MultipleDBTypes | Features.EventAuditing | 
										  Features.StackTypes | 
										  Features.DocumentEncryption | 
										  Features.DocumentCheckInOut | 
										  Features.DocumentVersioning | 
										  Features.Security | Features.Assign |
										  Features.Workflow | Features.WebClient;

				switch(meAppEdition)
				{
                    case Editions.Professional: return loBase;
                    case Editions.ProfessionalPlus: return loStandard;
                    case Editions.EnterpriseCore: return loAdvanced;
                    case Editions.EnterpriseSuite: return loEnterprise;
                    // Any edition not listed, including an unset value, gets only the base set.
                    default: return loBase;					
				}
			}			
		}

		#endregion

		#region methods & functions
		/// <summary>
		/// check if given text is a numeric value
		/// </summary>
		/// <param name="lsValue">string value</param>
		/// <param name="loNumberStyle">number style such as NumberStyles.AllowDecimalPoint</param>
		/// <returns>true if the string value is numeric, else false</returns>
		public static bool IsNumeric( string lsValue, System.Globalization.NumberStyles loNumberStyle )
		{
			double lnNumber;

			// Parsing follows the user's locale, so "1.5" fails where the decimal separator is a
			// comma. Null or empty text returns false.
			bool lbIsNumeric = Double.TryParse(lsValue, loNumberStyle, System.Globalization.CultureInfo.CurrentCulture, out lnNumber);
			return lbIsNumeric;
		}

		/// <summary>
		/// convert bytes to KB or MB
		/// </summary>
		public static string GetFileSizeText( long plFileSize )
		{
			// Sizes under 1024, zero and negative values stay in plain bytes.
			string lsSizeWithUnit = plFileSize.ToString() + " bytes";
			double lnFileSize = 0;
			
			if( plFileSize >= 1024 )
			{
				// Everything from 1 MB upward is shown in MB, e.g. 5 GB gives "5120 MB (5368709120
				// bytes)".
				if( plFileSize < (1024*1024) )
				{
					lnFileSize = plFileSize/1024.0;
					// "#.##" drops trailing zeros: 1536 gives "1.5 KB (1536 bytes)" and 1024 gives
					// "1 KB (1024 bytes)".
					lsSizeWithUnit = lnFileSize.ToString("#.##") + " KB (" + plFileSize.ToString() + " bytes)";
				}
				else
				{
					lnFileSize = plFileSize/(1024.0*1024.0);
					lsSizeWithUnit = lnFileSize.ToString("#.##") + " MB (" + plFileSize.ToString() + " bytes)";
				}
			}
			
			return lsSizeWithUnit;
		}

		/// <summary>
		/// replace token with escape string variable
		/// </summary>
		/// <param name="psText">message containing tokens (e.g. assign %1 to group %2)</param>
		/// <param name="poEscapeValues">escape value (e.g. "Tom" and "Engineering")</param>
		/// <returns>formatted string</returns>
		public static string R1( string psText, params object[] poEscapeValues )
		{
			string lsFormattedText = psText;
			string lsMarker = string.Empty;
			// Markers are replaced in order %1, %2, … by argument position. A null argument
			// becomes an empty string. With no arguments the text is returned unchanged.
			for( int lii = 0; lii < poEscapeValues.Length; lii++ )
			{
				lsMarker = "%" + Convert.ToString(lii+1);
				lsFormattedText = lsFormattedText.Replace(lsMarker, Convert.ToString(poEscapeValues[lii]));
			}
			
			return lsFormattedText;
		}

		/// <summary>
		/// execute ShellExecute method on the file
		/// </summary>
		public static void ShellOpenFile( string psFilePath )
		{
			try 
			{
				ProcessStartInfo loInfo			= new ProcessStartInfo(psFilePath);
				// Shell execution opens the file with the application associated with its type
				// instead of running it as a program.
				loInfo.UseShellExecute	= true;

				Process.Start(loInfo);
			}
			catch( System.ComponentModel.Win32Exception loExp )
			{
				// Only Win32Exception is turned into an Information-level lanromexException; other
				// exceptions reach the caller.
				new RENRATO.DMS.Globals.lanromexException(loExp.Message, loExp.Source, loExp, 0, true, ErrorLevel.Information);
			}
		}

        /// <summary>
        /// check the validity of file path
        /// </summary>
        /// <param name="psFilePath">a file path to validate</param>
        /// <returns>true if the path is valid, otherwise false</returns>
        public static bool IsFilePathValid(string psFilePath)
        {
            bool lbValid = false;
            // Null is rejected here because Regex.Match would throw on it.
            if (psFilePath == null) return false;
            else
            {
                lbValid = false;
                // The path must start with a drive ("C:") or a UNC host ("\\host", optional "$"),
                // or be rooted at "/" as on the Unix systems the program also runs on. It needs at
                // least one segment of word characters and spaces and a final extension.
                // "C:\Docs\a b.txt" and "/tmp/a b.txt" match, while relative paths and names with '-'
                // or extra dots do not.
                Regex loRegEx = new Regex(@"^((([a-zA-Z]:)|(\\{2}\w+)\$?)(\\(\w[\w ]*))+|(/(\w[\w ]*))+)\.((\w[\w ]*))$");
                Match loMatch = loRegEx.Match(psFilePath);
                lbValid = loMatch.Success;
            }

            return lbValid;
        }

		/// <summary>
		/// return true if the given path is folder
		/// </summary>
		public static bool IsPathFolder(string psPath)
		{
			bool lbIsFolder = false;
			// GetAttributes throws when the path does not exist, so callers must pass an existing
			// path.
			FileAttributes loAttr = System.IO.File.GetAttributes(psPath);
			// detect whether its a directory or file

			if ((loAttr & FileAttributes.Directory) > 0) lbIsFolder = true;

			return lbIsFolder;
		}

		/// <summary>
		/// check if email ID is valid
		/// </summary>
		/// <param name="psEmailID">email string</param>
		/// <returns>true if the email string is in valid format, false else</returns>
		public static bool IsEmailIDValid(string psEmailID)
		{
			bool lbValid = false;
			if (!System.String.IsNullOrEmpty(psEmailID))
			{
				string		pattern = @"^([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)$";
				Regex regex = new Regex(pattern);

				lbValid = regex.IsMatch(psEmailID);
			}

			return lbValid;
		}


        /// <summary>
        /// create user based temporary folder for the application
        /// </summary>
        private static void CreateLocalTempFolder()
        {
            string lsTempFolderPath = System.IO.Path.GetTempPath();
            // GetTempPath already ends with a separator, so the GUID is appended directly. The
            // folder is not removed here.
            lsTempFolderPath += System.Guid.NewGuid().ToString();

            if (!System.IO.Directory.Exists(lsTempFolderPath))
                System.IO.Directory.CreateDirectory(lsTempFolderPath);

            msLocalTempFolder = lsTempFolderPath;
        }
		#endregion
	}
}
