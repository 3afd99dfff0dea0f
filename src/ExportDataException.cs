/*
 * Exception raised by ExportData that carries a ResultCode alongside the message, so callers can
 * tell which kind of failure happened.
 */
using System;

namespace KartyPojazdowDealer{
	public class ExportDataException : Exception{

		#region Member Variables
			private KartyPojazdowDealer.ExportData.ResultCode errorCode;
		#endregion
		#region Property
		public KartyPojazdowDealer.ExportData.ResultCode ErrorCode{
			get{
				return errorCode;
			}
		}
		#endregion
		#region Konstruktor, Destruktor
		public ExportDataException(string message, KartyPojazdowDealer.ExportData.ResultCode code):base(message)
		{
			errorCode = code;
		}

		/// <summary>
		/// Leaves ErrorCode at the enum default, which is OK (0).
		/// </summary>
		public ExportDataException(string message):base(message){;}
		#endregion
	}
}
