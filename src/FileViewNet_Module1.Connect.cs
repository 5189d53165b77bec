using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FileViewNet
{
	internal sealed partial class FileViewNet_Module1
	{
		/// <summary>
		/// Appends one line, with the date and time, to the error log in the application folder.
		/// </summary>
		public static void WErrLogMake(ref string msg)
		{
			var fileNo = FileSystem.FreeFile();
			FileSystem.FileOpen(fileNo, FileViewNet.My.MyProject.Application.Info.DirectoryPath + "\\FileViewErr.LOG", OpenMode.Append, OpenAccess.Default, OpenShare.Default, -1);
			FileSystem.PrintLine(fileNo, Strings.Format(DateAndTime.Now, "yyyy/MM/dd HH:mm:ss") + " " + msg);
			FileSystem.FileClose(fileNo);
		}

		/// <summary>
		/// Twin of DisConnectSrv: connects pstrRemoteName as a disk, or as a printer for "PRINT",
		/// and returns the raw WNetAddConnection2 code; 0 means connected.
		/// </summary>
		public static int ConnectSrv(string pstrRemoteName, string pstrUserName, string pstrPassword, string pstrLocalName, ref string WKind, ref string WCaller)
		{
			int ConnectSrvRet;
			string Provider = "";
			NETRESOURCE WRes = new NETRESOURCE();
			WRes.dwType = (Operators.CompareString(WKind, "PRINT", true) == 0) ? RESOURCETYPE_PRINT : RESOURCETYPE_DISK;
			WRes.lpLocalName = pstrLocalName;
			WRes.lpRemoteName = pstrRemoteName;
			ConnectSrvRet = WNetAddConnection2(ref WRes, ref pstrPassword, ref pstrUserName, 0);
			if (ConnectSrvRet != 0)
			{
				string argCMD = "ConnectSrv";
				string argRemoteName = "";
				ErrChkWNET(ref argCMD, ref ConnectSrvRet, ref argRemoteName, ref Provider);
				if (Operators.CompareString(WTraceFlg, "Trace", true) == 0)
				{
					string argmsg = Provider + " 呼出元=" + WCaller + " " + pstrRemoteName;
					WErrLogMake(ref argmsg);
				}
			}
			else if (Operators.CompareString(WTraceFlg, "Trace", true) == 0)
			{
				string argmsg1 = Strings.Right("0000" + Conversions.ToString(WAupSEQ()), 4) + "接続成功 呼出元=" + WCaller + " RemoteName=" + pstrRemoteName + " User=" + pstrUserName;
				WErrLogMake(ref argmsg1);
			}

			return ConnectSrvRet;
		}
	}
}
