using System;
using System.Collections.Generic;

using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using Ixrifen;
using Ixrifen.Bnr;
using Ixrifen.Bnr.CashUnit;
using Ixrifen.Bnr.Module;
using Ixrifen.Bnr.Module.Cashbox;
using System.Runtime.InteropServices;
using Ixrifen.Bnr.Module.BarcodeReader;


namespace Ixrifen.Bnr
{
    public partial class Bnr : IDisposable
    {
        /// <summary>
        /// The four events are static, so handlers are shared by every Bnr instance and receive
        /// callbacks from whichever device raised them.
        /// </summary>
        public static event StatusOccured StatusOccuredEvent;
        protected static void raise_StatusOccuredEvent(StatusChanged status, BnrXfsErrorCode result, BnrXfsErrorCode extendedResult, object data)
        {
            // The delegate is copied to a local before the null check, so a handler removed on
            // another thread between the check and the call cannot leave a null delegate to
            // invoke.
            StatusOccured t;
            t = Bnr.StatusOccuredEvent;
            if (t != null)
            {
                t.Invoke(status, result, extendedResult, data);
            }
        }
        public static event IntermediateOccured IntermediateOccuredEvent;
        protected static void raise_IntermediateOccuredEvent(int identificationId, OperationId operationId, IntermediateEvents reason, object data)
        {
            IntermediateOccured t;
            t = Bnr.IntermediateOccuredEvent;
            if (t != null)
            {
                t.Invoke(identificationId, operationId, reason, data);
            }
        }
        public static event OperationCompleted OperationCompletedEvent;
        protected static void raise_OperationCompletedEvent(int identificationId, OperationId operationId, BnrXfsErrorCode reason, BnrXfsErrorCode exendedResult, object data)
        {
            OperationCompleted t;
            t = Bnr.OperationCompletedEvent;
            if (t != null)
            {
                t.Invoke(identificationId, operationId, reason, exendedResult, data);
            }
        }
        public static event CashOccured CashOccuredEvent;
        protected static void raise_CashOccuredEvent(XfsCashOrder cashOrder)
        {
            CashOccured t;
            t = Bnr.CashOccuredEvent;
            if (t != null)
            {
                t.Invoke(cashOrder);
            }
        }
        /// <summary>
        /// Completion callback from the native driver. Data is decoded only when the pointer is
        /// non-null. For the cash-order operation ids, CashOccuredEvent is raised before
        /// OperationCompletedEvent, and both receive the same object. Unlisted ids pass null data.
        /// </summary>
        internal virtual unsafe void OnNativeOperationComplete(int identificationId, int operationId, int reason, int extendedResult, void* data)
        {
            object dataObject = null;
            if ((IntPtr)data != IntPtr.Zero)
            {
                switch (operationId)
                {
                    case 0x17db:
                    case 0x17dc:
                    case 0x17ea:
                    case 0x17eb:
                    case 0x17ec:
                    case 0x17ed:
                    case 0x17ee:
                    {
                        XfsCashOrder cashOrder = new XfsCashOrder((global::XfsCashOrder*)data);
                        if (Bnr.CashOccuredEvent != null)
                        {
                            Bnr.CashOccuredEvent(cashOrder);
                        }
                        dataObject = cashOrder;
                        break;
                    }
                    case 0x17ef:
                    {
                        // These two operations return a single cash unit, wrapped for the
                        // completion event only.
                        dataObject = new Ixrifen.Bnr.CashUnit.CashUnit((XfsCashUnit*)data);
                        break;
                    }
                    case 0x17f0:
                    {
                        dataObject = new Ixrifen.Bnr.CashUnit.CashUnit((XfsCashUnit*)data);
                        break;
                    }
                }
            }
            // This event is raised for every completion, even when the data is null or unmapped.
            // The enum casts do not validate, so unknown codes arrive as plain numeric values.
            if (Bnr.OperationCompletedEvent != null)
            {
                Bnr.OperationCompletedEvent(identificationId, (OperationId)operationId, (BnrXfsErrorCode)reason, (BnrXfsErrorCode)extendedResult, dataObject);
            }
        }

