/*
 * Declares the native entry points of WBCM_7000.dll and holds no managed logic. A caller opens a
 * port by name with CommOpen or CommOpenWithBaut, passes the returned uint handle to every other
 * call, and ends with CommClose. Most device calls return an int and, separately, a device error
 * byte through a ref ERR_Code argument. Byte arrays go to native code as bare pointers, so each
 * output array must be sized by the caller for whatever the native side writes.
 */
using System;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Management;
using System.Runtime.Caching;
using System.Runtime.InteropServices;
using System.Text;

namespace SydaDor.Common
{
	/// <summary>
	/// All members are static extern with no shared state, so the handle's lifetime and every
	/// buffer size are the caller's responsibility.
	/// </summary>
	public class DllClass
	{
		/// <summary>
		/// Returns the handle that every later call expects; keep it until CommClose.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern uint CommOpen(string Port);

		[DllImport("WBCM_7000.dll")]
		public static extern int CommClose(uint ComHandle);

		/// <summary>
		/// EntryPoint binds to the export exactly as spelled. CharSet.Ansi marshals the
		/// StringBuilder as a single-byte buffer the native side fills, and only a pointer crosses
		/// over, so its Capacity must be set large enough before the call.
		/// </summary>
		[DllImport("WBCM_7000.dll", CharSet = CharSet.Ansi, EntryPoint = "GetSysVerion")]
		public static extern int GetSysVerion(uint ComHandle, StringBuilder strVerion);

		/// <summary>
		/// Same as CommOpen plus a uint named _data; the port name is marshalled as ANSI text, the
		/// DllImport default.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern uint CommOpenWithBaut(string Port, uint _data);

		/// <summary>
		/// Only the pointer and TxSize reach native code, so TxSize must not exceed TxBuffer's
		/// length. Timeout is passed through unchanged.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WritePort(uint ComHandle, byte[] TxBuffer, uint TxSize, int Timeout);

		/// <summary>
		/// The native side may write up to RxSize bytes into RxBuffer, so the array needs at least
		/// that many elements.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int ReadPort(uint ComHandle, byte[] RxBuffer, uint RxSize, int Timeout);

		/// <summary>
		/// Len is passed by reference, so the native side can both read and overwrite it; unlike
		/// most calls here, there is no ERR_Code output.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_ResetVerion(uint ComHandle, ref byte Len, byte[] _Verion);

		/// <summary>
		/// This call and the card calls through CardMoveRecyBox share one shape: the handle, a byte
		/// choosing the variant, and ref ERR_Code. The int result and the error byte come back
		/// separately.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_ResetMove(uint ComHandle, byte Reaset_Type, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CardIN(uint ComHandle, byte CardIn_Type, ref byte ERR_Code);

		/// <summary>
		/// The Ex variants have the same signature as their plain counterparts, so swapping one for
		/// the other compiles with no change at the call site.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CardINEx(uint ComHandle, byte CardIn_Type, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CardMove(uint ComHandle, byte Move_Type, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CardMoveEx(uint ComHandle, byte Move_Type, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CardDispense(uint ComHandle, byte Move_Type, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CardMoveRecyBox(uint ComHandle, byte Move_Type, ref byte ERR_Code);

		/// <summary>
		/// State1, State2 and ERR_Code are all passed by reference, so all three of the caller's
		/// variables can be overwritten.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CardState(uint ComHandle, ref byte State1, ref byte State2, ref byte ERR_Code);

		/// <summary>
		/// SenState has no length argument, so the array must be large enough for every byte the
		/// native side writes.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SensorState(uint ComHandle, byte[] SenState, ref byte ERR_Code);

		/// <summary>
		/// SenNum is passed by reference alongside SenVol, so the native side can both read and
		/// replace it.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SensorVolState(uint ComHandle, byte[] SenVol, ref byte SenNum, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SetBuzzer(uint ComHandle, byte SetTime, ref byte ERR_Code);

		/// <summary>
		/// There is no ERR_Code here; results come back only through the int return, the ref RLEN
		/// and TrackData.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_MagCardReadData(uint ComHandle, byte Track_Type, ref byte RLEN, byte[] TrackData);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFOnOff(uint ComHandle, byte _Type, ref byte ERR_Code);

		/// <summary>
		/// The ReadData and SNData arrays in this group carry no length, so their sizes must cover
		/// everything the native side reads or writes.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFScanCard(uint ComHandle, byte[] ReadData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFPreBump(uint ComHandle, byte[] SNData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFSelectCard(uint ComHandle, byte[] SNData, ref byte SAKData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFSleep(uint ComHandle, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFLoadPW(uint ComHandle, byte[] PassWord, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFLoadPwForEp(uint ComHandle, byte Mode, byte Sector, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFCheckPW(uint ComHandle, byte Mode, byte Sector, byte[] SNData, ref byte ERR_Code);

