/*
 * Holds a customer's user name, one-character sex code and phone number, plus a set of Order
 * objects. Each string setter allows null but throws ArgumentOutOfRangeException when the value is
 * longer than its cap: 50, 1 and 13 characters. Every public member is virtual, so a subclass can
 * override any of them.
 */
using System;
using System.Collections.Generic;
using Iesi.Collections.Generic;

namespace DataModel.Entity
{
	public class Customer
	{
		private string _phone;
		private string _sex;
		private string _userName;
		private ISet<Order> _orders;

		public Customer()
		{
		}

		/// <summary>
		/// Writes the backing fields directly rather than through the properties, so no length
		/// check runs here; the set reference is kept as given.
		/// </summary>
		public Customer(string userName, string sex, string phone, ISet<Order> orders)
		{
			_userName = userName;
			_sex = sex;
			_phone = phone;
			_orders = orders;
		}

		/// <summary>
		/// Leaves _orders null, so Orders returns null until it is assigned.
		/// </summary>
		public Customer(string userName, string sex, string phone)
		{
			_userName = userName;
			_sex = sex;
			_phone = phone;
		}
		
		public virtual int Id { get; set; }

		public virtual string UserName
		{
			get { return _userName; }
			set
			{
			    // A 50-character name is stored; 51 characters throws.
			    if (value != null && value.Length > 50)
			        throw new ArgumentOutOfRangeException("Invalid value for UserName", value, value);
				_userName = value;
			}
		}

		public virtual string Sex
		{
			get { return _sex; }
			set
			{
			    // Null and empty pass; "F" is stored, while "FM" (length 2) throws.
			    if (value != null && value.Length > 1)
			        throw new ArgumentOutOfRangeException("Invalid value for Sex", value, value);
				_sex = value;
			}
		}

		public virtual string Phone
		{
			get { return _phone; }
			set
			{
                if(value != null && value.Length > 13)
                    throw new ArgumentOutOfRangeException("Invalid value for Phone", value, value);
				_phone = value;
			}
		}

		public virtual ISet<Order> Orders
		{
			get { return _orders; }
			set { _orders = value; }
		}
	}
}