        /// <summary>
        /// Status callback from the native driver. Statuses with no case below, or arriving with a
        /// null pointer, reach StatusOccuredEvent with null data.
        /// </summary>
        internal virtual unsafe void OnNativeStatusOccured(int status, int result, int extendedResult, void* data)
        {
            // A NullReferenceException thrown while converting the data or inside a handler is
            // swallowed here and does not reach the native caller. Other exception types do
            // propagate.
            try
            {
                object dataObject = null;
                XfsCashUnit* xfsCashUnit;
                Ixrifen.Bnr.CashUnit.CashUnit pCUnit;
                global::XfsCashOrder* xfsCashOrder;
                XfsCashOrder cashOrder;

                xfsCashUnit = null;
                pCUnit = null;
                xfsCashOrder = null;
                cashOrder = null;

                if ((IntPtr)data != IntPtr.Zero)
                {
                    switch (status)
                    {
                        case 6167:
                            // This status carries a single int, which is boxed as the data object.
                            dataObject = (*(int*)data);
                            break;
                        case 3100:
                            ModuleIdList* pModuleIdList = (ModuleIdList*)data;
                            // The data is a module id list, turned into an array of module
                            // objects.
                            dataObject = createModuleArray((ModuleIdList*)data);
                            break;
                        default:
                            {
                                // Only statuses 6153 to 6155 carry a cash unit, and only 6162
                                // carries a StatusChanged value. Any other status in this branch
                                // leaves the data null.
                                if (status > 6152)
                                {
                                    if (status > 6155)
                                    {
                                        if (status == 6162)
                                        {
                                            dataObject = ((StatusChanged)(*(int*)data));
                                        }
                                    }
                                    else
                                    {
                                        xfsCashUnit = (XfsCashUnit*)data;
                                        pCUnit = new Ixrifen.Bnr.CashUnit.CashUnit((XfsCashUnit*)data);
                                        dataObject = pCUnit;
                                    }
                                }
                                break;
                            }
                        case 6192:
                        case 6223:
                            // A cash order is raised on CashOccuredEvent first, then passed again
                            // as the status data.
                            xfsCashOrder = (global::XfsCashOrder*)data;
                            cashOrder = new XfsCashOrder((global::XfsCashOrder*)data);
                            raise_CashOccuredEvent(cashOrder);
                            dataObject = cashOrder;
                            break;
                    }
                }

                raise_StatusOccuredEvent((StatusChanged)status, (BnrXfsErrorCode)result, (BnrXfsErrorCode)extendedResult, dataObject);
            }
            catch (NullReferenceException)
            {
            }
        }
        /// <summary>
        /// Intermediate callback. Only operation 0x17ea has its data decoded: reason 6209 is an
        /// int, 3001 an ANSI string and 3000 a cash order. Every other combination passes null.
        /// </summary>
        internal virtual unsafe void OnNativeIntermediateOccured(int identificationId, int operationId, int reason, void* data)
        {
            object obj2 = null;
            if ((IntPtr)data != IntPtr.Zero)
            {

                switch (operationId)
                {
                    case 0x17ea:
                    {
                        if (reason == 6209)
                        {
                            obj2 = *(int*)data;
                        }
                        else if (reason == 3001)
                        {
                            IntPtr p = (IntPtr)data;
                            // PtrToStringAnsi copies the native text into a new managed string, so
                            // the value stays usable after the callback returns.
                            string rejectedCassetteName = Marshal.PtrToStringAnsi(p);
                            obj2 = rejectedCassetteName;
                        }
                        else if (reason == 3000)
                        {
                            XfsCashOrder cashOrder = new XfsCashOrder((global::XfsCashOrder*)data);

                            if (Bnr.CashOccuredEvent != null)
                            {
                                Bnr.CashOccuredEvent(cashOrder);
                            }
                            obj2 = cashOrder;
                        }
                        else
                        {
                            obj2 = null;
                        }
                        break;
                    }
                    default:
                    {
                        obj2 = null;
                        break;
                    }
                }
            }
            // Only the handler call is guarded. An exception raised while decoding the data above
            // is not caught here.
            try
            {
                raise_IntermediateOccuredEvent(identificationId, (OperationId)operationId, (IntermediateEvents)reason, obj2);
            }
            catch (NullReferenceException)
            {
            }
        }

