/*
 * Binds native driver callbacks to a Bnr instance, opens and closes the device, and lists its
 * modules. Open and OpenWithSerialNr read the USB flags, create the three callback delegates in
 * fields, then hand them to the driver. Close calls the driver and drops the delegates only if
 * closing succeeds. Completion callbacks arrive in OnNativeOperationComplete, which wraps the data
 * pointer according to the operation id and raises the completed event. Modules asks the driver
 * for its id list on each read and maps each id to a new module object, and any negative driver
 * result becomes an exception.
 */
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
        /// Called by the driver when an operation ends; data may be null, in which case the event
        /// carries a null data object.
        /// </summary>
        internal virtual unsafe void OnNativeOperationComplete(int identificationId, int operationId, int reason, int extendedResult, void* data)
        {
            // Stays null when data is null or the operation id matches no case below.
            object dataObject = null;
            if (data != null)
            {
                switch (operationId)
                {
                    // For these ids the pointer is read as a native cash order, and the
                    // cash-occurred event is raised before the completion event, with the same
                    // wrapper object.
                    case 6107:
                    case 6108:
                    case 6122:
                    case 6123:
                    case 6124:
                    case 6125:
                    case 6126:
                    {
                        XfsCashOrder cashOrder = new XfsCashOrder((global::XfsCashOrder*)data);
                        raise_CashOccuredEvent(cashOrder);
                        dataObject = cashOrder;
                        break;
                    }
                    // Both this case and the next read the pointer as a native cash unit.
                    case 6127:
                    {
                        dataObject = new Ixrifen.Bnr.CashUnit.CashUnit((XfsCashUnit*)data);
                        break;
                    }
                    case 6128:
                    {
                        dataObject = new Ixrifen.Bnr.CashUnit.CashUnit((XfsCashUnit*)data);
                        break;
                    }
                }
            }
            // Raised on every call, whatever the id or data; the ints are cast to the enums
            // without any range check.
            raise_OperationCompletedEvent(identificationId, (OperationId)operationId, (BnrXfsErrorCode)reason, (BnrXfsErrorCode)extendedResult, dataObject);
        }


        // The callbacks handed to the driver, referenced while the device is open.
        NativeOperationCompleteOccuredDelegate operationCompleteOccured;
        NativeStatusOccuredDelegate statusOccured;
        NativeIntermediateEventOccuredDelegate intermediateEventOccured;

        /// <summary>
        /// Makes fresh delegates on each call, replacing any left in the fields from an earlier
        /// open.
        /// </summary>
        private unsafe void CreateNativeCallbacks()
        {
            operationCompleteOccured = new NativeOperationCompleteOccuredDelegate(this.OnNativeOperationComplete);
            statusOccured = new NativeStatusOccuredDelegate(this.OnNativeStatusOccured);
            intermediateEventOccured = new NativeIntermediateEventOccuredDelegate(this.OnNativeIntermediateOccured);
        }

        /// <summary>
        /// Closes the device. The callbacks are released once the driver no longer holds them.
        /// </summary>
        public void Close()
        {
            // The fields are cleared only after a non-negative result; when an exception is thrown
            // they stay referenced.
            int num = NativeMethods.bnr_Close();
            if (num < 0)
            {
                // The negative result is negated into a positive code for the factory, so -3
                // becomes 3.
                throw BnrExceptionFactory.CreateException(-num);
            }
            operationCompleteOccured = null;
            statusOccured = null;
            intermediateEventOccured = null;
        }

        /// <summary>
        /// Only forwards to Close, so it throws the same way.
        /// </summary>
        private void CloseConnection()
        {
            // Close cash interface
            this.Close();
        }

        public unsafe void Open()
        {
            int flags = NativeMethods.usb_GetFlags();
            // USB flags are read before opening. The three callbacks are bound to this instance,
            // so events pass through its virtual handlers. They are kept in fields, so the
            // garbage collector does not free them while the driver holds them.
            CreateNativeCallbacks();
            // If this fails the delegates stay in the fields; a later open replaces them.
            int num = NativeMethods.bnr_Open(flags, operationCompleteOccured, statusOccured, intermediateEventOccured);
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }

        /// <summary>
        /// Same sequence as Open, but the serial number is also passed to the driver to select the
        /// device.
        /// </summary>
        public unsafe void OpenWithSerialNr(string bnrSerialNr)
        {
            int flags = NativeMethods.usb_GetFlags();
            CreateNativeCallbacks();
            int num = NativeMethods.bnr_OpenWithSerialNr(flags, bnrSerialNr, operationCompleteOccured, statusOccured, intermediateEventOccured);
            if (num < 0)
            {
                throw BnrExceptionFactory.CreateException(-num);
            }
        }


        #region Auxfunctions like usb or diverter functions

        #endregion
        #region Modules instance
        /// <summary>
        /// The modules the device holds, read from the driver's module list on each call.
        /// </summary>
        public unsafe Module.Module[] Modules
        {
            // Each read calls the driver and builds new module objects, so two reads return
            // distinct instances.
            get
            {
                ModuleIdList moduleIdList;
                // The driver fills this stack struct through its address.
                int num = NativeMethods.bnr_GetModules(&moduleIdList);
                if (num < 0)
                {
                    throw BnrExceptionFactory.CreateException(-num);
                }
                return createModuleArray(&moduleIdList);
            }
        }

        /// <summary>
        /// Makes one module per id: the fixed ids give their own module, 0xE0300-0xE03FF a
        /// recycler and 0xE0400-0xE04FF a loader. An id of no known kind is left out.
        /// </summary>
        private unsafe Module.Module[] createModuleArray(ModuleIdList* moduleIdList)
        {
            List<Module.Module> modules = new List<Module.Module>();
            // Reads size ids as uints from the list's id buffer.
            uint* ids = (uint*)moduleIdList->moduleIds;
            for (int i = 0; i < moduleIdList->size; i++)
            {
                uint id = ids[i];
                switch (id)
                {
                    case 0xE0000u:
                        modules.Add(new Module.MainModule.MainModule());
                        break;
                    case 0xE0100u:
                        modules.Add(new Module.Spine.Spine());
                        break;
                    case 0xE0200u:
                        modules.Add(new Module.Cashbox.Cashbox());
                        break;
                    case 0xE0600u:
                        modules.Add(new Module.Bundler.Bundler());
                        break;
                    case 0xE0700u:
                        modules.Add(new Module.BarcodeReader.BarcodeReader());
                        break;
                    default:
                        // Masking clears the low byte: 0xE0305 masks to 0xE0300 and becomes
                        // Recycler(0xE0305), the full id being kept.
                        if ((id & 0xFFFFFF00u) == 0xE0300u)
                        {
                            modules.Add(new Module.Recycler.Recycler(id));
                        }
                        else if ((id & 0xFFFFFF00u) == 0xE0400u)
                        {
                            modules.Add(new Module.Loader.Loader(id));
                        }
                        break;
                }
            }
            // Order follows the driver's id order; skipped ids make the array shorter than size.
            return modules.ToArray();
        }
        #endregion


    }
}
