/*
 * Gathers Win32 interop declarations for drives, network connections, sessions, printers and shell
 * calls, along with text helpers that callers use as module functions. DisConnectSrv cancels a
 * network connection and hands any failure code to ErrChkWNET, which turns it into a message. When
 * the shared WTraceFlg equals "Trace", DisConnectSrv passes the result to WErrLogMake. A
 * successful disconnect logged while tracing is numbered by WAupSEQ, which advances the shared
 * WSerchSEQ counter, so such lines are numbered in call order. WGetErrMsg and SFilePath wrap
 * FormatMessage and SearchPath, while InfoSep, InfoClear, ChgChr and FOLDA cut and rewrite text
 * fields.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FileViewNet
{
	[StandardModule]
	[OptionText]
	internal sealed partial class FileViewNet_Module1
	{
		public const short NO_ERROR = 0;
		public const short ERROR_NO_MORE_ITEMS = 259;

		public const short ERROR_EXTENDED_ERROR = 1208;

		public const short RESOURCETYPE_ANY = 0x0;
		public const short RESOURCETYPE_DISK = 0x1;
		public const short RESOURCETYPE_PRINT = 0x2;
		/// <summary>
		/// Holds the letters A to Z in order, so a letter's position is its one-based index:
		/// InStr(CDrive, "C") gives 3.
		/// </summary>
		public const string CDrive = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		/// <summary>
		/// Tracing is on when this equals "Trace" in any letter case; DisConnectSrv checks it
		/// before each log write it makes.
		/// </summary>
		public static string WTraceFlg;
		/// <summary>
		/// Shared counter that only WAupSEQ advances; it starts at 0, so the first number handed
		/// out is 1.
		/// </summary>
		public static double WSerchSEQ;
		public static string[] UserID;
		public static string[] PassWD;
		public static string[] MakeYMD;
		public const short CONNECT_UPDATE_PROFILE = 0x1;
		//汎用フォーマットメッセージ
		public const int FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;
		public const int FORMAT_MESSAGE_IGNORE_INSERTS = 0x200;
		public const int DEFAULT_LANG_ID = 0x400;
		public const short DRIVE_NODETERMINE_DRIVETYPE = 0;
		public const short DRIVE_NOEXIST_ROOTDIRECTORY = 1;
		public const short DRIVE_REMOVABLE = 2;
		public const short DRIVE_FIXED = 3;
		public const short DRIVE_REMOTE = 4;
		public const short DRIVE_CDROM = 5;
		public const short DRIVE_RAMDISK = 6;
		public const short ERROR_NOT_READY = 21;
		public const short ERROR_GEN_FAILURE = 31;
		public const int SEM_FAILCRITICALERRORS = 1;
		//WNetCancelConnection2(ws)
		public const int ForceDisconnect = 1;
		public const short RESOURCE_CONNECTED = 1;
		public const short RESOURCE_CONTEXT = 5;
		public const short RESOURCE_GLOBALNET = 2;
		public const short RESOURCE_REMEMBERED = 3;
		public const short RESOURCEUSAGE_CONNECTABLE = 0x1;
		public const short RESOURCEUSAGE_CONTAINER = 0x2;
		public const short RESOURCEDISPLAYTYPE_GENERIC = 0;
		public const short RESOURCEDISPLAYTYPE_DOMAIN = 0x1;
		public const short RESOURCEDISPLAYTYPE_SERVER = 0x2;
		public const short RESOURCEDISPLAYTYPE_SHARE = 0x3;
		public const short ERROR_NOT_CONTAINER = 1207;
		public const short ERROR_INVALID_PARAMETER = 87;
		public const short ERROR_NO_NETWORK = 1222;
		public const short ERROR_MORE_DATA = 234;
		public const short ERROR_INVALID_HANDLE = 6;
		public const int PROCESS_QUERY_INFORMATION = 0x400;
		public const int STILL_ACTIVE = 259;
		public const int SYNCHRONIZE2 = 0x100000;
		public const int NORMAL_PRIORITY_CLASS = 32;
		public const int STANDARD_RIGHTS_REQUIRED = 0xF0000;
		public const int PRINTER_ACCESS_ADMINISTER = 0x4;
		public const int PRINTER_ACCESS_USE = 0x8;
		/// <summary>
		/// Combines the three rights bit by bit: 0xF0000 | 0x4 | 0x8 gives 0xF000C.
		/// </summary>
		public const int PRINTER_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | PRINTER_ACCESS_ADMINISTER | PRINTER_ACCESS_USE);
		public const int PRINTER_STATUS_READY = 0;
		public const int PRINTER_STATUS_PAUSED = 0x1;
		public const int PRINTER_STATUS_ERROR = 0x2;
		public const int PRINTER_STATUS_PENDING_DELETION = 0x4;
		public const int PRINTER_STATUS_PAPER_JAM = 0x8;
		public const int PRINTER_STATUS_PAPER_OUT = 0x10;
		public const int PRINTER_STATUS_MANUAL_FEED = 0x20;
		public const int PRINTER_STATUS_PAPER_PROBLEM = 0x40;
		public const int PRINTER_STATUS_OFFLINE = 0x80;
		public const int PRINTER_STATUS_IO_ACTIVE = 0x100;
		public const int PRINTER_STATUS_BUSY = 0x200;
		public const int PRINTER_STATUS_PRINTING = 0x400;
		public const int PRINTER_STATUS_OUTPUT_BIN_FULL = 0x800;
		public const int PRINTER_STATUS_NOT_AVAILABLE = 0x1000;
		public const int PRINTER_STATUS_WAITING = 0x2000;
		public const int PRINTER_STATUS_PROCESSING = 0x4000;
		public const int PRINTER_STATUS_INITIALIZING = -0x8000;
		public const int PRINTER_STATUS_WARMING_UP = 0x10000;
		public const int PRINTER_STATUS_TONER_LOW = 0x20000;
		public const int PRINTER_STATUS_NO_TONER = 0x40000;
		public const int PRINTER_STATUS_PAGE_PUNT = 0x80000;
		public const int PRINTER_STATUS_USER_INTERVENTION = 0x100000;
		public const int PRINTER_STATUS_OUT_OF_MEMORY = 0x200000;
		public const int PRINTER_STATUS_DOOR_OPEN = 0x400000;
		public const int PRINTER_STATUS_SERVER_UNKNOWN = 0x800000;
		public const int PRINTER_STATUS_POWER_SAVE = 0x1000000;
		public const int PRINTER_ATTRIBUTE_QUEUED = 0x1;
		public const int PRINTER_ATTRIBUTE_DIRECT = 0x2;
		public const int PRINTER_ATTRIBUTE_DEFAULT = 0x4;
		public const int PRINTER_ATTRIBUTE_SHARED = 0x8;
		public const int PRINTER_ATTRIBUTE_NETWORK = 0x10;
		public const int PRINTER_ATTRIBUTE_HIDDEN = 0x20;
		public const int PRINTER_ATTRIBUTE_LOCAL = 0x40;
		public const int PRINTER_ATTRIBUTE_ENABLE_DEVQ = 0x80;
		public const int PRINTER_ATTRIBUTE_KEEPPRINTEDJOBS = 0x100;
		public const int PRINTER_ATTRIBUTE_DO_COMPLETE_FIRST = 0x200;
		public const int PRINTER_ATTRIBUTE_WORK_OFFLINE = 0x400;
		public const int PRINTER_ATTRIBUTE_ENABLE_BIDI = 0x800;
		public const int PRINTER_ATTRIBUTE_RAW_ONLY = 0x1000;
		public const int PRINTER_ATTRIBUTE_PUBLISHED = 0x2000;
		//--- Const for SHBrowseForFolder external function call ---
		public const short BIF_RETURNONLYFSDIRS = 0x1;
		/// <summary>
		/// Also sets the inline lengths of WIN32_FIND_DATA.cFileName and SHFILEINFO.szDisplayName,
		/// so changing it changes those marshaled layouts.
		/// </summary>
		public const short MAX_PATH = 260;
		//--- Const for SHGetFileInfo external function call ---
		public const short SHGFI_DISPLAYNAME = 0x200;
		public const short SHGFI_EXETYPE = 0x2000;
		public const short SHGFI_SYSICONINDEX = 0x4000;
		public const short SHGFI_LARGEICON = 0x0;
		public const short SHGFI_SMALLICON = 0x1;
		//--- Constants for ImageList_Draw external function call ---
		public const short ILD_TRANSPARENT = 0x1;
		public const short SHGFI_SHELLICONSIZE = 0x4;
		public const short SHGFI_TYPENAME = 0x400;
		public const bool BASIC_SHGFI_FLAGS = true;
		public const int SHGFI_ICON = 0x100;
		//---windows NT --;
		private const short NERR_BASE = 2100;
		private const int MAX_NERR = 2999;
		/// <summary>
		/// Built once from the system directory when the type is first used.
		/// </summary>
		private static readonly string DLL_NETMSG = Environment.SystemDirectory + "\\NETMSG.DLL";
		private const short LOAD_LIBRARY_AS_DATAFILE = 2;
		private const short FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x100;
		private const short FORMAT_MESSAGE_ARGUMENT_ARRAY = 0x2000;
		private const short FORMAT_MESSAGE_FROM_HMODULE = 0x800;
		private const short FORMAT_MESSAGE_FROM_STRING = 0x400;
		private const short FORMAT_MESSAGE_MAX_WIDTH_MASK = 0xff;
		private const int LANG_USER_DEFAULT = 0x400;
		//SHFileOperation option
		public const short FO_COPY = 2;
		public const short FO_DELETE = 3;
		public const short FO_MOVE = 1;
		public const short FO_RENAME = 4;
		public const short FOF_ALLOWUNDO = 0x40;
		public const short FOF_CONFIRMMOUSE = 0x2;
		public const short FOF_FILESONLY = 0x80;
		public const short FOF_MULTIDESTFILES = 0x1;
		public const short FOF_NOCONFIRMATION = 0x10;
		public const short FOF_NOCONFIRMMKDIR = 0x200;
		public const short FOF_RENAMEONCOLLISION = 0x8;
		public const short FOF_SILENT = 0x4;
		public const short FOF_SIMPLEPROGRESS = 0x100;
		public const short FOF_WANTMAPPINGHANDLE = 0x20;
		public const short HWND_TOPMOST = -1;
		public const short HWND_NOTOPMOST = -2;
		public const short SWP_NOACTIVATE = 0x10;
		public const short SWP_SHOWWINDOW = 0x40;

		/// <summary>
		/// The message buffer is a VB-style by-ref string, so the caller must pass a string already
		/// padded to at least MessageSize characters. The text comes back in that string, and the
		/// return value is the number of characters written, with 0 on failure.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "FormatMessageA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int FormatMessage(int Flags, int pSource, int MessageID, int LangID, [MarshalAs(UnmanagedType.VBByRefStr)] ref string Message, int MessageSize, int pArgs);
		[DllImport("kernel32.dll", EntryPoint = "GetDriveTypeA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetDriveType([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpRootPathName);
		[DllImport("kernel32.dll", EntryPoint = "GetFileAttributesA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetFileAttributes([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName);
		[DllImport("kernel32.dll", EntryPoint = "SetErrorMode", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SetErrorMode(int uMode);
		[DllImport("MPR.DLL", EntryPoint = "WNetGetConnectionA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WNetGetConnection([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpszLocalName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpszRemoteName, ref int cbRemoteName);
		[DllImport("mpr.dll", EntryPoint = "WNetCancelConnection2A", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WNetCancelConnection2([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpName, int dwFlags, int fForce);
		[DllImport("mpr.dll", EntryPoint = "WNetGetLastErrorA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WNetGetLastError(ref int lpError, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpErrorBuf, int nErrorBufSize, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpNameBuf, int nNameBufSize);
		[DllImport("mpr.dll", EntryPoint = "WNetAddConnection2A", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WNetAddConnection2(ref NETRESOURCE lpNetResource, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpPassword, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpUserName, int dwFlags);
		/// <summary>
		/// Each RtlMoveMemory overload copies Length raw bytes between two typed references. The
		/// overload picked decides what the bytes are read from and written into, for example a raw
		/// enumeration buffer into an lpNetResource record.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "RtlMoveMemory", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern void MoveMemory(ref byte Destination, ref int Source, int Length);
		[DllImport("kernel32", EntryPoint = "RtlMoveMemory", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern void MoveMemory(ref lpNetResource Destination, ref byte Source, int Length);
		[DllImport("kernel32", EntryPoint = "RtlMoveMemory", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern void MoveMemory([MarshalAs(UnmanagedType.AnsiBStr)] ref string Destination, ref char Source, int Length);
		[DllImport("kernel32", EntryPoint = "RtlMoveMemory", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern void MoveMemory(ref PRINTER_INFO_2 Destination, ref byte Source, int Length);
		[DllImport("kernel32", EntryPoint = "RtlMoveMemory", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern void MoveMemory(ref int Destination, ref int Source, int Length);
		[DllImport("kernel32", EntryPoint = "lstrcpyA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int lstrcpy([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString1, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString2);
		[DllImport("kernel32", EntryPoint = "lstrcpyA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int lstrcpy([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString1, int Ptr);
		[DllImport("kernel32", EntryPoint = "lstrcpyA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int lstrcpy([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpString1, IntPtr Ptr);
		/// <summary>
		/// Bound to lstrcpyW and lstrlenW, so these two treat Ptr as the address of a UTF-16
		/// string. StrLen counts its characters, and PtrToStr copies it, terminator included, into
		/// the byte buffer, which must be large enough.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "lstrcpyW", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int PtrToStr(ref byte RetVal, int Ptr);
		[DllImport("kernel32", EntryPoint = "lstrlenW", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int StrLen(int Ptr);
		[DllImport("mpr.dll", EntryPoint = "WNetOpenEnumA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WNetOpenEnum(int dwScope, int dwType, int dwUsage, ref NETRESOURCE lpNetResource, ref int lphEnum);
		[DllImport("mpr.dll", EntryPoint = "WNetEnumResourceA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WNetEnumResource(int hEnum, ref int lpcCount, ref byte lpBuffer, ref int lpBufferSize);
		[DllImport("mpr.dll", EntryPoint = "WNetCloseEnum", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int WNetCloseEnum(int hEnum);
		[DllImport("kernel32.dll", EntryPoint = "OpenProcess", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int OpenProcess(int dwAccess, short fInherit, int hObject);
		[DllImport("kernel32", EntryPoint = "GetExitCodeProcess", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int GetExitCodeProcess(int hProcess, ref int lpExitCode);
		[DllImport("kernel32", EntryPoint = "TerminateProcess", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int TerminateProcess(int hProcess, int uExitCode);
		[DllImport("kernel32", EntryPoint = "CloseHandle", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int CloseHandle(int hObject);
		[DllImport("netapi32.dll", EntryPoint = "NetSessionEnum", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int NetSessionEnum([MarshalAs(UnmanagedType.VBByRefStr)] ref string servername, [MarshalAs(UnmanagedType.VBByRefStr)] ref string UncClientName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string UserName, int level, ref int bufptr, ref int prefmaxlen, ref int entriesread, ref int totalentries, ref int resume_handle);
		[DllImport("netapi32.dll", EntryPoint = "NetSessionGetInfo", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int NetSessionGetInfo([MarshalAs(UnmanagedType.VBByRefStr)] ref string servername, [MarshalAs(UnmanagedType.VBByRefStr)] ref string UncClientName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string UserName, int level, ref byte bufptr);
		[DllImport("netapi32.dll", EntryPoint = "NetSessionDel", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int NetSessionDel([MarshalAs(UnmanagedType.VBByRefStr)] ref string servername, [MarshalAs(UnmanagedType.VBByRefStr)] ref string UncClientName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string UserName);
		[DllImport("netapi32.dll", EntryPoint = "NetApiBufferFree", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int NetAPIBufferFree(int Ptr);
		[DllImport("netapi32.dll", EntryPoint = "NetFileEnum", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int NetFileEnum([MarshalAs(UnmanagedType.VBByRefStr)] ref string servername, [MarshalAs(UnmanagedType.VBByRefStr)] ref string basepath, [MarshalAs(UnmanagedType.VBByRefStr)] ref string UserName, int level, ref int bufptr, ref int prefmaxlen, ref int entriesread, ref int totalentries, ref int resume_handle);
		[DllImport("netapi32.dll", EntryPoint = "NetFileGetInfo", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int NetFileGetInfo([MarshalAs(UnmanagedType.VBByRefStr)] ref string servername, int fileid, int level, ref int bufptr);
		[DllImport("netapi32.dll", EntryPoint = "NetFileClose", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int NetFileClose([MarshalAs(UnmanagedType.VBByRefStr)] ref string servername, int fileid);
		[DllImport("kernel32", EntryPoint = "FindFirstFileA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int FindFirstFile([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName, ref WIN32_FIND_DATA lpFindFileData);
		[DllImport("kernel32", EntryPoint = "FindNextFileA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int FindNextFile(int hFindFile, ref WIN32_FIND_DATA lpFindFileData);
		[DllImport("kernel32", EntryPoint = "FindClose", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int FindClose(int hFindFile);
		[DllImport("winspool.drv", EntryPoint = "OpenPrinterA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool OpenPrinter([MarshalAs(UnmanagedType.VBByRefStr)] ref string pPrinterName, ref IntPtr hPrinter, IntPtr pDefault);
		[DllImport("winspool.drv", EntryPoint = "ClosePrinter", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool ClosePrinter(IntPtr hPrinter);
		[DllImport("winspool.drv", EntryPoint = "GetPrinterA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool GetPrinter(IntPtr hPrinter, int dwLevel, IntPtr pPrinter, int cbBuf, ref int pcbNeeded);
		[DllImport("shell32.dll", EntryPoint = "SHGetFileInfo", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern IntPtr SHGetFileInfo([MarshalAs(UnmanagedType.VBByRefStr)] ref string pszPath, int dwFileAttributes, ref SHFILEINFO psfi, int cbFileInfo, int uFlags);
		[DllImport("user32.dll", EntryPoint = "DestroyIcon", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern bool DestroyIcon(IntPtr handle);
		[DllImport("comctl32", EntryPoint = "ImageList_Draw", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int ImageList_Draw(int himl, int i, int hDCDest, int x, int y, int Flags);
		[DllImport("kernel32", EntryPoint = "FileTimeToSystemTime", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int FileTimeToSystemTime(ref FILETIME lpFileTime, ref SYSTEMTIME lpSystemTime);
		[DllImport("kernel32", EntryPoint = "GetLastError", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int GetLastError();
		[DllImport("kernel32", EntryPoint = "LoadLibraryExA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int LoadLibraryEx([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpLibFileName, int hFile, int dwFlags);
		[DllImport("kernel32", EntryPoint = "FreeLibrary", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int FreeLibrary(int hLibModule);
		[DllImport("shell32", EntryPoint = "SHFileOperationA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SHFileOperation(ref SHFILEOPSTRUCT lpFileOp);
		[DllImport("kernel32", EntryPoint = "SearchPathA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern int SearchPath([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpPath, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpFileName, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpExtension, int nBufferLength, [MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, ref int lpFilePart);
		[DllImport("user32", EntryPoint = "SetWindowPos", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		public static extern void SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

		/// <summary>
		/// Carries the name fields as marshaled strings, the form passed to WNetAddConnection2 and
		/// WNetOpenEnum.
		/// </summary>
		public struct NETRESOURCE
		{
			public int dwScope;
			public int dwType;
			public int dwDisplayType;
			public int dwUsage;
			public string lpLocalName;
			public string lpRemoteName;
			public string lpComment;
			public string lpProvider;
		}

		/// <summary>
		/// Same field order as NETRESOURCE, but each name field is a raw 32-bit address. A record
		/// copied byte for byte out of an enumeration buffer therefore keeps its layout, and the
		/// names must then be read from those addresses.
		/// </summary>
		public struct lpNetResource
		{
			public int dwScope;
			public int dwType;
			public int dwDisplayType;
			public int dwUsage;
			public int lpLocalName;
			public int lpRemoteName;
			public int lpComment;
			public int lpProvider;
		}

		/// <summary>
		/// Level 3 open-file record for NetFileEnum and NetFileGetInfo. The path and user name are
		/// addresses into the buffer the API allocated, which is released with NetAPIBufferFree.
		/// </summary>
		public struct FILE_INFO_3
		{
			public int fi3_id;
			public enmPERM_FILE fi3_permissions;
			public int fi3_num_locks;
			public int fi3_pathname;
			public int fi3_username;
		}

		/// <summary>
		/// Flag values that combine; 3 means read and write.
		/// </summary>
		public enum enmPERM_FILE : int
		{
			PERM_FILE_READ = 1,
			PERM_FILE_WRITE = 2,
			PERM_FILE_CREATE = 4
		}

		/// <summary>
		/// Level 502 session record; the name fields hold string addresses, not strings.
		/// </summary>
		public struct SESSION_INFO_502
		{
			public int sesi502_cname;
			public int sesi502_username;
			public int sesi502_num_opens;
			public int sesi502_time;
			public int sesi502_idle_time;
			public enmSESS sesi502_user_flags;
			public int sesi502_cltype_name;
			public int sesi502_transport;
		}

		public enum enmSESS : int
		{
			SESS_GUEST = 1,
			SESS_NONENCRYPTION = 2
		}

		/// <summary>
		/// cFileName and cAlternate are embedded fixed-length character arrays of 260 and 14
		/// characters, so the struct size depends on MAX_PATH.
		/// </summary>
		public struct WIN32_FIND_DATA
		{
			public int dwFileAttributes;
			public FILETIME ftCreationTime;
			public FILETIME ftLastAccessTime;
			public FILETIME ftLastWriteTime;
			public int nFileSizeHigh;
			public int nFileSizeLow;
			public int dwReserved0;
			public int dwReserved1;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
			[VBFixedString(MAX_PATH)]
			public string cFileName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 14)]
			[VBFixedString(14)]
			public string cAlternate;
		}

		public struct PRINTER_INFO_5
		{
			public int pPrinterName;
			public int pPortName;
			public int Attributes;
			public int DeviceNotSelectedTimeout;
			public int TransmissionRetryTimeout;
		}

		/// <summary>
		/// Level 2 printer record with its strings as marshaled fields. Status holds
		/// PRINTER_STATUS_ bits and Attributes holds PRINTER_ATTRIBUTE_ bits.
		/// </summary>
		public struct PRINTER_INFO_2
		{
			public string pServerName;
			public string pPrinterName;
			public string pShareName;
			public string pPortName;
			public string pDriverName;
			public string pComment;
			public string pLocation;
			public IntPtr pDevMode;
			public string pSepFile;
			public string pPrintProcessor;
			public string pDatatype;
			public string pParameters;
			public IntPtr pSecurityDescriptor;
			public uint Attributes;
			public uint Priority;
			public uint DefaultPriority;
			public uint StartTime;
			public uint UntilTime;
			public uint Status;
			public uint cJobs;
			public uint AveragePPM;
		}

		public struct PRINTER_DEFAULTS
		{
			public int pDatatype;
			public int pDevMode;
			public int DesiredAccess;
		}

		/// <summary>
		/// Filled by SHGetFileInfo; when SHGFI_ICON is requested, hIcon holds an icon that the
		/// caller releases with DestroyIcon.
		/// </summary>
		public struct SHFILEINFO
		{
			public IntPtr hIcon;
			public IntPtr iIcon;
			public int dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PATH)]
			public string szDisplayName;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
			public string szTypeName;
		}

		/// <summary>
		/// The low and high halves of one 64-bit count; FileTimeToSystemTime turns it into the
		/// calendar fields of SYSTEMTIME.
		/// </summary>
		public struct FILETIME
		{
			public int dwLowDateTime;
			public int dwHighDateTime;
		}

		public struct SYSTEMTIME
		{
			public short wYear;
			public short wMonth;
			public short wDayOfWeek;
			public short wDay;
			public short wHour;
			public short wMinute;
			public short wSecond;
			public short wMilliseconds;
		}

		/// <summary>
		/// wFunc takes an FO_ value and fFlags a mix of FOF_ bits; for example, FOF_SILENT |
		/// FOF_NOCONFIRMATION gives 0x14. pFrom and pTo are lists that the shell expects to end
		/// with two NULs.
		/// </summary>
		public struct SHFILEOPSTRUCT
		{
			public int hWnd;
			public int wFunc;
			public string pFrom;
			public string pTo;
			public short fFlags;
			public int fAnyOperationsAborted;
			public int hNameMappings;
			public string lpszProgressTitle;
		}

		/// <summary>
		/// Cancels the connection named by pstrRemoteName and returns the WNetCancelConnection2
		/// result, which is 0 on success. On failure, ErrChkWNET puts its message into Provider
		/// instead of logging it, because "DisConnectSrv" is one of the names it hands text back
		/// to. This method then logs that text with the caller and the name when tracing. WCaller
		/// and WForce are passed by reference but are not changed here.
		/// </summary>
		public static int DisConnectSrv(string pstrRemoteName, ref string WCaller, ref bool WForce)
		{
			int DisConnectSrvRet;
			string Provider = "";

			// A name ending in ':' is a mapped drive letter, so the cancel also drops it from the
			// saved profile; a UNC name only cancels the live connection.
			if (Operators.CompareString(Strings.Right(pstrRemoteName, 1), ":", true) == 0)
			{
				// WForce becomes the force flag: true passes -1 (nonzero, forced even with open
				// files), false passes 0.
				DisConnectSrvRet = WNetCancelConnection2(ref pstrRemoteName, CONNECT_UPDATE_PROFILE, -((WForce) ? 1 : 0));
			}
			else
			{
				DisConnectSrvRet = WNetCancelConnection2(ref pstrRemoteName, 0, -((WForce) ? 1 : 0));
			}

			// Left empty so the message from ErrChkWNET carries no name; the name is appended
			// below together with the caller instead.
			string argRemoteName = "";
			if (DisConnectSrvRet != 0)
			{

				string argCMD = "DisConnectSrv";
				ErrChkWNET(ref argCMD, ref DisConnectSrvRet, ref argRemoteName, ref Provider);
				if (Operators.CompareString(WTraceFlg, "Trace", true) == 0)
				{
					string argmsg = Provider + " 呼出元=" + WCaller + " " + pstrRemoteName;
					WErrLogMake(ref argmsg);
				}
			}
			else
			{
				if (Operators.CompareString(WTraceFlg, "Trace", true) == 0)
				{
					// Pads the sequence number to four digits: WAupSEQ returning 7 gives "0007",
					// while 12345 gives "2345" because only the last four characters are kept.
					string argmsg1 = Strings.Right("0000" + Conversions.ToString(WAupSEQ()), 4) + "切断成功 呼出元=" + WCaller + " RemoteName=" + pstrRemoteName;
					WErrLogMake(ref argmsg1);
				}
			}

			return DisConnectSrvRet;
		}

		/// <summary>
		/// Each call raises WSerchSEQ by one and returns the raised value, so two calls in a row
		/// give consecutive numbers.
		/// </summary>
		public static double WAupSEQ()
		{
			double WAupSEQRet = default;

			WSerchSEQ += 1;

			WAupSEQRet = WSerchSEQ;

			return WAupSEQRet;
		}

		/// <summary>
		/// Turns a WNet result code into a text message for every code other than success and
		/// end-of-enumeration. The return value is 0 on every path. The message goes out through
		/// Provider for the three caller names tested below, and straight to WErrLogMake for any
		/// other name.
		/// </summary>
		public static int ErrChkWNET(ref string CMD, ref int WRet, ref string RemoteName, ref string Provider)
		{
			int ErrChkWNETRet = default;
			int ret, lRet;
			int error;
			string msg;
			string ErrorName;
			string lpNameBuf;
			// FormatMessage writes into this string in place, so it is padded beforehand; 1000 of
			// its 1024 characters are offered as room.
			lpNameBuf = new string('\0', 1024);

			// A code meaning the end of an enumeration is also passed over.
			if (WRet != NO_ERROR & WRet != ERROR_NO_MORE_ITEMS)
			{

				//Fixed Metod 個別のエラー情報をとる
				//发生错误时调用的函数返回错误代码，可通过调用 LastDLLError函数来获得错误代码值：
				error = Information.Err().LastDllError;
				// The text looked up here belongs to the LastDllError value, not to WRet; the
				// branches below decide which number is shown beside it.
				ret = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_IGNORE_INSERTS, 0, error, DEFAULT_LANG_ID, ref lpNameBuf, 1000, 0);
				// For an extended error, the real code and text belong to the network provider.
				// WNetGetLastError is therefore asked for that code, and the system text for it
				// replaces the first lookup.
				if (WRet == ERROR_EXTENDED_ERROR)
				{
					lRet = WNetGetLastError(ref error, ref lpNameBuf, 1000, ref lpNameBuf, 1000);
					if (lRet == NO_ERROR)
					{
						ret = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_IGNORE_INSERTS, 0, error, DEFAULT_LANG_ID, ref lpNameBuf, 1000, 0);
						// Cuts at the first NUL and drops two more characters, which removes the
						// CR LF that system messages end with. An empty text (NUL at position 1)
						// gives an empty name.
						ErrorName = Conversions.ToString(error) + " " + Strings.Left(lpNameBuf, Math.Max(Strings.InStr(lpNameBuf, "\0", Microsoft.VisualBasic.CompareMethod.Text) - 3, 0));
					}
					else
					{
						// When WNetGetLastError itself fails, its own result code is reported with
						// a fixed note in place of a message text.
						ErrorName = Conversions.ToString(lRet) + " 拡張エラーの詳細は取得できませんでした";
					}
				}
				else
				{
					// Uses the same trim as the extended branch, but the number shown is WRet
					// while the text is the one looked up for LastDllError.
					ErrorName = Conversions.ToString(WRet) + " " + Strings.Left(lpNameBuf, Math.Max(Strings.InStr(lpNameBuf, "\0", Microsoft.VisualBasic.CompareMethod.Text) - 3, 0));
				}

				// Example: CMD "ConnectSrv" with WRet 53 gives a line of two full-width spaces,
				// then "ErrChkWNET ConnectSrv Ret=53 ", then the looked-up text, a space and
				// RemoteName.
				msg = "　　ErrChkWNET " + CMD + " Ret=" + ErrorName + " " + RemoteName;
				// Names are compared ignoring letter case. These three callers get the text back
				// in Provider so they can add their own context before logging, while any other
				// CMD is logged here.
				if (Operators.CompareString(CMD, "frmLogin", true) == 0 | Operators.CompareString(CMD, "DisConnectSrv", true) == 0 | Operators.CompareString(CMD, "ConnectSrv", true) == 0)
				{
					Provider = msg;
				}
				else
				{
					WErrLogMake(ref msg);
				}
			}

			return ErrChkWNETRet;
		}

		/// <summary>
		/// Returns WFile up to and including its last backslash, or "" when it has none. The loop
		/// moves W1 forward one place at a time while a backslash still occurs at or after W1, so
		/// WLenth ends on the last backslash. For "C:\a\b.txt" it stops at 5, giving "C:\a\".
		/// </summary>
		public static string FOLDA(ref string WFile)
		{
			string FOLDARet = default;
			string WS;

			short W1 = 1;
			short WLenth = 0;
			while ((Strings.InStr(W1, WFile, @"\", Microsoft.VisualBasic.CompareMethod.Text)) > 0)
			{
				WLenth = W1;
				// W1 is a short under checked arithmetic, so a path whose last backslash lies past
				// position 32767 throws OverflowException.
				W1 = checked((short)(W1 + 1));
			}
			if (WLenth != 0)
			{
				WS = Strings.Mid(WFile, 1, WLenth);
			}
			else
			{
				WS = "";
			}

			FOLDARet = WS;
			return FOLDARet;
		}

		/// <summary>
		/// Cuts one value out of WSIF: the text after the key WShori up to the stop string. For the
		/// key "NetView" or "", the value instead runs from the start of WSIF. If the stop string
		/// is not found, the value runs to the end of WSIF, and a missing key gives "". All
		/// searches ignore letter case.
		/// </summary>
		public static string InfoSep(ref string WSIF, ref string WShori, ref string WStopChra)
		{
			string InfoSepRet = default;
			int WStart = default, WEnd = default;
			string WSTR = default, WStopChar;
			WStopChar = WStopChra;

			// For these three keys, the stop is replaced when WSIF has no ");" at or after the
			// key: ") " is used if present, otherwise ")". Example: WSIF "Disk(C:\data) PRINT(P1)"
			// with key "Disk(" has no ");", so the stop becomes ") " at position 13 and the value
			// is "C:\data".
			if (Operators.CompareString(WShori, "Sher(", true) == 0 | Operators.CompareString(WShori, "PRINT(", true) == 0 | Operators.CompareString(WShori, "Disk(", true) == 0)
			{
				WStart = 0;
				if (Operators.CompareString(WShori, "", true) != 0)
				{
					WStart = Strings.InStr(1, WSIF, WShori, Microsoft.VisualBasic.CompareMethod.Text);
				}
				// A key that is absent still gives the ");" search a valid start of 1; the key
				// search further down then returns 0 and the result is empty.
				if (WStart == 0)
				{
					WStart = 1;
				}
				if (Strings.InStr(WStart, WSIF, ");", Microsoft.VisualBasic.CompareMethod.Text) <= 0)
				{
					if (Strings.InStr(WStart, WSIF, ") ", Microsoft.VisualBasic.CompareMethod.Text) > 0)
					{
						WStopChar = ") ";
					}
					else
					{
						WStopChar = ")";
					}
				}
			}

			WSTR = "";
			// With no key, the value starts at the first character, so everything up to the first
			// stop is returned.
			if (Operators.CompareString(WShori, "NetView", true) == 0 | Operators.CompareString(WShori, "", true) == 0)
			{
				WStart = 1;
				if (Operators.CompareString(WStopChar, "", true) != 0)
				{
					WEnd = Strings.InStr(1, WSIF, WStopChar, Microsoft.VisualBasic.CompareMethod.Text);
					if (WEnd == 0)
					{
						WEnd = Strings.Len(WSIF) + 1;
					}
				}
				else
				{
					WEnd = Strings.Len(WSIF) + 1;
				}
			}
			else
			{
				WStart = Strings.InStr(1, WSIF, WShori, Microsoft.VisualBasic.CompareMethod.Text);
				if (WStart > 0)
				{
					if (Operators.CompareString(WStopChar, "", true) != 0)
					{
						WEnd = Strings.InStr(WStart + Strings.Len(WShori), WSIF, WStopChar, Microsoft.VisualBasic.CompareMethod.Text);
						if (WEnd == 0)
						{
							WEnd = Strings.Len(WSIF) + 1;
						}
					}
					else
					{
						WEnd = Strings.Len(WSIF) + 1;
					}
					// Moves the start past the key so the key text is not part of the result.
					WStart = WStart + Strings.Len(WShori);
				}
			}

			// WEnd stays 0 when the key is missing, so this test yields "" in that case, and also
			// when the stop comes right after the key.
			if ((WStart > 0 & WEnd > 0) & WStart < WEnd)
			{
				WSTR = Strings.Mid(WSIF, WStart, WEnd - WStart);
			}
			InfoSepRet = WSTR;

			return InfoSepRet;
		}

		/// <summary>
		/// Blanks out, in the caller's WInfo, the first occurrence of WData (letter case ignored)
		/// by overwriting it with the same number of spaces, so later text keeps its positions. The
		/// returned string is "" in every case; the effect comes only through the reference.
		/// </summary>
		public static string InfoClear(ref string WInfo, ref string WData)
		{
			string InfoClearRet = default;
			// Both values are narrowed to short under checked arithmetic, so a match position or
			// length beyond 32767 throws OverflowException.
			var W1 = checked((short)Strings.InStr(1, WInfo, WData, Microsoft.VisualBasic.CompareMethod.Text));
			var W2 = checked((short)Strings.Len(WData));
			if (W1 > 0 & W2 > 0)
			{
				StringType.MidStmtStr(ref WInfo, W1, W2, Strings.Space(W2));
				InfoClearRet = "";
			}
			else
			{
				InfoClearRet = "";
			}
			return InfoClearRet;
		}

		/// <summary>
		/// Returns the file's version string from its version resource. GetVersionInfo throws
		/// FileNotFoundException for a missing file, and FileVersion is null when the file has no
		/// version resource.
		/// </summary>
		public static string WVerGet(ref string strTargetFileName)
		{
			FileVersionInfo objFileVersionInfo = FileVersionInfo.GetVersionInfo(strTargetFileName);
			string WVerGetRet = default;
			string Wstr = "";

			WVerGetRet = objFileVersionInfo.FileVersion;
			Wstr = Wstr + objFileVersionInfo.FileVersion + "/" + Conversions.ToString(objFileVersionInfo.FileMajorPart) + "/" + Conversions.ToString(objFileVersionInfo.FileMinorPart) + @"/" + Conversions.ToString(objFileVersionInfo.FilePrivatePart) + @"/";
			//バージョン
			Wstr = Wstr + Conversions.ToString(objFileVersionInfo.FileBuildPart) + "/" + objFileVersionInfo.PrivateBuild + @"/" + objFileVersionInfo.SpecialBuild + @"/";
			//説明
			Wstr = Wstr + objFileVersionInfo.FileDescription + "/" + objFileVersionInfo.LegalCopyright + "/" + objFileVersionInfo.CompanyName + @"/" + objFileVersionInfo.Comments + @"/";
			Wstr = Wstr + objFileVersionInfo.InternalName + "/" + objFileVersionInfo.Language + "/" + objFileVersionInfo.LegalTrademarks + @"/" + objFileVersionInfo.OriginalFilename + @"/";
			Wstr = Wstr + objFileVersionInfo.ProductName + "/" + objFileVersionInfo.ProductVersion + "/" + Conversions.ToString(objFileVersionInfo.ProductMajorPart) + "/" + Conversions.ToString(objFileVersionInfo.ProductMinorPart) + @"/" + Conversions.ToString(objFileVersionInfo.ProductPrivatePart) + @"/" + Conversions.ToString(objFileVersionInfo.ProductBuildPart) + @"/";

			return WVerGetRet;
		}

		/// <summary>
		/// Gives the first letter of each logical drive root as one string, in the order
		/// Directory.GetLogicalDrives returns them: roots "C:\" and "D:\" give "CD".
		/// </summary>
		public static string DrivesList()
		{
			string DrivesListRet = default;
			string[] str;
			string WStr = "";
			str = Directory.GetLogicalDrives();
			foreach (string dp in str)
			{
				WStr = WStr + Strings.Left(dp, 1);
			}
			DrivesListRet = WStr;
			return DrivesListRet;
		}

		/// <summary>
		/// Returns a copy of WData in which every control character (code below 32) first becomes
		/// "!". Each character found in ChgBefor is then swapped for the character at the same
		/// position in ChgAfter. The caller's WData is untouched, because the work is done on the
		/// copy WS.
		/// </summary>
		public static string ChgChr(ref string WData, ref string ChgBefor, ref string ChgAfter)
		{
			string ChgChrRet = default;
			double W1, W2;

			string WS = WData;

			//ゴミを置き換える
			W1 = 1;
			W2 = Strings.Len(WS);
			for (; W1 <= W2; W1++)
			{
				if (Strings.AscW(Strings.Mid(WS, (int)Math.Round(W1), 1)) < 32)
				{
					StringType.MidStmtStr(ref WS, (int)Math.Round(W1), 1, "!");
				}
			}

			// Each position is visited once and the inner loop stops at the first match, so a
			// mapping is never applied twice: WS "ab" with ChgBefor "ab" and ChgAfter "ba" gives
			// "ba", not "aa". Matching ignores letter case, and a "!" in ChgBefor also catches the
			// control characters replaced above.
			W1 = 1;
			double WLenWS = Strings.Len(WS);
			for (; W1 <= WLenWS; W1++)
			{
				double WLenBefor = Strings.Len(ChgBefor);
				for (W2 = 1; W2 <= WLenBefor; W2++)
				{
					if (Operators.CompareString(Strings.Mid(WS, (int)Math.Round(W1), 1), Strings.Mid(ChgBefor, (int)Math.Round(W2), 1), true) == 0)
					{
						StringType.MidStmtStr(ref WS, (int)Math.Round(W1), 1, Strings.Mid(ChgAfter, checked((int)Math.Round(W2)), 1));
						break;
					}
				}
			}

			ChgChrRet = WS;

			return ChgChrRet;
		}

		/// <summary>
		/// Returns the message text for an error code, or "" when FormatMessage finds none. A
		/// WError of 0 is first replaced by LastDllError, and because WError is passed by
		/// reference, the caller sees that code afterwards.
		/// </summary>
		public static string WGetErrMsg(ref int WError)
		{
			string WGetErrMsgRet = default;
			int W2 = default, W3;
			Microsoft.VisualBasic.Compatibility.VB6.FixedLengthString W4 = new Microsoft.VisualBasic.Compatibility.VB6.FixedLengthString(256);
			string W5 = "";
			string WBuf;
			W3 = FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_IGNORE_INSERTS;

			if (WError == NO_ERROR)
			{
				WError = Information.Err().LastDllError;
			}

			// Codes 2100 to 2999 use NETMSG.DLL, loaded only as a data file. If it loads, its
			// handle becomes a message source through FORMAT_MESSAGE_FROM_HMODULE, and the system
			// table is still searched because FROM_SYSTEM stays set.
			if (WError >= NERR_BASE & WError <= MAX_NERR)
			{
				string WLib = DLL_NETMSG;
				W2 = LoadLibraryEx(ref WLib, 0, LOAD_LIBRARY_AS_DATAFILE);
				if (W2 != NO_ERROR)
				{
					W3 = W3 | FORMAT_MESSAGE_FROM_HMODULE;
				}
			}

			WBuf = W4.Value;
			// W3 is reused: it held the flags and now holds the count of characters written, where
			// 0 means no message was found.
			W3 = FormatMessage(W3, W2, WError, DEFAULT_LANG_ID, ref WBuf, 255, 0);
			W4.Value = WBuf;

			if (W3 != NO_ERROR)
			{
				// The text is cut before the first NUL when one follows at least one character;
				// any line break at the end of the message is kept, unlike in ErrChkWNET.
				if (Strings.InStr(W4.Value, "\0", Microsoft.VisualBasic.CompareMethod.Text) > 1)
				{
					W5 = Strings.Left(W4.Value, Strings.InStr(W4.Value, "\0", Microsoft.VisualBasic.CompareMethod.Text) - 1);
				}
				else
				{
					W5 = W4.Value;
				}
			}

			// The library handle is released only when the load above succeeded; otherwise W2
			// stays 0.
			if (W2 != NO_ERROR)
			{
				FreeLibrary(W2);
			}

			WGetErrMsgRet = W5;

			return WGetErrMsgRet;
		}

		/// <summary>
		/// Looks FileName up with SearchPath along the system's default search order, since path
		/// and extension are passed as null. It returns the full path found, or "" when the file
		/// isn't found.
		/// </summary>
		public static string SFilePath(ref string FileName)
		{
			string SFilePathRet = default;
			int RetVal;
			string szFilePath = new string('\0', 261);
			int pFilePart = 0;
			string tmpPath = null, tmpExt = null;
			// The buffer offers 261 characters; the return value is the length written, and 0
			// means the file was not found.
			RetVal = SearchPath(ref tmpPath, ref FileName, ref tmpExt, Strings.Len(szFilePath), ref szFilePath, ref pFilePart);
			if (RetVal != NO_ERROR)
			{
				SFilePathRet = Strings.Left(szFilePath, Strings.InStr(szFilePath, "\0", Microsoft.VisualBasic.CompareMethod.Text) - 1);
			}
			else
			{
				SFilePathRet = "";
			}

			return SFilePathRet;
		}
	}
}
