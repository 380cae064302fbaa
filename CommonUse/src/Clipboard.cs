using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;


namespace CommonUse
{
	public class Clipboard
	{
		public enum DataType
		{
			None,
			String,
			//
			MACStringArr,
			IPv4StringArr,
			IPv6StringArr,
			//
			MACByteArr,
			IPv4ByteArr,
			IPv6ByteArr,

			TxEntry,
			TxCtrl,
			MediaTypeConfig,
			PortConfig,
			CaptureConfig,
			ScntConfig,
			LowRateTxConfig,

			UserDefine,

			// Other names callers use, by the payload they store: address controls copy byte[], grids copy strings.
			MAC = MACByteArr,
			Mac = MACByteArr,
			MACObject = MACByteArr,
			MACAddr = MACStringArr,
			IPv4 = IPv4ByteArr,
			IPv4Object = IPv4ByteArr,
			IPv6 = IPv6StringArr,
		}

		static private DataType	datatype_;
		static private object	data_;

		public static void SetDataObject(DataType type, object data)	// 복사 데이터 저장
		{
			if (data == null)
				return;

			datatype_ = type;
			data_ = data;
		}

		public static DataType CopyiedDataType							// 복사된 데이터의 타입 반환
		{
			get { return datatype_; }
			set { datatype_ = value; }	// set 처리
		}

		public static object GetData()									// 복사 데이터 반환
		{
			return data_;
		}

		public static bool IsMacCopied()								// MAC address  (String, byte[])가 복사되었는가?
		{
			return (datatype_ == DataType.MACStringArr || datatype_ == DataType.MACByteArr) ? true : false;
		}

		public static bool IsIPv4Copied()
		{
			return (datatype_ == DataType.IPv4StringArr || datatype_ == DataType.IPv4ByteArr) ? true : false;
		}

		public static bool IsIPv6Copied()
		{
			return (datatype_ == DataType.IPv6StringArr || datatype_ == DataType.IPv6ByteArr) ? true : false;
		}

		public static bool IsTxEntryCopied()							// TxEntry XML 이 복사되었는가?
		{
			return (datatype_ == DataType.TxEntry) ? true : false;
		}

		public static bool IsTxCtrlCopied()								// TxCtrl XML 이 복사되었는가?
		{
			return (datatype_ == DataType.TxCtrl) ? true : false;
		}

		public static bool IsMediaTypeConfigCopied()					// MediaTypeConfig XML 이 복사되었는가?
		{
			return (datatype_ == DataType.MediaTypeConfig) ? true : false;
		}

		public static bool IsPortConfigCopied()							// PortConfig XML 이 복사되었는가?
		{
			return (datatype_ == DataType.PortConfig) ? true : false;
		}

		public static bool IsCaptureConfigCopied()						// CaptureConfig XML 이 복사되었는가?
		{
			return (datatype_ == DataType.CaptureConfig) ? true : false;
		}

		public static bool IsScntConfigCopied()							// ScntConfig XML (Scenario execution config) 이 복사되었는가?
		{
			return (datatype_ == DataType.ScntConfig) ? true : false;
		}

		public static bool IsLowRateTxConfigCopied()					// LowRateTxConfig XML 이 복사되었는가?
		{
			return (datatype_ == DataType.LowRateTxConfig) ? true : false;
		}

		public static bool IsUserDefineCopied()							// UserDefine XML 이 복사되었는가?
		{
			return (datatype_ == DataType.UserDefine) ? true : false;
		}

		///////////////////////////////////////////////////////////////////
		//
		//	각 Type 별 object[] 을 구분해서 반환
		//
		public static List<byte[]> GetDataAsByteList(DataType type)
		{
			if (datatype_ != type)				// 각 type 별 object[] 을 구분해서 Cast 함.
				return null;

			object[] object_list = data_ as object[];
			if (object_list == null)			// Clipboard 에 복사를 하지 않았다면..
				return null;

			if (object_list.Length == 0)		// 복사된 data 갯수가 0 이다..
				return null;


			List<byte[]> val = new List<byte[]>();

			foreach (var obj in object_list)
				val.Add((byte[])obj);

			return val;
		}

