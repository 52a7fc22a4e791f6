/*
 * Holds one key device's slot, media type and name for the login window; GetDevicesList builds
 * these from the device list reported by Av337Token.
 */
using System;
using System.Collections.Generic;
using ElveRel.TokenCommon;
using ElveRel.Token337;

namespace BITUserAuthentication
{
	/// <summary>
	/// Пристрій (носій ключа) у списку вікна входу.
	/// </summary>
	public class CDevice
	{
		private int nUsbSlot;
		private TokenMediaType typeDeviceType;
		private string strDeviceName;

		public int UsbSlot
		{
			get { return this.nUsbSlot; }
		}

		public TokenMediaType DeviceType
		{
			get { return this.typeDeviceType; }
		}

		public string DeviceName
		{
			get { return this.strDeviceName; }
		}

		public CDevice(int nUsbSlot, TokenMediaType typeDeviceType, string strDeviceName)
		{
			this.nUsbSlot = nUsbSlot;
			this.typeDeviceType = typeDeviceType;
			this.strDeviceName = strDeviceName;
		}

		/// <summary>
		/// Перелік наявних пристроїв; null і текст помилки, якщо перелічити не вдалося.
		/// </summary>
		public static List<CDevice> GetDevicesList(ref string strError)
		{
			string strErrorLocal;
			// When the driver returns null, its error text is copied into strError and null is
			// returned. On success strError is left as the caller passed it, and an empty list
			// means no devices were found.
			List<DeviceInfo> lstDeviceInfo = Av337Token.Instance.GetDeviceList(out strErrorLocal);
			if (lstDeviceInfo == null)
			{
				strError = strErrorLocal;
				return null;
			}

			List<CDevice> lstDevices = new List<CDevice>();
			foreach (DeviceInfo di in lstDeviceInfo)
				lstDevices.Add(new CDevice((int)di.SlotID, di.DeviceType, di.DeviceName));

			return lstDevices;
		}
	}
}
