/*
 * Holds one device's slot number, name and media type in plain get/set properties, and SlotName
 * joins slot and name for display.
 */
namespace ElveRel.TokenCommon
{
    #region device class
    public class DeviceInfo
    {
        #region  private fields
        private uint nSlotID;
        private string strDeviceName;
        private TokenMediaType typeDeviceType;        
        #endregion
        #region properties
        public uint SlotID
        {
            get { return nSlotID; }
            set { nSlotID = value; }
        }
        public string DeviceName
        {
            get { return strDeviceName; }
            set { strDeviceName = value; }
        }
        public TokenMediaType DeviceType
        {
            get { return typeDeviceType; }
            set { typeDeviceType = value; }
        }
        /// <summary>
        /// устройство - slot_num + " " + device_name 
        /// </summary>
        public string SlotName
        {
            // Built on each read; slot 1 with name "Reader" gives "1 Reader", and a null name
            // gives "1 " because string.Format writes null as empty.
            get {return  string.Format("{0} {1}", nSlotID, strDeviceName); }
        }
        #endregion
    }
    #endregion
}
