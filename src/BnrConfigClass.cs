/*
 * Plain property holders for device settings. BnrSerialNrList exposes an array of serial strings
 * read-only, while SystemConfiguration groups BnrType, cashbox capacity and type, the barcode
 * reader flag and SmartSpineActivation as read-write properties. ExpandableObjectConverter lets a
 * property grid open both types in place.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Ixrifen.Bnr
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class BnrSerialNrList
    {
        private string[] _items;
        /// <summary>
        /// Returns the stored array itself, not a copy, so any element a caller overwrites stays
        /// changed for every later reader.
        /// </summary>
        public string[] Items { 
            get { return _items; } 
        }
    }

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SystemConfiguration
    {
        #region PROPERTIES
        private BnrType bnrType;
        private bool barcodeReaderEnabled;
        private CashboxCapacity cashboxSlotCapacity;
        private CashboxType cashboxSlotType;
        private SmartSpineActivation smartSpineActivation;
        public BnrType BnrType
        { 
            get { return bnrType; } 
            set { bnrType = value; }
        }
        public CashboxCapacity CashboxCapacity
        { 
            get { return cashboxSlotCapacity; } 
            set { cashboxSlotCapacity = value; }
        }
        public CashboxType CashboxSlotType
        { 
            get { return cashboxSlotType; } 
            set { cashboxSlotType = value; }
        }
        public bool BarcodeReaderEnabled
        { 
            // Wherever this accessor is marshalled, the bool crosses as a single byte instead of
            // the default four-byte Win32 BOOL, both when read and when written.
            [return: MarshalAs(UnmanagedType.U1)]
            get { return barcodeReaderEnabled; } 
            [param: MarshalAs(UnmanagedType.U1)]
            set { barcodeReaderEnabled = value; }
        }
        public SmartSpineActivation SmartSpineActivation
        { 
            get { return smartSpineActivation; } 
            set { smartSpineActivation = value; }
        }
        #endregion
        
    }
}
