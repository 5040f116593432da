/*
 * Holds one integer QUANTITY with no range check; the parameterless constructor leaves it 0.
 */
namespace MyNamespace.Data
{
	public class OrderLine
	{
		private int _qUANTITY;
		public OrderLine()
		{
		}

		public OrderLine(int qUANTITY)
		{
			_qUANTITY = qUANTITY;
		}

		public virtual int QUANTITY
		{
			get { return _qUANTITY; }
			set { _qUANTITY = value; }
		}
	}
}
