using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Ixrifen.Bnr.Module.MainModule
{
    /// <summary>
    /// Wraps native main module use history
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class UseHistory : Ixrifen.Bnr.Module.UseHistory
    {



        /// <summary>
        /// Number of repairs (reset) for this module
        /// </summary>
        private ushort repairCount;


        /// <summary>
        /// Number of cycles made since new or last repair (reset) for the main transport
        /// </summary>
        private uint mainTransportCycleCount;

        /// <summary>
        /// Number of cycles made since new or last repair (reset) for the stacker
        /// </summary>
        private uint stackerCycleCount;



        /// <summary>
        /// Number of cycles made since new or last repair (reset) for the bundler
        /// </summary>
        private uint bundlerDivSystemCycleCount;

        /// <summary>
        /// Number of cycles made since new or last repair (reset) for the bill intake
        /// </summary>
        private uint billIntakeCycleCount;

        /// <summary>
        /// Number of cycles made since new or last repair (reset) for the positioner
        /// </summary>
        private uint positionerCycleCount;

        /// <summary>
        /// Number of cycles made since new or last repair (reset) for spine interface diverter
        /// </summary>
        private uint spineInterfaceDiverterCycleCount;

        public ushort RepairCount
        {
            get
            {
                return repairCount;
            }
        }

        /// <summary>
        /// Each cycle counter tracks one sub-part separately. None of them are summed in this
        /// class.
        /// </summary>
        public uint MainTransportCycleCount
        {
            get
            {
                return mainTransportCycleCount;
            }
        }

        public uint StackerCycleCount
        {
            get
            {
                return stackerCycleCount;
            }
        }

        public uint BundlerDivSystemCycleCount
        {
            get
            {
                return bundlerDivSystemCycleCount;
            }
        }

        public uint BillIntakeCycleCount
        {
            get
            {
                return billIntakeCycleCount;
            }
        }

        public uint PositionerCycleCount
        {
            get
            {
                return positionerCycleCount;
            }
        }

        public uint SpineInterfaceDiverterCycleCount
        {
            get
            {
                return spineInterfaceDiverterCycleCount;
            }
        }

        internal unsafe UseHistory(ModuleUseHistory* historyW32)
        {
            repairCount = historyW32->repairCount;
            mainTransportCycleCount = historyW32->mainTransportCycleCount;
            stackerCycleCount = historyW32->stackerCycleCount;
            bundlerDivSystemCycleCount = historyW32->bundlerDivSystemCycleCount;
            billIntakeCycleCount = historyW32->billIntakeCycleCount;
            positionerCycleCount = historyW32->positionerCycleCount;
            spineInterfaceDiverterCycleCount = historyW32->spineInterfaceDiverterCycleCount;
        }

        /// <summary>
        /// Fields print in declaration order, each followed by its int cast in parentheses. A cycle
        /// count of 4294967295 prints as "4294967295 (-1)" because the cast wraps. The repair count
        /// never wraps, since a ushort always fits in an int.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("MainModule Use History : \r\n-------------\r\n");

            sb.Append("RepairCount :  ").Append(repairCount).Append(" (").Append((int)repairCount).Append(")");
            sb.Append("\r\n");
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
