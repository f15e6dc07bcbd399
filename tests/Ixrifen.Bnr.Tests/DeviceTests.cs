/*
 * Checks the device lifecycle and the USB calls. An open device gives asynchronous calls a
 * positive identification id followed by a completion, while a closed one makes every call throw
 * BnrUsbException. Each error range maps to its own exception type.
 */
using System;
using System.Runtime.CompilerServices;
using Xunit;

namespace Ixrifen.Bnr.Tests
{
    /// <summary>
    /// Open, close, device events and USB handling.
    /// </summary>
    public class DeviceTests : BnrTest
    {
        [Fact]
        public void AsynchronousCallCompletesWithItsIdentificationId()
        {
            int id = bnr.Reset();

            // The call returns at once with an id, and the completion arrives later carrying that
            // id and null data.
            Assert.True(id > 0);
            Assert.Null(CompletionData(id, 6110));
        }

        [Fact]
        public void CallAfterCloseThrowsUsbException()
        {
            bnr.Close();

            var ex = Assert.Throws<BnrUsbException>(() => bnr.Reset());
            Assert.Equal((BnrUsbErrorCode)10001, ex.Code);
        }

        [Fact]
        public void EachErrorRangePicksItsException()
        {
            Assert.Throws<BnrXfsException>(() => bnr.Dispense(250, "EUR"));
            // "XX" names no unit, and that is refused with an API error, not an XFS one.
            Assert.Throws<BnrApiException>(() => bnr.Empty("XX", false));
            bnr.Close();
            Assert.Throws<BnrUsbException>(() => bnr.CashInStart());
        }

        [Fact]
        public void StatusWithIntDataReachesTheEvent()
        {
            bnr.ResetUsbPipe(3);
            bnr.ResetUsbDevice();

            // ResetUsbPipe reports status 6167 with the pipe number as int data; the newest
            // status, 6162, carries the earlier status value 6167 as its data.
            Assert.Equal(((StatusChanged)6167, (object)3), statuses[statuses.Count - 2]);
            Assert.Equal(((StatusChanged)6162, (object)(StatusChanged)6167), statuses[statuses.Count - 1]);
        }

        [Fact]
        public unsafe void UsbCallsWorkOpenAndFailClosed()
        {
            bnr.ResetUsbDevice();
            bnr.KillUsbAndReload();
            bnr.ResetUsbPipe(1);
            bnr.SetDeviceChangeListener(null);

            bnr.Close();

            Assert.Throws<BnrUsbException>(() => bnr.ResetUsbDevice());
            Assert.Throws<BnrUsbException>(() => bnr.KillUsbAndReload());
            Assert.Throws<BnrUsbException>(() => bnr.ResetUsbPipe(1));
            Assert.Throws<BnrUsbException>(() => bnr.SetDeviceChangeListener(null));
        }

        [Fact]
        public void OpenWithSerialNrOpensOnlyThatDevice()
        {
            bnr.Close();
            // A wrong serial number fails and leaves the device closed, so the call that follows
            // still throws.
            Assert.Throws<BnrUsbException>(() => bnr.OpenWithSerialNr("OTHER-DEVICE"));
            Assert.Throws<BnrUsbException>(() => bnr.Reset());

            bnr.OpenWithSerialNr("BNR-STANDIN-1");
            Assert.True(bnr.Reset() > 0);
        }

        [Fact]
        public void CallbacksSurviveGarbageCollection()
        {
            // The reset lets Open run again here, inside a method that returns before the
            // collections.
            Stub.stub_Reset();
            OpenWithoutKeepingReferences();
            for (int i = 0; i < 3; i++)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            int id = bnr.SelfTest();

            Assert.Null(CompletionData(id, 6113));
        }

        /// <summary>
        /// NoInlining keeps Open in its own frame, so no delegate it creates stays reachable from
        /// this test's locals. SelfTest still completing after repeated collections shows that the
        /// callbacks are kept reachable beyond that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void OpenWithoutKeepingReferences()
        {
            bnr.Open();
        }

        [Fact]
        public void DisposeClosesTheDevice()
        {
            // Dispose has the same effect as Close: later calls throw the USB error.
            bnr.Dispose();

            Assert.Throws<BnrUsbException>(() => bnr.Reset());
        }
    }
}