        private void CloseConnection()
        {
            // Close cash interface
            this.Close();
        }

        /// <summary>
        /// int Bnr.AddDenomination(String pathFileName)
        /// </summary>
        /// <param name="pathFileName">Path of the denominations file</param>
        public unsafe int AddDenomination(String pathFileName)
        {
            int num;
            sbyte* ptr;
            // The path is copied to unmanaged ANSI memory because the native call takes a char
            // pointer.
            IntPtr p = Marshal.StringToHGlobalAnsi(pathFileName);
            ptr = (sbyte*)p.ToPointer();
            num = bnr.bnr_AddDenomination(ptr);
            // A negative result is a negated error code and is turned back into a positive code
            // for the exception. A non-negative result is returned to the caller.
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            Marshal.FreeHGlobal(new IntPtr((void*)ptr));
            return num;
        }

        /// <summary>
        /// bnr.bnr_Cancel()
        /// </summary>
        public void Cancel()
        {
            int num;
            num = bnr.bnr_Cancel();
            // Commands with no return value treat any nonzero result as failure. The int-returning
            // commands fail only on negative results.
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }
        /// <summary>
        /// bnr.bnr_CancelWaitingCashTaken()
        /// </summary>
        public void CancelWaitingCashTaken()
        {
            int num;
            num = bnr.bnr_CancelWaitingCashTaken();
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }
        /// <summary>
        /// bnr.bnr_CashIn(null, currencyCode)
        /// </summary>
        public unsafe int CashIn(string currencyCode)
        {
            int num;
            // An ANSI copy of the currency code is passed as the native currency pointer. The
            // first argument is always null in this overload.
            IntPtr p = Marshal.StringToHGlobalAnsi(currencyCode);

            num = bnr.bnr_CashIn(null, (XfsSimpleCurrencyCode*)p.ToPointer());
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }

        public unsafe int CashIn()
        {
            int num;
            // Both arguments are null, so neither a first argument nor a currency code is sent.
            num = bnr.bnr_CashIn(null, null);
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }
        /// <summary>
        /// Bnr.CashInEnd()
        /// </summary>
        public int CashInEnd()
        {
            int num;
            num = bnr.bnr_CashInEnd();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }
        /// <summary>
        /// bnr.bnr_CashInRollback()
        /// </summary>
        public int CashInRollback()
        {
            int num;
            num = bnr.bnr_CashInRollback();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }

        /// <summary>
        /// bnr.bnr_CashInStart()
        /// </summary>
        public int CashInStart()
        {
            int num;
            num = bnr.bnr_CashInStart();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }
        /// <summary>
        /// bnr.bnr_Denominate
        /// </summary>
        public int Denominate(List<XfsDenominationItem> items)
        {
            // The list is copied to an array for the array overload.
            return this.Denominate(items.ToArray());
        }
        /// <summary>
        /// bnr.bnr_Denominate
        /// </summary>
        public int Denominate(int amount, string currencyCode)
        {
            // Without an explicit algorithm, MixAlgorithm is used.
            return this.Denominate(amount, currencyCode, ChangeAlgorithm.MixAlgorithm);
        }
        /// <summary>
        /// bnr.bnr_Dispense
        /// </summary>
        public int Dispense(int amount, string currencyCode)
        {
            // Without an explicit algorithm, MixAlgorithm is used, matching Denominate.
            return this.Dispense(amount, currencyCode, ChangeAlgorithm.MixAlgorithm);
        }

        public int Eject()
        {
            int num;
            num = bnr.bnr_Eject();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }

