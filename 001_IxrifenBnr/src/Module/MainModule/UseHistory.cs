using System.ComponentModel;
using System.Text;

namespace Ixrifen.Bnr.Module.MainModule
{
    /// <summary>
    /// Expandable in grids. This holds the main module's repair count plus one cycle count per
    /// sub-element.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UseHistory : Ixrifen.Bnr.Module.UseHistory
    {
        /// <summary>
        /// A ushort with a range of 0 to 65535. The cycle counts below are uint.
        /// </summary>
        private ushort repairCount;
        private uint mainTransportCycleCount;
        private uint stackerCycleCount;
        private uint bundlerDivSystemCycleCount;
        private uint billIntakeCycleCount;
        private uint positionerCycleCount;
        private uint spineInterfaceDiverterCycleCount;

        public ushort RepairCount
        {
            get { return this.repairCount; }
        }

        public uint MainTransportCycleCount
        {
            get { return this.mainTransportCycleCount; }
        }

        public uint StackerCycleCount
        {
            get { return this.stackerCycleCount; }
        }

        public uint BundlerDivSystemCycleCount
        {
            get { return this.bundlerDivSystemCycleCount; }
        }

        public uint BillIntakeCycleCount
        {
            get { return this.billIntakeCycleCount; }
        }

        public uint PositionerCycleCount
        {
            get { return this.positionerCycleCount; }
        }

        public uint SpineInterfaceDiverterCycleCount
        {
            get { return this.spineInterfaceDiverterCycleCount; }
        }


        /// <summary>
        /// Fields print in declaration order. Each value is followed by its int cast in
        /// parentheses.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("MainModule Use History : \r\n-------------\r\n");
            sb.Append("RepairCount :  ").Append(repairCount).Append(" (").Append((int)repairCount).Append(")");
            sb.Append("\r\n");
            // The unchecked uint-to-int cast makes any count above 2147483647 print negative in
            // parentheses, e.g. 3000000000 prints "(-1294967296)".
            sb.Append("MainTransportCycleCount :  ").Append(mainTransportCycleCount).Append(" (").Append((int)mainTransportCycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("StackerCycleCount :  ").Append(stackerCycleCount).Append(" (").Append((int)stackerCycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("BundlerDivSystemCycleCount :  ").Append(bundlerDivSystemCycleCount).Append(" (").Append((int)bundlerDivSystemCycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("BillIntakeCycleCount :  ").Append(billIntakeCycleCount).Append(" (").Append((int)billIntakeCycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("PositionerCycleCount :  ").Append(positionerCycleCount).Append(" (").Append((int)positionerCycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("SpineInterfaceDiverterCycleCount :  ").Append(spineInterfaceDiverterCycleCount).Append(" (").Append((int)spineInterfaceDiverterCycleCount).Append(")");
            sb.Append("\r\n");
            sb.Append("\r\n");

            return sb.ToString();
        }
    }
}
