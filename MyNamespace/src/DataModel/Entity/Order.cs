/*
 * Represents an order with a string Id, a date, a user name string and a Customer reference. The
 * Id and USERNAME setters reject values longer than 50 characters and accept null.
 */
using System;

namespace DataModel.Entity
{
	public class Order
	{
		private DateTime _dATE;
		private string _id;
		private string _uSERNAME;

		public virtual Customer Customer { get; set; }

		public Order()
		{
		}

		/// <summary>
		/// Sets only the date and user name; Id and Customer stay null until assigned.
		/// </summary>
		public Order(DateTime dATE, string uSERNAME)
		{
            _dATE = dATE;
			_uSERNAME = uSERNAME;
		}

		public virtual string Id
		{
			get { return _id; }
			set
			{
                if(value != null && value.Length > 50)
                    throw new ArgumentOutOfRangeException("Invalid value for Id", value, value);
				_id = value;
			}
		}

		public virtual DateTime DATE
		{
			get { return _dATE; }
			set { _dATE = value; }
		}

		public virtual string USERNAME
		{
			get { return _uSERNAME; }
			set
			{
                if(value != null && value.Length > 50)
                    throw new ArgumentOutOfRangeException("Invalid value for USERNAME", value, value);
				_uSERNAME = value;
			}
		}
	}
}