        public unsafe int Empty(string pcuName, [MarshalAs(UnmanagedType.U1)] bool toFloat)
        {
            int num;
            sbyte* ptr;
            IntPtr p = Marshal.StringToHGlobalAnsi(pcuName);
            ptr = (sbyte*)p.ToPointer();
            // The bool is mapped to 1 or 0 because the native function takes an int.
            num = bnr.bnr_Empty(ptr, toFloat ? 1 : 0);
            // The buffer is freed right after the call and before the result check, so it is
            // released on failure too.
            Marshal.FreeHGlobal(new IntPtr((void*)ptr));
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }

        public unsafe void GenerateAuditReport(string pathFileName)
        {
            int num;
            sbyte* ptr;
            IntPtr p = Marshal.StringToHGlobalAnsi(pathFileName);
            ptr = (sbyte*)p.ToPointer();
            num = bnr.bnr_GenerateAuditReport(ptr);
            // The buffer is freed before any exception is thrown.
            Marshal.FreeHGlobal(new IntPtr((void*)ptr));
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }

        public unsafe void SetLoaderCuContent(string pcuName, uint value)
        {
            int num;
            sbyte* ptr;
            IntPtr p = Marshal.StringToHGlobalAnsi(pcuName);
            ptr = (sbyte*)p.ToPointer();
            num = bnr.bnr_SetLoaderCuContent(ptr, value);
            Marshal.FreeHGlobal(new IntPtr((void*)ptr));
            // Any nonzero result, positive included, is treated as failure.
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }

        public unsafe void SaveHistoryReport(string reportInfo)
        {
            IntPtr p = Marshal.StringToHGlobalAnsi(reportInfo);
            sbyte* pFileName = (sbyte*)p.ToPointer();
            int num = bnr.bnr_SaveHistoryReport(pFileName);
            Marshal.FreeHGlobal(new IntPtr((void*)pFileName));
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }

        public unsafe void Open()
        {
            int flags = bnr.usb_GetFlags();
            // USB flags are read before opening. The three callbacks are bound to this instance,
            // so events pass through its virtual handlers.
            bnr.bnr_Open(flags, new NativeOperationCompleteOccuredDelegate(this.OnNativeOperationComplete), new NativeStatusOccuredDelegate(this.OnNativeStatusOccured), new NativeIntermediateEventOccuredDelegate(this.OnNativeIntermediateOccured));
        }

        public unsafe void OpenWithSerialNr(string bnrSerialNr)
        {
            int flags = bnr.usb_GetFlags();
            // Same as Open, but the serial number selects which device to open.
            bnr.bnr_OpenWithSerialNr(flags, bnrSerialNr, new NativeOperationCompleteOccuredDelegate(this.OnNativeOperationComplete), new NativeStatusOccuredDelegate(this.OnNativeStatusOccured), new NativeIntermediateEventOccuredDelegate(this.OnNativeIntermediateOccured));
        }

        public int Present()
        {
            int num;
            num = bnr.bnr_Present();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }
        public int Park()
        {
            int num;
            num = bnr.bnr_Park();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }
        public void PreventativeMaintenanceCompleted(PreventativeMaintenanceLevel pmLevel)
        {
            int num;
            num = bnr.bnr_PreventativeMaintenanceCompleted((global::PreventativeMaintenanceLevel)pmLevel);
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }
        public void Reboot()
        {
            int num;
            num = bnr.bnr_Reboot();
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }
        public int Retract()
        {
            int num;
            num = bnr.bnr_Retract();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }
        public int Reject()
        {
            int num;
            num = bnr.bnr_Reject();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }

