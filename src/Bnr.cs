/*
 * Drives a cash device through a native library: instance methods copy managed arguments (ANSI
 * strings, structs, byte arrays) into native form, call NativeMethods, and turn failing results
 * into typed exceptions. Most methods classify the negated result inline by size (10000 and up is
 * USB, 1000 and up is XFS, anything lower is API); a few pass the positive code to
 * BnrExceptionFactory instead. Several configuration values can only be set, and each assignment
 * goes straight to the device; module getters look up entries of Modules by a numeric id. Native
 * status and intermediate notifications enter through OnNativeStatusOccured and
 * OnNativeIntermediateOccured, which turn the raw data pointer into a managed object chosen by
 * code and republish it through static events shared by every instance. Dispose calls Close.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace Ixrifen.Bnr
{
    public partial class Bnr : IDisposable
    {
        /// <summary>
        /// Static, so every subscriber hears status changes coming through any instance;
        /// OnNativeStatusOccured raises it with the data already converted to a managed object, or
        /// null when the code has no conversion.
        /// </summary>
        public static event StatusOccured StatusOccuredEvent;

        /// <summary>
        /// Raised by OnNativeIntermediateOccured; its data is only filled in for operation id 6122
        /// and is null for every other operation.
        /// </summary>
        public static event IntermediateOccured IntermediateOccuredEvent;

        public static event OperationCompleted OperationCompletedEvent;

        /// <summary>
        /// Raised just before the status or intermediate event whenever a payload is turned into an
        /// XfsCashOrder, so cash listeners get the order first and both events carry the same
        /// object.
        /// </summary>
        public static event CashOccured CashOccuredEvent;

        /// <summary>
        /// The raise helpers are protected static, so derived classes can fire the shared events.
        /// Each one reads the delegate into a local once, so a subscriber that removes itself
        /// between the null test and the call cannot cause a null invocation.
        /// </summary>
        protected static void raise_StatusOccuredEvent(StatusChanged status, BnrXfsErrorCode result, BnrXfsErrorCode extendedResult, object data)
        {
            StatusOccured handler = StatusOccuredEvent;
            if (handler != null)
            {
                handler(status, result, extendedResult, data);
            }
        }

        protected static void raise_IntermediateOccuredEvent(int identificationId, OperationId operationId, IntermediateEvents reason, object data)
        {
            IntermediateOccured handler = IntermediateOccuredEvent;
            if (handler != null)
            {
                handler(identificationId, operationId, reason, data);
            }
        }

        protected static void raise_OperationCompletedEvent(int identificationId, OperationId operationId, BnrXfsErrorCode result, BnrXfsErrorCode extendedResult, object data)
        {
            OperationCompleted handler = OperationCompletedEvent;
            if (handler != null)
            {
                handler(identificationId, operationId, result, extendedResult, data);
            }
        }

        protected static void raise_CashOccuredEvent(XfsCashOrder cashOrder)
        {
            CashOccured handler = CashOccuredEvent;
            if (handler != null)
            {
                handler(cashOrder);
            }
        }

        /// <summary>
        /// Makes no native call, so no device state is touched until a method or setter is invoked.
        /// </summary>
        public Bnr()
        {
        }

        /// <summary>
        /// Dispose(true) runs Close, and SuppressFinalize tells the runtime that no finalizer work
        /// is left for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Linear search that compares each module's Id, cast to int, with moduleId. The first
        /// match wins, and null is returned when nothing matches; the module properties below pass
        /// that null on to their callers.
        /// </summary>
        private Module.Module getModule(int moduleId)
        {
            // Modules is read into a local once, so the property is evaluated a single time per
            // search rather than on every loop pass.
            Module.Module[] modules = Modules;
            for (int i = 0; i < modules.Length; i++)
            {
                if ((int)modules[i].Id == moduleId)
                {
                    return modules[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Makes the same Close call as Dispose(true).
        /// </summary>
        private void ReleaseDevice()
        {
            Close();
        }

        /// <summary>
        /// Result rule for methods that return int: a negative value is a failure whose magnitude
        /// is the error code, and any other value is returned unchanged. The ANSI copy of the path
        /// is freed right after the call and before the check, so it is released on both the
        /// success and the failure path.
        /// </summary>
        public unsafe int AddDenomination(string pathFileName)
        {
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(pathFileName);
            int num = NativeMethods.bnr_AddDenomination((sbyte*)intPtr);
            Marshal.FreeHGlobal(intPtr);
            if (num < 0)
            {
                // The ranges are tested from the top down, so a code of exactly 10000 is USB, not
                // XFS. For example, num -10003 gives code 10003 and a BnrUsbException, -1050 gives
                // 1050 and a BnrXfsException, and -12 gives 12 and a BnrApiException.
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// Unlike the methods that return int, success here needs a result of exactly zero. Any
        /// other value is negated and goes through the same three-way classification.
        /// </summary>
        public void Cancel()
        {
            int num = NativeMethods.bnr_Cancel();
            if (num != 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Follows the same zero-only success rule as Cancel and takes no arguments.
        /// </summary>
        public void CancelWaitingCashTaken()
        {
            int num = NativeMethods.bnr_CancelWaitingCashTaken();
            if (num != 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        /// <summary>
        /// The ANSI copy of the currency code is handed to native code reinterpreted as an
        /// XfsSimpleCurrencyCode pointer, and freed before the result is checked.
        /// </summary>
        public unsafe int CashIn(string currencyCode)
        {
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(currencyCode);
            int num = NativeMethods.bnr_CashIn(null, (XfsSimpleCurrencyCode*)intPtr);
            Marshal.FreeHGlobal(intPtr);
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// Makes the same native call as the string overload but with a null currency pointer, so
        /// the native side gets no currency at all.
        /// </summary>
        public unsafe int CashIn()
        {
            int num = NativeMethods.bnr_CashIn(null, null);
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        public int CashInEnd()
        {
            int num = NativeMethods.bnr_CashInEnd();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        public int CashInRollback()
        {
            int num = NativeMethods.bnr_CashInRollback();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// Like CashInEnd and CashInRollback, this takes no arguments: a nonnegative native result
        /// is returned and a negative one becomes an exception.
        /// </summary>
        public int CashInStart()
        {
            int num = NativeMethods.bnr_CashInStart();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// Copies the list to an array and hands it to the array overload, so that overload's
        /// 20-item limit applies. A null list throws NullReferenceException at ToArray.
        /// </summary>
        public int Denominate(List<XfsDenominationItem> items)
        {
            return Denominate(items.ToArray());
        }

        /// <summary>
        /// The overloads without an algorithm argument always use ChangeAlgorithm.MixAlgorithm.
        /// </summary>
        public int Denominate(int amount, string currencyCode)
        {
            return Denominate(amount, currencyCode, ChangeAlgorithm.MixAlgorithm);
        }

        public int Dispense(int amount, string currencyCode)
        {
            return Dispense(amount, currencyCode, ChangeAlgorithm.MixAlgorithm);
        }

        /// <summary>
        /// Denominates the given bill counts, each taken from its unit. At most 20 items fit in
        /// the native denomination.
        /// </summary>
        public unsafe int Denominate(XfsDenominationItem[] items)
        {
            // This check runs before any native struct is built. An array of 21 items fails with
            // InvalidParameter, while 20 items or an empty array pass.
            if (items.Length > 20)
            {
                throw new BnrApiException(BnrApiErrorCode.InvalidParameter);
            }

            // Only the item list and size are filled in; amount is not assigned by this overload.
            global::XfsDenomination denomination = new global::XfsDenomination();
            // The items field is reinterpreted as a pointer to native items, and entries are
            // written in place. For example, {Unit 1, Count 3} and {Unit 4, Count 2} fill slots 0
            // and 1, and size then becomes 2.
            global::XfsDenominationItem* nativeItems = (global::XfsDenominationItem*)denomination.items;
            for (int i = 0; i < items.Length; i++)
            {
                nativeItems[i].unit = (uint)items[i].Unit;
                nativeItems[i].count = (uint)items[i].Count;
            }
            // size tells native code how many leading slots are valid; slots past it are never
            // written here.
            denomination.size = (uint)items.Length;
            // The currency pointer is null and the algorithm is fixed at MixAlgorithm for this
            // overload. A negative result goes to BnrExceptionFactory as a positive code.
            int num = NativeMethods.bnr_Denominate(&denomination, null, (int)ChangeAlgorithm.MixAlgorithm);
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }

            return num;
        }

        /// <summary>
        /// Denominates the amount with the given change algorithm. The ANSI copy of the currency
        /// code is freed before the result is checked.
        /// </summary>
        public unsafe int Denominate(int amount, string currencyCode, ChangeAlgorithm alg)
        {
            // Only amount is set on the struct; the currency travels as a separate ANSI pointer,
            // and alg is passed as its underlying int.
            global::XfsDenomination denomination = new global::XfsDenomination();
            denomination.amount = amount;
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(currencyCode);
            int num = NativeMethods.bnr_Denominate(&denomination, (XfsSimpleCurrencyCode*)intPtr, (int)alg);
            Marshal.FreeHGlobal(intPtr);
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }

            return num;
        }

        /// <summary>
        /// Dispenses the amount with the given change algorithm. The ANSI copy of the currency
        /// code is freed before the result is checked.
        /// </summary>
        public unsafe int Dispense(int amount, string currencyCode, ChangeAlgorithm alg)
        {
            // Builds the struct the same way as the amount overload of Denominate, but calls
            // bnr_Dispense instead of bnr_Denominate.
            global::XfsDenomination denomination = new global::XfsDenomination();
            denomination.amount = amount;
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(currencyCode);
            int num = NativeMethods.bnr_Dispense(&denomination, (XfsSimpleCurrencyCode*)intPtr, (int)alg);
            Marshal.FreeHGlobal(intPtr);
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }

            return num;
        }

        public int Eject()
        {
            int num = NativeMethods.bnr_Eject();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// toFloat is sent as 1 or 0. The ANSI copy of the name is freed before the check, and a
        /// nonnegative result is returned.
        /// </summary>
        public unsafe int Empty(string pcuName, [MarshalAs(UnmanagedType.U1)] bool toFloat)
        {
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(pcuName);
            int num = NativeMethods.bnr_Empty((sbyte*)intPtr, toFloat ? 1 : 0);
            Marshal.FreeHGlobal(intPtr);
            BnrException ex;
            if (num < 0)
            {
                int code = -num;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// Returns nothing. Only a negative result counts as an error, so a positive result is
        /// silently accepted.
        /// </summary>
        public unsafe void GenerateAuditReport(string pathFileName)
        {
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(pathFileName);
            int num = NativeMethods.bnr_GenerateAuditReport((sbyte*)intPtr);
            Marshal.FreeHGlobal(intPtr);
            BnrException ex;
            if (num < 0)
            {
                int code = -num;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        /// <summary>
        /// value is passed unchanged. Here any nonzero result counts as failure, unlike the methods
        /// that return int, which accept positive results.
        /// </summary>
        public unsafe void SetLoaderCuContent(string pcuName, uint value)
        {
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(pcuName);
            int num = NativeMethods.bnr_SetLoaderCuContent((sbyte*)intPtr, value);
            Marshal.FreeHGlobal(intPtr);
            BnrException ex;
            if (num != 0)
            {
                int code = -num;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Null and empty arrays are rejected with InvalidParameter before any unmanaged copy is
        /// made.
        /// </summary>
        public unsafe int ResetKey(byte[] cipheredSignature)
        {
            if (cipheredSignature == null)
            {
                throw new BnrApiException(BnrApiErrorCode.InvalidParameter);
            }

            int length = cipheredSignature.Length;
            if (length <= 0)
            {
                throw new BnrApiException(BnrApiErrorCode.InvalidParameter);
            }

            // managedByteArrayToUnmanagedCharArray supplies the byte pointer, and the managed
            // array length is sent as uint. Failures go through BnrExceptionFactory.
            int num = NativeMethods.bnr_ResetKey(managedByteArrayToUnmanagedCharArray(cipheredSignature), (uint)length);
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }

            return num;
        }

        /// <summary>
        /// The certificate path is passed as a byte pointer rather than sbyte. Its ANSI copy is
        /// freed before the result check.
        /// </summary>
        public unsafe int InstallKey(string pathToCert)
        {
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(pathToCert);
            int num = NativeMethods.bnr_InstallKey((byte*)intPtr);
            Marshal.FreeHGlobal(intPtr);
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// Only a negative result is an error; the ANSI copy of the report text is freed before the
        /// check.
        /// </summary>
        public unsafe void SaveHistoryReport(string reportInfo)
        {
            IntPtr intPtr = Marshal.StringToHGlobalAnsi(reportInfo);
            int num = NativeMethods.bnr_SaveHistoryReport((sbyte*)intPtr);
            Marshal.FreeHGlobal(intPtr);
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Present, Park, Retract, Reject, Reset and SelfTest all take no arguments, return a
        /// nonnegative result, and throw on a negative one.
        /// </summary>
        public int Present()
        {
            int num = NativeMethods.bnr_Present();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        public int Park()
        {
            int num = NativeMethods.bnr_Park();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// The managed level is cast to the native enum, so its numeric value crosses unchanged.
        /// Zero is the only success.
        /// </summary>
        public void PreventativeMaintenanceCompleted(PreventativeMaintenanceLevel pmLevel)
        {
            int num = NativeMethods.bnr_PreventativeMaintenanceCompleted((global::PreventativeMaintenanceLevel)pmLevel);
            if (num != 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        /// <summary>
        /// Needs exactly zero for success, like the USB methods below.
        /// </summary>
        public void Reboot()
        {
            int num = NativeMethods.bnr_Reboot();
            if (num != 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        public int Retract()
        {
            int num = NativeMethods.bnr_Retract();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        public int Reject()
        {
            int num = NativeMethods.bnr_Reject();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        public int Reset()
        {
            int num = NativeMethods.bnr_Reset();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// This and the other usb_ calls (KillUsbAndReload, ResetUsbPipe, SetDeviceChangeListener)
        /// treat any nonzero result as failure.
        /// </summary>
        public void ResetUsbDevice()
        {
            int num = NativeMethods.usb_ResetDevice();
            if (num != 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        public void ResetCashboxCuContent([MarshalAs(UnmanagedType.U1)] bool resetDepositCounters)
        {
            int num = NativeMethods.bnr_ResetCashboxCuContent(resetDepositCounters ? 1 : 0);
            if (num != 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        public void KillUsbAndReload()
        {
            int num = NativeMethods.usb_KillAndReload();
            if (num != 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        /// <summary>
        /// endPoint goes to usb_ResetEndpoint as given, with no range check in managed code.
        /// </summary>
        public void ResetUsbPipe(int endPoint)
        {
            int num = NativeMethods.usb_ResetEndpoint(endPoint);
            if (num != 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        /// <summary>
        /// The window handle pointer is passed straight through; this method neither copies it nor
        /// keeps it.
        /// </summary>
        public unsafe void SetDeviceChangeListener(HWND__* listener)
        {
            int num = NativeMethods.usb_SetDeviceChangeListener(listener);
            if (num != 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        public int SelfTest()
        {
            int num = NativeMethods.bnr_SelfTest();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }

            return num;
        }

        /// <summary>
        /// Takes object and casts it, so an argument of any other type throws InvalidCastException
        /// before anything reaches the device. The Capabilities setter does the actual send.
        /// </summary>
        public void SetCapabilities(object capabilities)
        {
            Capabilities = (Capabilities)capabilities;
        }

        /// <summary>
        /// Casts in the same way as SetCapabilities and then assigns through
        /// DefaultBillRoutingTable, whose setter calls the device.
        /// </summary>
        public void SetBillRoutingTable(object routingTable)
        {
            DefaultBillRoutingTable = (BillRoutingTable)routingTable;
        }

        /// <summary>
        /// This property is write-only: setting it sends the capabilities to the device. Any
        /// nonzero native result raises an exception.
        /// </summary>
        public unsafe Capabilities Capabilities
        {
            set
            {
                // Each bool becomes 1 or 0 and each enum its underlying int. Counts such as
                // MaxInBills, MaxOutBills and EscrowSize are copied unchanged.
                global::Capabilities capabilities = new global::Capabilities();
                capabilities.autoPresent = value.AutoPresent ? 1 : 0;
                capabilities.cdType = (int)value.CdType;
                capabilities.trustedUser = value.TrustedUser ? 1 : 0;
                capabilities.maxInBills = value.MaxInBills;
                capabilities.maxOutBills = value.MaxOutBills;
                capabilities.shutterCmd = value.ShutterCmd ? 1 : 0;
                capabilities.retract = value.Retract ? 1 : 0;
                capabilities.safeDoorCmd = value.SafeDoorCmd ? 1 : 0;
                capabilities.cashBox = value.CashBox ? 1 : 0;
                capabilities.refill = value.Refill ? 1 : 0;
                capabilities.dispense = value.Dispense ? 1 : 0;
                capabilities.deposit = value.Deposit ? 1 : 0;
                capabilities.intermediateStacker = value.IntermediateStacker ? 1 : 0;
                capabilities.billTakenSensor = value.BillTakenSensor ? 1 : 0;
                capabilities.escrow = value.Escrow ? 1 : 0;
                capabilities.escrowSize = value.EscrowSize;
                capabilities.detector = value.Detector ? 1 : 0;
                capabilities.defaultRollbackPosition = (int)value.DefaultRollbackPosition;
                capabilities.selfTestMode = (int)value.SelfTestMode;
                capabilities.antiFishingLevel = (int)value.AntiFishingLevel;
                capabilities.allowUsbFrontSwitch = value.AllowUsbFrontSwitch ? 1 : 0;
                capabilities.reportingMode = (int)value.ReportingMode;
                capabilities.reportUsbConsumption = value.ReportUsbConsumption ? 1 : 0;
                capabilities.autoRetract = value.AutoRetract ? 1 : 0;
                capabilities.rejectViaOutlet = value.RejectViaOutlet ? 1 : 0;
                capabilities.securedCommLevel = (int)value.SecuredCommLevel;
                // The address of the local struct is valid only for the duration of the call.
                // Failures go to BnrExceptionFactory as a positive code.
                int num = NativeMethods.bnr_SetCapabilities(&capabilities);
                if (num != 0)
                {
                    throw BnrExceptionFactory.CreateException(-num);
                }
            }
        }

        /// <summary>
        /// This property is write-only: setting it sends the routing of each bill class to the
        /// device. Any nonzero native result raises an exception.
        /// </summary>
        public unsafe BillRoutingTable DefaultBillRoutingTable
        {
            set
            {
                // Each of the five bill classes (valid, validUnfit, suspect, forgery, unknown) is
                // copied as an int into the native table.
                global::BillRoutingTable billRoutingTable = new global::BillRoutingTable();
                billRoutingTable.valid = (int)value.valid;
                billRoutingTable.validUnfit = (int)value.validUnfit;
                billRoutingTable.suspect = (int)value.suspect;
                billRoutingTable.forgery = (int)value.forgery;
                billRoutingTable.unknown = (int)value.unknown;
                int num = NativeMethods.bnr_SetDefaultBillRoutingTable(&billRoutingTable);
                if (num != 0)
                {
                    throw BnrExceptionFactory.CreateException(-num);
                }
            }
        }

        /// <summary>
        /// In an unchecked context, casting durationInSec to uint wraps a negative value, so -1
        /// becomes 4294967295. The signature array is checked for null and empty before it is
        /// copied.
        /// </summary>
        public unsafe int StartSession(int durationInSec, byte[] cipheredSignature)
        {
            if (cipheredSignature == null)
            {
                throw new BnrApiException(BnrApiErrorCode.InvalidParameter);
            }

            int length = cipheredSignature.Length;
            if (length <= 0)
            {
                throw new BnrApiException(BnrApiErrorCode.InvalidParameter);
            }

            byte* signature = managedByteArrayToUnmanagedCharArray(cipheredSignature);
            int num = NativeMethods.bnr_StartSession((uint)durationInSec, signature, (uint)length);
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }

            return num;
        }

        /// <summary>
        /// Only a negative result is an error; nothing is returned on success.
        /// </summary>
        public void StopSession()
        {
            int num = NativeMethods.bnr_StopSession();
            if (num < 0)
            {
                int code = -num;
                BnrException ex;
                if (code >= 10000)
                {
                    ex = new BnrUsbException((BnrUsbErrorCode)code);
                }
                else if (code >= 1000)
                {
                    ex = new BnrXfsException((BnrXfsErrorCode)code);
                }
                else
                {
                    ex = new BnrApiException((BnrApiErrorCode)code);
                }
                throw ex;
            }
        }

        public unsafe RecognitionResult RecognitionResult
        {
            set
            {
                // The managed value is cast to the native enum by number, and any nonzero result
                // raises an exception.
                int num = NativeMethods.bnr_SetRecognitionResult((global::RecognitionResult)value);
                if (num != 0)
                {
                    int code = -num;
                    BnrException ex;
                    if (code >= 10000)
                    {
                        ex = new BnrUsbException((BnrUsbErrorCode)code);
                    }
                    else if (code >= 1000)
                    {
                        ex = new BnrXfsException((BnrXfsErrorCode)code);
                    }
                    else
                    {
                        ex = new BnrApiException((BnrApiErrorCode)code);
                    }
                    throw ex;
                }
            }
        }

        public unsafe string SpecialConfiguration
        {
            set
            {
                // The ANSI copy of the configuration string is freed before the result is checked.
                // Zero is the only success.
                IntPtr intPtr = Marshal.StringToHGlobalAnsi(value);
                int num = NativeMethods.bnr_SetSpecialConfiguration((sbyte*)intPtr);
                Marshal.FreeHGlobal(intPtr);
                BnrException ex;
                if (num != 0)
                {
                    int code = -num;
                    if (code >= 10000)
                    {
                        ex = new BnrUsbException((BnrUsbErrorCode)code);
                    }
                    else if (code >= 1000)
                    {
                        ex = new BnrXfsException((BnrXfsErrorCode)code);
                    }
                    else
                    {
                        ex = new BnrApiException((BnrApiErrorCode)code);
                    }
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Each module property runs a fresh search on every read. It returns null when no module
        /// has that id, and an explicit cast of a module of another type throws
        /// InvalidCastException.
        /// </summary>
        public Module.Bundler.Bundler Bundler => (Module.Bundler.Bundler)getModule(0xE0600);

        public Module.Cashbox.Cashbox Cashbox => (Module.Cashbox.Cashbox)getModule(0xE0200);

        public DateTime DateTime
        {
            set
            {
                // A local or unspecified-kind value is converted to UTC, then counted in seconds
                // since the Unix epoch. For example, 1970-01-01 00:01:30 UTC gives 90.
                // Convert.ToInt64 rounds fractional seconds to the nearest integer, with ties
                // going to even, so 90.5 becomes 90 and 91.5 becomes 92.
                int num = NativeMethods.bnr_SetDateTime(Convert.ToInt64((value.ToUniversalTime() - DateTime.UnixEpoch).TotalSeconds));
                if (num != 0)
                {
                    int code = -num;
                    BnrException ex;
                    if (code >= 10000)
                    {
                        ex = new BnrUsbException((BnrUsbErrorCode)code);
                    }
                    else if (code >= 1000)
                    {
                        ex = new BnrXfsException((BnrXfsErrorCode)code);
                    }
                    else
                    {
                        ex = new BnrApiException((BnrApiErrorCode)code);
                    }
                    throw ex;
                }
            }
        }

        public Module.MainModule.MainModule MainModule => (Module.MainModule.MainModule)getModule(0xE0000);

        public Module.Spine.Spine Spine => (Module.Spine.Spine)getModule(0xE0100);

        /// <summary>
        /// With disposing false, nothing is done; only true calls Close.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                Close();
            }
        }

        /// <summary>
        /// Picks a managed form for the raw data pointer by status code, then raises the status
        /// event with status, result and extendedResult cast to enums. These casts do not validate,
        /// so codes that have no named member still pass through as raw values.
        /// </summary>
        internal virtual unsafe void OnNativeStatusOccured(int status, int result, int extendedResult, void* data)
        {
            // A NullReferenceException thrown during conversion or by a handler is caught and
            // discarded, so it does not reach the caller. Any other exception propagates.
            try
            {
                object dataObject = null;
                // When data is null, no conversion runs, and the status event still fires with
                // null data.
                if (data != null)
                {
                    // Case order does not matter in a C# switch: the default branch listed first
                    // still runs only when no other case matches.
                    switch (status)
                    {
                        case 3100:
                            {
                                // For code 3100, createModuleArray reads the native ModuleIdList
                                // and builds the module array.
                                dataObject = createModuleArray((ModuleIdList*)data);
                                break;
                            }
                        default:
                            {
                                // The range test catches codes 6153, 6154 and 6155, which each
                                // build a CashUnit from an XfsCashUnit pointer. Code 6162 reads an
                                // int and casts it to StatusChanged. Any other unmatched code
                                // leaves the data null.
                                if (status > 6152)
                                {
                                    if (status <= 6155)
                                    {
                                        dataObject = new Ixrifen.Bnr.CashUnit.CashUnit((XfsCashUnit*)data);
                                    }
                                    else if (status == 6162)
                                    {
                                        dataObject = (StatusChanged)(*(int*)data);
                                    }
                                }

                                break;
                            }
                        // Codes 6192 and 6223 both build an XfsCashOrder. CashOccuredEvent fires
                        // first, and the same object then becomes the status data.
                        case 6192:
                        case 6223:
                            {
                                Ixrifen.Bnr.XfsCashOrder xfsCashOrder = new Ixrifen.Bnr.XfsCashOrder((global::XfsCashOrder*)data);
                                raise_CashOccuredEvent(xfsCashOrder);
                                dataObject = xfsCashOrder;
                                break;
                            }
                        case 6167:
                            {
                                // Code 6167 reads a single int from the pointer and boxes it.
                                dataObject = *(int*)data;
                                break;
                            }
                    }
                }

                raise_StatusOccuredEvent((StatusChanged)status, (BnrXfsErrorCode)result, (BnrXfsErrorCode)extendedResult, dataObject);
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Unlike the status path, the conversion here sits outside the try block, so only a
        /// NullReferenceException thrown while raising the event is discarded. One thrown while
        /// converting propagates.
        /// </summary>
        internal virtual unsafe void OnNativeIntermediateOccured(int identificationId, int operationId, int reason, void* data)
        {
            object dataObject = null;
            if (data != null)
            {
                // Data is interpreted only for operation 6122; every other operation gets null,
                // even when a pointer is supplied.
                if (operationId != 6122)
                {
                    dataObject = null;
                }
                else if (reason == 6209)
                {
                    // Reason 6209 reads an int from the pointer.
                    dataObject = *(int*)data;
                }
                else if (reason == 3001)
                {
                    // Reason 3001 is read as an ANSI string up to its terminating zero byte.
                    dataObject = Marshal.PtrToStringAnsi((IntPtr)data);
                }
                else if (reason == 3000)
                {
                    // Reason 3000 builds an XfsCashOrder and raises CashOccuredEvent before the
                    // intermediate event, with both events sharing the same object.
                    Ixrifen.Bnr.XfsCashOrder xfsCashOrder = new Ixrifen.Bnr.XfsCashOrder((global::XfsCashOrder*)data);
                    raise_CashOccuredEvent(xfsCashOrder);
                    dataObject = xfsCashOrder;
                }
                else
                {
                    // Reasons other than 6209, 3001 and 3000 carry no data.
                    dataObject = null;
                }
            }

            try
            {
                raise_IntermediateOccuredEvent(identificationId, (OperationId)operationId, (IntermediateEvents)reason, dataObject);
            }
            catch (NullReferenceException)
            {
            }
        }
    }
}