		/// <summary>
		/// Block and Block_Number are single bytes, so each is limited to 0 through 255. ReadData
		/// must be large enough for the data returned for the requested range.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFReadData(uint ComHandle, byte Block, byte Block_Number, byte[] ReadData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFWriteData(uint ComHandle, byte Block, byte Block_Number, byte[] Block_Data, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFOperateVal(uint ComHandle, byte Mode, byte Block, byte[] Val_Data, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFSaveVal(uint ComHandle, byte Block, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFSaveToEp(uint ComHandle, byte Mode, byte Sector, byte[] PassWord, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFCPUAntiCollision(uint ComHandle, byte[] UID, ref byte UIDLen, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFCPUReset(uint ComHandle, byte[] ATS, ref byte ATSLen, ref byte ERR_Code);

		/// <summary>
		/// Unlike the other APDU calls, both lengths here are int rather than byte, so values above
		/// 255 fit. RetLen is passed by reference.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_RFCPUAPDU(uint ComHandle, byte[] APDUSendData, int SendLen, byte[] APDURetData, ref int RetLen, ref byte ERR_Code);

		/// <summary>
		/// Every DF-prefixed call below takes the handle first and ends with ref ERR_Code. Keys,
		/// AIDs and access rights are passed as byte arrays, and numbers as byte or uint.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFLoadKey(uint ComHandle, byte[] Key, byte KeyType, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFSaveKeyToEE(uint ComHandle, byte KeyAddr, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFLoadKeyFromEE(uint ComHandle, byte KeyAddr, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFAuthKey(uint ComHandle, byte KeyNo, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFChangeKeySettings(uint ComHandle, byte KeySettings, ref byte ERR_Code);

		/// <summary>
		/// The Get calls in this group pair an output array with a ref byte length, which can hold
		/// at most 255.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFGetKeySettings(uint ComHandle, byte[] KeySettings, ref byte KeySettingsLen, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFChangeKey(uint ComHandle, byte FileNo, byte[] Key, byte KeyType, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFGetKeyVersion(uint ComHandle, byte FileNo, byte[] KeyVersion, ref byte KeyVersionLen, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFCreateApplication(uint ComHandle, byte[] AID, byte KeySettings, byte NumOfKeys, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFDeleteApplication(uint ComHandle, byte[] AID, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFGetApplicationIDs(uint ComHandle, byte[] AppIDS, ref byte AppIDSize, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFSelectApplication(uint ComHandle, byte[] AID, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFFormatPICC(uint ComHandle, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFGetVersion(uint ComHandle, byte[] Version, ref byte VerLen, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFGetFileIDs(uint ComHandle, byte[] FileIDs, ref byte FileIDLen, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFGetFileSettings(uint ComHandle, byte FileNo, byte[] FileSettings, ref byte FileSettingLen, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFChangeFileSettings(uint ComHandle, byte FileNo, byte CommSettings, byte[] AccessRights, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFCreateStdDataFile(uint ComHandle, byte FileNo, byte CommSettings, byte[] AccessRights, uint FileSize, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFCreateBackupDataFile(uint ComHandle, byte FileNo, byte CommSettings, byte[] AccessRights, uint FileSize, ref byte ERR_Code);

		/// <summary>
		/// LimitedCreditEnabled is a byte, not a bool, so the caller passes the numeric value
		/// itself. LowerLimit, UpperLimit and Value are unsigned, so negative amounts cannot be
		/// expressed.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFCreateValueFile(uint ComHandle, byte FileNo, byte CommSettings, byte[] AccessRights, uint LowerLimit, uint UpperLimit, uint Value, byte LimitedCreditEnabled, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFCreateLinearRecordFile(uint ComHandle, byte FileNo, byte CommSettings, byte[] AccessRights, uint RecordSize, uint MaxNumOfRecords, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFCreateCyclicRecordFile(uint ComHandle, byte FileNo, byte CommSettings, byte[] AccessRights, uint RecordSize, uint MaxNumOfRecords, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFDeleteFile(uint ComHandle, byte FileNo, ref byte ERR_Code);

		/// <summary>
		/// Lengths here are uint, and RealLength is a separate ref output alongside the requested
		/// Length. Data must be large enough for the native write, because only its pointer is
		/// passed.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFReadData(uint ComHandle, byte FileNo, uint OffSet, uint Length, byte[] Data, ref uint RealLength, ref byte ERR_Code);