		public static string[] GetDataAsStringArr(DataType type)
		{
			if (datatype_ != type)				// 각 type 별 object[] 을 구분해서 Cast 함.
				return null;

			object[] object_list = data_ as object[];
			if (object_list == null)			// Clipboard 에 복사를 하지 않았다면..
				return null;

			if (object_list.Length == 0)		// 복사된 data 갯수가 0 이다..
				return null;

			List<string> val = new List<string>();

			foreach (var obj in object_list)
				val.Add(obj.ToString());

			return val.ToArray();
		}

		///////////////////////////////////////////////////////////////////
		//
		//	byte[] 과 string[] 중에서 byte[] 로 convert
		//
		public static List<byte[]> GetDataAsMACByteList()		// byte[] 과 string[] 중에서 byte[] 로 convert
		{
			if (datatype_ != DataType.MACByteArr && datatype_ != DataType.MACStringArr)
				return null;

			List<byte[]> val = null;

			if (datatype_ == DataType.MACByteArr)
				val = GetDataAsByteList(DataType.MACByteArr);

			else if (datatype_ == DataType.MACStringArr)
				val = CommonUse.Helper_MAC.MACStringArrToByteList(GetDataAsStringArr(DataType.MACStringArr));

			return val;
		}

		public static List<string> GetDataAsMACStringList()		// byte[] 과 string[] 중에서 string[] 로 convert
		{
			if (datatype_ != DataType.MACByteArr && datatype_ != DataType.MACStringArr)
				return null;

			List<string> val = null;

			if (datatype_ == DataType.MACByteArr)
				val = CommonUse.Helper_MAC.MACByteListToStringArrList(GetDataAsByteList(DataType.MACByteArr));

			else if (datatype_ == DataType.MACStringArr)
			{
				string[] temp = GetDataAsStringArr(DataType.MACStringArr);

				val = new List<string>();
				val.AddRange(temp);
			}

			return val;
		}

		public static List<byte[]> GetDataAsIPv4ByteList()		// byte[] 과 string[] 중에서 byte[] 로 convert
		{
			if (datatype_ != DataType.IPv4ByteArr && datatype_ != DataType.IPv4StringArr)
				return null;

			List<byte[]> val = null;

			if (datatype_ == DataType.IPv4ByteArr)
				val = GetDataAsByteList(DataType.IPv4ByteArr);

			else if (datatype_ == DataType.IPv4StringArr)
				val = CommonUse.Helper_IP.IPv4StringArrToByteList(GetDataAsStringArr(DataType.IPv4StringArr));

			return val;
		}

		public static List<string> GetDataAsIPv4StringList()	// byte[] 과 string[] 중에서 string[] 으로 convert
		{
			if (datatype_ != DataType.IPv4ByteArr && datatype_ != DataType.IPv4StringArr)
				return null;

			List<string> val = null;

			if (datatype_ == DataType.IPv4ByteArr)
				val = CommonUse.Helper_IP.IPv4ByteListToStringArrList(GetDataAsByteList(DataType.IPv4ByteArr));

			else if (datatype_ == DataType.IPv4StringArr)
			{
				string[] temp = GetDataAsStringArr(DataType.IPv4StringArr);

				val = new List<string>();
				val.AddRange(temp);
			}

			return val;
		}

		public static List<byte[]> GetDataAsIPv6ByteList()		// byte[] 과 string[] 중에서 byte[] 로 convert
		{
			if (datatype_ != DataType.IPv6ByteArr && datatype_ != DataType.IPv6StringArr)
				return null;

			List<byte[]> val = null;

			if (datatype_ == DataType.IPv6ByteArr)
				val = GetDataAsByteList(DataType.IPv6ByteArr);

			else if (datatype_ == DataType.IPv6StringArr)
				val = CommonUse.Helper_IP.IPv6StringArrToByteList(GetDataAsStringArr(DataType.IPv6StringArr));

			return val;
		}

		public static List<string> GetDataAsIPv6StringList()	// byte[] 과 string[] 중에서 string[] 으로 convert
		{
			if (datatype_ != DataType.IPv6ByteArr && datatype_ != DataType.IPv6StringArr)
				return null;

			List<string> val = null;

			if (datatype_ == DataType.IPv6ByteArr)
				val = CommonUse.Helper_IP.IPv6ByteListToStringArrList(GetDataAsByteList(DataType.IPv6ByteArr));

			else if (datatype_ == DataType.IPv6StringArr)
			{
				string[] temp = GetDataAsStringArr(DataType.IPv6StringArr);

				val = new List<string>();
				val.AddRange(temp);
			}

			return val;
		}
	}
}
