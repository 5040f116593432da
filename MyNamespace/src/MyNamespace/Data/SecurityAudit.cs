/*
 * Records one security event: a time, a category, a message and an IP address string, plus a
 * string Id. The Id, CATEGORY and IPADDRESS setters throw ArgumentOutOfRangeException above 10, 50
 * and 50 characters, with null allowed.
 */
using System;

namespace MyNamespace.Data
{
	public class SecurityAudit
	{
		private string _cATEGORY;
		private string _iPADDRESS;

		private string _id;

		private string _mESSAGE;

		private DateTime _tIME;
		public SecurityAudit()
		{
		}

		/// <summary>
		/// Writes the four fields directly, skipping the setter length checks; Id stays null.
		/// </summary>
		public SecurityAudit(DateTime tIME, string cATEGORY, string mESSAGE, string iPADDRESS)
		{
			_tIME = tIME;
            _cATEGORY = cATEGORY;
			_mESSAGE = mESSAGE;
			_iPADDRESS = iPADDRESS;
		}

		public virtual string Id
		{
			get { return _id; }
			set
			{
			    // Id has the tightest cap here: "0123456789" (10 characters) is stored, and an
			    // 11th character throws.
			    if (value != null && value.Length > 10)
			        throw new ArgumentOutOfRangeException("Invalid value for Id", value, value);
				_id = value;
			}
		}

		public virtual DateTime TIME
		{
			get { return _tIME; }
			set { _tIME = value; }
		}

		public virtual string CATEGORY
		{
			get { return _cATEGORY; }
			set
			{
			    if (value != null && value.Length > 50)
			        throw new ArgumentOutOfRangeException("Invalid value for CATEGORY", value, value);
				_cATEGORY = value;
			}
		}

		public virtual string MESSAGE
		{
			get { return _mESSAGE; }
			set
			{
			    if (value != null && value.Length > int.MaxValue)
			        throw new ArgumentOutOfRangeException("Invalid value for MESSAGE", value, value);
				_mESSAGE = value;
			}
		}

		public virtual string IPADDRESS
		{
			get { return _iPADDRESS; }
			set
			{
			    if (value != null && value.Length > 50)
			        throw new ArgumentOutOfRangeException("Invalid value for IPADDRESS", value, value);
				_iPADDRESS = value;
			}
		}
    }
}