        public int Reset()
        {
            int num;
            num = bnr.bnr_Reset();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }
        /// <summary>
        /// bnr.usb_ResetDevice
        /// </summary>
        public void ResetUsbDevice()
        {
            int num;
            num = bnr.usb_ResetDevice();
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }
        /// <summary>
        /// bnr.bnr_ResetCashboxCuContent
        /// </summary>
        public void ResetCashboxCuContent([MarshalAs(UnmanagedType.U1)] bool resetDepositCounters)
        {
            int num;
            num = bnr.bnr_ResetCashboxCuContent(resetDepositCounters ? 1 : 0);
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }
        #region Auxfunctions like usb or diverter functions
        public void KillUsbAndReload()
        {
            int num;
            num = bnr.usb_KillAndReload();
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }
        /// <summary>
        /// bnr.usb_ResetEndpoint(endPoint)
        /// </summary>
        public void ResetUsbPipe(int endPoint)
        {
            int num;
            num = bnr.usb_ResetEndpoint(endPoint);
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }
        /// <summary>
        /// bnr.usb_SetDeviceChangeListener(listener)
        /// </summary>
        public unsafe void SetDeviceChangeListener(HWND__* listener)
        {
            int num;
            num = bnr.usb_SetDeviceChangeListener(listener);
            if (num != 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }
        public int SelfTest()
        {
            int num;
            num = bnr.bnr_SelfTest();
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
            return num;
        }

        public void SetBillRoutingTable(object routingTable)
        {
            // A non-null argument that is not a BillRoutingTable makes this cast throw
            // InvalidCastException.
            BillRoutingTable billRoutingTable = (BillRoutingTable)routingTable;
            DefaultBillRoutingTable = billRoutingTable;
        }


        public RecognitionResult RecognitionResult
        {
            set
            {
                int num;
                num = bnr.bnr_SetRecognitionResult((global::RecognitionResult)value);
                if (num != 0)
                {
                    throw BnrExceptionFactory.CreateException(-num);
                }
            }
        }
        public string SpecialConfiguration
        {
            set
            {
                unsafe
                {
                    int num;
                    IntPtr p = Marshal.StringToHGlobalAnsi(value);
                    num = bnr.bnr_SetSpecialConfiguration((sbyte*)p.ToPointer());
                    Marshal.FreeHGlobal(p);
                    if (num != 0)
                    {
                        throw BnrExceptionFactory.CreateException(-num);
                    }
                }
            }
        }
        #endregion
        #region Modules instance

        public Ixrifen.Bnr.Module.Bundler.Bundler Bundler
        {
            get
            {
                object @object;
                // getModule is looked up by the fixed id, and the cast throws if a different
                // module type comes back for it.
                @object = this.getModule(0xe0600);
                return (Ixrifen.Bnr.Module.Bundler.Bundler)@object;
            }
        }
        public Ixrifen.Bnr.Module.Cashbox.Cashbox Cashbox
        {
            get
            {
                object @object;
                @object = this.getModule(0xe0200);
                return (Ixrifen.Bnr.Module.Cashbox.Cashbox)@object;
            }
        }

        public DateTime DateTime
        {
            set
            {
                int num;
                DateTime time;
                time = new DateTime();
                // Unix epoch, in UTC. The value is converted to UTC first, so 1970-01-01 00:01:00
                // UTC gives 60. Unspecified kinds are treated as local time.
                DateTime time2 = new DateTime(0x7b2, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                time = time2;
                TimeSpan span = value.ToUniversalTime() - time;
                // Convert.ToInt64 rounds fractional seconds to the nearest value, with ties to
                // even: 59.5 becomes 60 and 0.5 becomes 0.
                num = bnr.bnr_SetDateTime(Convert.ToInt64(span.TotalSeconds));
                if (num != 0)
                {
                    throw BnrExceptionFactory.CreateException(-num);
                }
            }
        }

        public Ixrifen.Bnr.Module.MainModule.MainModule MainModule
        {
            get
            {
                object @object;
                @object = this.getModule(0xe0000);
                return (Ixrifen.Bnr.Module.MainModule.MainModule)@object;
            }
        }
        public Ixrifen.Bnr.Module.Spine.Spine Spine
        {
            get
            {
                object @object;
                @object = this.getModule(0xe0100);
                return (Ixrifen.Bnr.Module.Spine.Spine)@object;
            }
        }

        #endregion

        /// <summary>
        /// The connection is closed only when disposing is true. With false, nothing is released.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool t)
        {
            if (t)
            {
                this.Close();
            }
        }

        public void Dispose()
        {
            //dispose managed state...
            this.Dispose(true);
            // Finalization is suppressed once Close has run through Dispose(true).
            GC.SuppressFinalize(this);
        }
    }
}
