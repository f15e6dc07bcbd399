using System.Runtime.InteropServices;

namespace Ixrifen.Bnr.Tests
{
    /// <summary>
    /// The stand-in-only exports of stubs/: what a customer's hand does, and read-back of
    /// settings that the API can only set. The library never calls these.
    /// </summary>
    internal static unsafe class Stub
    {
        const string Library = "bnr";

        [DllImport(Library)]
        internal static extern void stub_Reset();

        [DllImport(Library)]
        internal static extern int stub_InsertNote(int value, string currencyCode);

        [DllImport(Library)]
        internal static extern long stub_GetDateTime();

        [DllImport(Library)]
        internal static extern int stub_GetRecognitionResult();

        [DllImport(Library)]
        internal static extern System.IntPtr stub_GetSpecialConfiguration();

        [DllImport(Library)]
        internal static extern int stub_GetCapabilities(global::Capabilities* capabilities);

        [DllImport(Library)]
        internal static extern int stub_GetBillRoutingTable(global::BillRoutingTable* billRoutingTable);

        [DllImport(Library)]
        internal static extern int stub_IsSessionOpen();

        [DllImport(Library)]
        internal static extern int stub_IsKeyInstalled();
    }
}
