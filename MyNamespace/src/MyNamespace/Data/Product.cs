/*
 * Holds a product record: NAME, SRARRING, RUNINGTIME, POSTER, STORY, PRICE, RELAESEDATE, CATEGORY
 * and STOCK, plus a string Id. The setters for Id, SRARRING, POSTER and CATEGORY throw
 * ArgumentOutOfRangeException above 50, 128, 256 and 50 characters, and accept null. The other
 * setters store any value.
 */
using System;

namespace MyNamespace.Data
{
	public class Product
	{
		private string _cATEGORY;
		private string _id;
		private string _nAME;
		private string _pOSTER;
		private decimal _pRICE;
		private DateTime _rELAESEDATE;
		private int _rUNINGTIME;
		private string _sRARRING;
		private int _sTOCK;
		private string _sTORY;
		public Product()
		{
		}

		/// <summary>
		/// Assigns all nine fields directly, so none of the setter length caps run; Id is not a
		/// parameter and stays null.
		/// </summary>
		public Product(string nAME, string sRARRING, int rUNINGTIME, string pOSTER, string sTORY, decimal pRICE, DateTime rELAESEDATE, string cATEGORY, int sTOCK)
		{
            _nAME = nAME;
			_sRARRING = sRARRING;
			_rUNINGTIME = rUNINGTIME;
			_pOSTER = pOSTER;
			_sTORY = sTORY;
			_pRICE = pRICE;
			_rELAESEDATE = rELAESEDATE;
			_cATEGORY = cATEGORY;
			_sTOCK = sTOCK;
		}
		
		public virtual string Id
		{
			get { return _id; }
			set
			{
			    // A 50-character Id is stored; 51 characters throws, while null passes.
			    if (value != null && value.Length > 50)
			        throw new ArgumentOutOfRangeException("Invalid value for Id", value, value);
				_id = value;
			}
		}

		public virtual string NAME
		{
			get { return _nAME; }
			set { _nAME = value; }
		}

		public virtual string SRARRING
		{
			get { return _sRARRING; }
			set
			{
			    if (value != null && value.Length > 128)
			        throw new ArgumentOutOfRangeException("Invalid value for SRARRING", value, value);
				_sRARRING = value;
			}
		}

		/// <summary>
		/// RUNINGTIME and STOCK accept any int, including negatives and 0.
		/// </summary>
		public virtual int RUNINGTIME
		{
			get { return _rUNINGTIME; }
			set { _rUNINGTIME = value; }
		}

		public virtual string POSTER
		{
			get { return _pOSTER; }
			set
			{
			    if (value != null && value.Length > 256)
			        throw new ArgumentOutOfRangeException("Invalid value for POSTER", value, value);
				_pOSTER = value;
			}
		}

		public virtual string STORY
		{
			get { return _sTORY; }
			set
			{
			    if (value != null && value.Length > int.MaxValue)
			        throw new ArgumentOutOfRangeException("Invalid value for STORY", value, value);
				_sTORY = value;
			}
		}

		/// <summary>
		/// PRICE accepts any decimal, negatives included, with no rounding or scale check.
		/// </summary>
		public virtual decimal PRICE
		{
			get { return _pRICE; }
			set { _pRICE = value; }
		}

		public virtual DateTime RELAESEDATE
		{
			get { return _rELAESEDATE; }
			set { _rELAESEDATE = value; }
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

		public virtual int STOCK
		{
			get { return _sTOCK; }
			set { _sTOCK = value; }
		}
	}
}
