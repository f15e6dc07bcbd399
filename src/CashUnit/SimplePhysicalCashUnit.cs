/*
 * Exposes a physical cash unit's name and count as read-only properties, which property grids can
 * expand.
 */
using System.ComponentModel;
using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.CashUnit;

namespace Ixrifen.Bnr.CashUnit
{
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class SimplePhysicalCashUnit
	{
		private string name;
		/// <summary>
		/// Being a ushort, the count ranges from 0 to 65535.
		/// </summary>
		private ushort count;

		public string Name
		{
			get
			{
				return this.name;
			}
		}
		public ushort Count
		{
			get
			{
				return this.count;
			}
		}
	}

}
