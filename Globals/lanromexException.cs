/*
 * Carries an error code, an ErrorLevel and a handled flag along with ApplicationException's
 * message, source and inner exception. Only the six-argument constructor sets all three; the
 * others leave ErrorCode at 0, ErrHandled false and ErrLevel at its default. All three stay
 * settable after construction.
 */
using System;

namespace RENRATO.DMS.Globals
{
	public class lanromexException : System.ApplicationException
	{
		private int miErrorCode;
		private ErrorLevel meErrorLevel;
		private bool mbErrorHandled;

		public lanromexException()
		{
		}

		public lanromexException(string psMessage) : base(psMessage)
		{
		}

		public lanromexException(string psMessage, System.Exception loInnerException) : base(psMessage, loInnerException)
		{
		}

		/// <summary>
		/// Setting Source replaces the value Exception would otherwise report for where the error
		/// came from.
		/// </summary>
		public lanromexException(string psMessage, string psSource, Exception loInnerException) : base(psMessage, loInnerException)
		{
			Source = psSource;
		}

		public lanromexException(string psMessage, string psSource, Exception loInnerException, int piErrorCode, bool pbErrHandled, ErrorLevel peErrorLevel) : base(psMessage, loInnerException)
		{
			miErrorCode = piErrorCode;
			Source = psSource;
			mbErrorHandled = pbErrHandled;
			meErrorLevel = peErrorLevel;
		}

		public int ErrorCode
		{
			get
			{
				return miErrorCode;
			}
			set
			{
				miErrorCode = value;
			}
		}

		public ErrorLevel ErrLevel
		{
			get
			{
				return meErrorLevel;
			}
			set
			{
				meErrorLevel = value;
			}
		}

		public bool ErrHandled
		{
			get
			{
				return mbErrorHandled;
			}
			set
			{
				mbErrorHandled = value;
			}
		}
	}
}
