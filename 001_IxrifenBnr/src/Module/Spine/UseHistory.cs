using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.Spine
{
		/// <summary>
		/// Expandable in grids. This is the spine's repair and cycle record together with the
		/// per-diverter histories.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public class UseHistory : Ixrifen.Bnr.Module.UseHistory
		{
				private ushort repairCount;
				private uint cycleCount;
				private string lastMainModuleId;
				/// <summary>
				/// Can be null or empty. The grid exposes the list reference itself.
				/// </summary>
				private List<Ixrifen.Bnr.Module.Element.Diverter.UseHistory> diverterHistoryItems;

				public ushort RepairCount
				{
						get { return this.repairCount; }
				}

				public uint CycleCount
				{
						get { return this.cycleCount; }
				}

				public string LastMainModuleId
				{
						get { return this.lastMainModuleId; }
				}

				public List<Ixrifen.Bnr.Module.Element.Diverter.UseHistory> DiverterHistoryItems
				{
						get { return this.diverterHistoryItems; }
				}


				/// <summary>
				/// Only the repair count, cycle count and module id are written.
				/// DiverterHistoryItems is not included in this text.
				/// </summary>
				public override string ToString()
				{
						StringBuilder sb = new StringBuilder();

						sb.Append("Spine Use History : \r\n-------------\r\n");
						sb.Append("RepairCount :  ").Append(repairCount).Append(" (").Append((int)repairCount).Append(")");
						sb.Append("\r\n");
						// A uint cast to int, so values above 2147483647 show negative in
						// parentheses.
						sb.Append("CycleCount :  ").Append(cycleCount).Append(" (").Append((int)cycleCount).Append(")");
						sb.Append("\r\n");
						// A null id leaves this line blank after the label.
						sb.Append("LastMainModuleId :  ").Append(lastMainModuleId);
						sb.Append("\r\n");
						sb.Append("\r\n");

						return sb.ToString();
				}
		}
}
