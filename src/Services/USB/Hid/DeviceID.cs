using LanroVel.Consts;

namespace LanroVel.Services.USB.Hid
{
    /// <summary>
    /// The USB vendor and product ids of the logger the program looks for.
    /// </summary>
    public class DeviceID
    {
        public int VendorID { get; private set; }
        public int ProductID { get; private set; }

        /// <summary>
        /// The ids of the settings file (UsbVendorId, UsbProductId).
        /// </summary>
        public DeviceID() : this(Segment.UsbVendorId, Segment.UsbProductId)
        {
        }

        public DeviceID(int vendorID, int productID)
        {
            VendorID = vendorID;
            ProductID = productID;
        }
    }
}