		/// <summary>
		/// The argument order differs from DFReadData: Data comes before Length, and no length is
		/// returned.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFWriteData(uint ComHandle, byte FileNo, uint OffSet, byte[] Data, uint Length, ref byte ERR_Code);

		/// <summary>
		/// Value is a ref uint output here, whereas Credit, Debit and LimitedCredit below take
		/// Value by value.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFGetValue(uint ComHandle, byte FileNo, ref uint Value, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFCredit(uint ComHandle, byte FileNo, uint Value, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFDebit(uint ComHandle, byte FileNo, uint Value, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFLimitedCredit(uint ComHandle, byte FileNo, uint Value, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFReadRecord(uint ComHandle, byte FileNo, uint OffSet, uint Length, byte[] Data, ref uint RealLength, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFWriteRecord(uint ComHandle, byte FileNo, uint OffSet, byte[] Data, uint Length, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFClearRecordFile(uint ComHandle, byte FileNo, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFCommitTransaction(uint ComHandle, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFAbortTransaction(uint ComHandle, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_DFGetSessionKey(uint ComHandle, byte[] SessionKey, ref byte SessionKeyLen, ref byte ERR_Code);

		/// <summary>
		/// Each power and reset call from here through SIMPowerOFF ends with ref ERR_Code.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_ICPowerON(uint ComHandle, byte Vol_Type, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_ICPowerOFF(uint ComHandle, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CPUCardReset(uint ComHandle, ref byte RLEN, ref byte CardType, byte[] ResetData, ref byte ERR_Code);

		/// <summary>
		/// RLEN is declared as byte[], not ref byte as in CPUCardReset, so the caller passes an
		/// array for it; SIMCardAPDU does the same.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CPUCardAPDU(uint ComHandle, byte PM, byte[] APDUSendData, byte[] RLEN, byte[] APDURecData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_CPUPowerOFF(uint ComHandle, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SIMCardReset(uint ComHandle, ref byte RLEN, ref byte CardType, byte[] ResetData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SIMCardAPDU(uint ComHandle, byte PM, byte[] APDUSendData, byte[] RLEN, byte[] APDURecData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SIMPowerOFF(uint ComHandle, ref byte ERR_Code);

		/// <summary>
		/// The address is split into ADDRH and ADDRL bytes, covering 0 through 65535. RLEN and WLEN
		/// are single bytes, so any length passed is at most 255.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_AT24XXRead(uint ComHandle, byte CardType, byte RLEN, byte ADDRH, byte ADDRL, byte[] ReadData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_AT24XXWrite(uint ComHandle, byte CardType, byte WLEN, byte ADDRH, byte ADDRL, byte[] WriteData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4442Reset(uint ComHandle, ref byte ERR_Code);

		/// <summary>
		/// The SLE4442 calls take a single-byte ADDR, while the SLE4428 calls below split the
		/// address into ADDRH and ADDRL.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4442Read(uint ComHandle, byte RLEN, byte ADDR, byte[] ReadData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4442Write(uint ComHandle, byte WLEN, byte ADDR, byte[] WriteData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4442CheckPW(uint ComHandle, byte[] PassWord, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4442ChangePW(uint ComHandle, byte[] PassWord, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4442WriteProtect(uint ComHandle, byte WLEN, byte ADDR, byte[] WriteData, ref byte ERR_Code);

		/// <summary>
		/// ReadProtect and ReadPSC take only an output array, with no length or address argument.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4442ReadProtect(uint ComHandle, byte[] ReadData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4442ReadPSC(uint ComHandle, byte[] ReadData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4428Reset(uint ComHandle, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4428Read(uint ComHandle, byte RLEN, byte ADDRH, byte ADDRL, byte[] ReadData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4428Write(uint ComHandle, byte WLEN, byte ADDRH, byte ADDRL, byte[] WriteData, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4428CheckPW(uint ComHandle, byte[] PassWord, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4428ChangePW(uint ComHandle, byte[] PassWord, ref byte ERR_Code);

		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4428WriteProtect(uint ComHandle, byte WLEN, byte ADDRH, byte ADDRL, byte[] WriteData, ref byte ERR_Code);

		/// <summary>
		/// Unlike SLE4442ReadProtect, this version takes RLEN and a two-byte address.
		/// </summary>
		[DllImport("WBCM_7000.dll")]
		public static extern int WBCM7200_SLE4428ReadProtect(uint ComHandle, byte RLEN, byte ADDRH, byte ADDRL, byte[] ReadData, ref byte ERR_Code);
	}
}
