/*
 * Enumerates network groups, PCs and shares, looks up their addresses, registers the PCs found
 * into parallel arrays and the tree, and saves these together with accounts and URLs to the file
 * CntFile() names. PcNmGET runs in stages. Mode "0" fills the PC and group arrays. Mode "2" turns
 * them into \\name keys with IP, MAC and group info. Any other mode lists the shares of the first
 * key. NetEnumSep does the enumeration and PcIpMacGET the address lookup. Every long loop pumps
 * messages and stops once Chuudan is nonzero, and ＰＣ検索_Click resets it to 0.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FileViewNet
{
    internal partial class form1 : System.Windows.Forms.Form
    {

        private void ＰＣ検索_Click(object sender, EventArgs e)
        {
            // Clearing Chuudan lets the next enumeration run; every loop in this part stops as
            // soon as it is nonzero.
            Chuudan = 0;
        }

        //***********************************************************
        // サブ名　：ＰｃＮｍＧＥＴ
        // 機能説明：ネットワークのＰＣ名とグループ(0)、アドレスと情報(2)、１台の共有名(3,4)を取得
        // 引数　　：処理, ＰＣ名, グループ, \\ＰＣ名, 情報／共有名, 付加情報
        //***********************************************************
        private void PcNmGET(ref string WMode, ref string[] WName1, ref string[] WName2, ref string[] WName3, ref string[] WName4, ref string[] WName5)
        {
            int idx;
            int WRet;
            string[] WGroups = null;
            string[] WList = null;
            string WIp = "", WMac = "", WWip = "";
            // Mode "0" rebuilds WName1 (PC names) and WName2 (their groups) as index-aligned
            // arrays; mode "2" needs those arrays from a prior mode "0" call, and the last branch
            // needs WName3[0].
            if (Operators.CompareString(WMode, "0", true) == 0)
            {
                ListView1.Items.Add("PcNmGET ＰＣ検索開始 " + Strings.Format(DateAndTime.Now, "yyyy/MM/dd HH:mm:ss"));
                // Null asks NetEnumSep for the top level, which yields the group names; a failure
                // here ends the search with the message and leaves WName1 and WName2 as they were.
                WRet = NetEnumSep(null, ref WGroups);
                if (WRet != FileViewNet_Module1.NO_ERROR)
                {
                    Label1.Text = "PcNmGET ネットワークが見つからない(Microsoft ネットワーク クライアントのインストール必要) Ret=" + Conversions.ToString(WRet);
                    ListView1.Items.Add(Label1.Text);
                    return;
                }

                // Starting from one empty slot keeps the arrays non-null; with no PCs found they
                // keep that single empty string, otherwise each Resize to idx + 1 keeps the length
                // equal to the count so far.
                WName1 = new string[] { "" };
                WName2 = new string[] { "" };
                idx = 0;
                foreach (string WGroup in WGroups)
                {
                    // The result is not checked; if opening fails, NetEnumSep has already set
                    // WList to an empty array, so that group simply adds nothing.
                    NetEnumSep(WGroup, ref WList);
                    foreach (string WPC in WList)
                    {
                        // A stop leaves the arrays holding the PCs taken so far.
                        if (Chuudan != 0)
                        {
                            Label1.Text = "PcNmGET ＰＣ名の取得を中断しました";
                            return;
                        }

                        Array.Resize(ref WName1, idx + 1);
                        Array.Resize(ref WName2, idx + 1);
                        // Mid is one-based, so starting at 3 drops the two leading backslashes:
                        // "\\PC02" gives "PC02".
                        WName1[idx] = Strings.Mid(WPC, 3);
                        WName2[idx] = WGroup;
                        ListView1.Items.Add("ＰＣ検出 " + WGroup + " " + WPC);
                        idx += 1;
                    }
                }
            }
            else if (Operators.CompareString(WMode, "2", true) == 0)
            {
                // The three output arrays are sized from WName1, so index idx describes the same
                // PC in all five arrays.
                WName3 = new string[WName1.Length];
                WName4 = new string[WName1.Length];
                WName5 = new string[WName1.Length];
                for (idx = 0; idx <= Information.UBound(WName1, 1); idx++)
                {
                    Application.DoEvents();
                    if (Chuudan != 0)
                    {
                        Label1.Text = "PcNmGET アドレスの取得を中断しました";
                        return;
                    }

                    string WMode0 = "0";
                    // PcIpMacGET clears WIp and WMac first, so a PC that cannot be resolved gets
                    // an empty IP and MAC rather than the previous PC's.
                    PcIpMacGET(ref WMode0, ref WName1[idx], ref WIp, ref WMac, ref WWip);
                    WName3[idx] = "\\\\" + WName1[idx];
                    WName4[idx] = "IP=" + WIp + "; MAC=" + WMac + "; Grp=" + WName2[idx] + ";";
                    WName5[idx] = "";
                    ListView1.Items.Add("アドレス " + WName3[idx] + " " + WName4[idx]);
                }
            }
            else
            {
                // 3, 4: WName3(0) のＰＣの共有名を WName4 に
                WName4 = new string[] { "" };
                // Only the first entry of WName3, a \\name string, is enumerated; only
                // ERROR_NO_NETWORK ends the call here, and other failures go on with whatever
                // WList holds.
                WRet = NetEnumSep(WName3[0], ref WList);
                if (WRet == FileViewNet_Module1.ERROR_NO_NETWORK)
                {
                    Label1.Text = "PcNmGET ネットワークが見つからない(Microsoft ネットワーク クライアントのインストール必要)";
                    return;
                }

                // This check comes after the enumeration, which itself ends early on a stop, so a
                // partial share list is dropped and WName4 keeps its one empty string.
                if (Chuudan != 0)
                {
                    Label1.Text = "PcNmGET 共有名の取得を中断しました";
                    return;
                }

                for (idx = 0; idx <= Information.UBound(WList, 1); idx++)
                {
                    Array.Resize(ref WName4, idx + 1);
                    // The text after the last backslash is kept: for \\PC9\DOCS InStrRev gives 6,
                    // and Mid from 7 yields "DOCS". An empty WList skips the loop and leaves
                    // WName4 as one empty string.
                    WName4[idx] = Strings.Mid(WList[idx], Strings.InStrRev(WList[idx], "\\") + 1);
                }

                ListView1.Items.Add("共有名 " + WName3[0] + " " + string.Join("; ", WName4));
            }
        }

        /// <summary>
        /// WNetOpenEnum / WNetEnumResource で WRemoteName (null はネットワーク全体) の下位の名前を WList に返す。
        /// </summary>
        private int NetEnumSep(string WRemoteName, ref string[] WList)
        {
            // Enumeration starts below the resource named by lpRemoteName; the other fields keep
            // their defaults.
            var WRes = new FileViewNet_Module1.NETRESOURCE();
            int hEnum = 0;
            WRes.lpRemoteName = WRemoteName;
            // WList is reset before anything can fail, so callers always get a non-null array,
            // empty when opening fails.
            WList = new string[0];
            int WRet = FileViewNet_Module1.WNetOpenEnum(FileViewNet_Module1.RESOURCE_GLOBALNET, FileViewNet_Module1.RESOURCETYPE_ANY, 0, ref WRes, ref hEnum);
            if (WRet != FileViewNet_Module1.NO_ERROR)
            {
                return WRet;
            }

            // The enumeration writes NETRESOURCE records at the start of the buffer and the
            // strings they point to later in the same buffer. Pinning keeps those inner pointers
            // valid while PtrToStructure reads them, and makes AddrOfPinnedObject the same address
            // as the WBuf[0] passed below.
            byte[] WBuf = new byte[16384];
            int WSize = Marshal.SizeOf(typeof(FileViewNet_Module1.NETRESOURCE));
            GCHandle WPin = GCHandle.Alloc(WBuf, GCHandleType.Pinned);
            do
            {
                // A count of -1 asks for as many entries as fit in the buffer; on return WCount
                // holds how many records were written.
                int WCount = -1;
                int WBufSize = WBuf.Length;
                WRet = FileViewNet_Module1.WNetEnumResource(hEnum, ref WCount, ref WBuf[0], ref WBufSize);
                // Records are read only when the call succeeded; record idx starts idx * WSize
                // bytes into the buffer.
                for (int idx = 0; WRet == FileViewNet_Module1.NO_ERROR && idx < WCount; idx++)
                {
                    var WItem = (FileViewNet_Module1.NETRESOURCE)Marshal.PtrToStructure(WPin.AddrOfPinnedObject() + idx * WSize, typeof(FileViewNet_Module1.NETRESOURCE));
                    Array.Resize(ref WList, WList.Length + 1);
                    WList[WList.Length - 1] = WItem.lpRemoteName;
                }

                // Pumping messages between batches lets a stop click set Chuudan, which ends the
                // loop after the current batch.
                Application.DoEvents();
            }
            while (WRet == FileViewNet_Module1.NO_ERROR && Chuudan == 0);
            WPin.Free();
            FileViewNet_Module1.WNetCloseEnum(hEnum);
            // ERROR_NO_MORE_ITEMS is the normal end and is reported as NO_ERROR. A stop also
            // leaves WRet at NO_ERROR, so an interrupted listing returns success with a partial
            // WList.
            return (WRet == FileViewNet_Module1.ERROR_NO_MORE_ITEMS) ? FileViewNet_Module1.NO_ERROR : WRet;
        }

        //***********************************************************
        // サブ名　：ＰｃＩｐＭａｃＧＥＴ
        // 機能説明：ＰＣ名からこのＰＣの名前解決でＩＰを、このＰＣのアダプターならＭＡＣも取得
        //***********************************************************
        private void PcIpMacGET(ref string WMode, ref string WPC, ref string WIP, ref string WMac, ref string WWip)
        {
            // Both outputs are cleared first so a failed lookup never returns an older result.
            WIP = "";
            WMac = "";
            try
            {
                // Only the first IPv4 address is kept; a host that resolves only to IPv6 leaves
                // WIP empty.
                foreach (IPAddress WAddr in Dns.GetHostAddresses(WPC))
                {
                    if (WAddr.AddressFamily == AddressFamily.InterNetwork)
                    {
                        WIP = WAddr.ToString();
                        break;
                    }
                }

                // A MAC is found only when one of this machine's own adapters holds WIP, so remote
                // PCs get an empty MAC; if several addresses match, the last one wins.
                foreach (NetworkInterface WNic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    foreach (UnicastIPAddressInformation WUni in WNic.GetIPProperties().UnicastAddresses)
                    {
                        if (Operators.CompareString(WUni.Address.ToString(), WIP, true) == 0)
                        {
                            WMac = WNic.GetPhysicalAddress().ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            // Any lookup failure is swallowed above and keeps whatever was set before it; WWip
            // always ends equal to WIP.
            WWip = WIP;
        }

        /// <summary>
        /// 検索したＰＣのノードをそのグループのノードの下に１回だけ追加する。
        /// </summary>
        private void WTreeSerch(string WGroup, string WPC, int WImage)
        {
            // With false, Find searches only the top-level nodes and matches the group name as the
            // node key; if there is no group node, nothing is added.
            TreeNode[] WFound = TreeView1.Nodes.Find(WGroup, false);
            // PC nodes are keyed "\\name@" with nothing after the @, so a second search finds the
            // key and adds no duplicate.
            if (WFound.Length > 0 && !WFound[0].Nodes.ContainsKey("\\\\" + WPC + "@"))
            {
                _ = WFound[0].Nodes.Add("\\\\" + WPC + "@", WPC, WImage, WImage);
            }
        }

        //***********************************************************
        // サブ名　：ＷＮｅｔＰｃＣＦ
        // 機能説明：ＰＣ(\\ＰＣ名@ＩＰ)の登録。種別 "新規検索" は MNetHPC へ、その他は MNetNPC へ
        //***********************************************************
        private void WNetPcCF(ref string WKey, ref string WKind, ref string WInfo)
        {
            // WWord1 and WWord2 are the delimiters handed to InfoSep to cut the node text out of a
            // key such as \\PC9@.
            string WPC = "", WIP = "", WWord1 = "\\\\", WWord2 = "@";
            // Kind "新規検索" appends one entry to each of MNetHPC, MNetKPC, MNetMG and MNetFLG. These
            // four must stay index-aligned because CntWrite reads them by MNetHPC's index. The
            // arrays get no duplicate check; only the tree node does.
            if (Operators.CompareString(WKind, "新規検索", true) == 0)
            {
                Array.Resize(ref MNetHPC, MNetHPC.Length + 1);
                Array.Resize(ref MNetKPC, MNetKPC.Length + 1);
                Array.Resize(ref MNetMG, MNetMG.Length + 1);
                Array.Resize(ref MNetFLG, MNetFLG.Length + 1);
                MNetHPC[MNetHPC.Length - 1] = WKey;
                MNetKPC[MNetKPC.Length - 1] = WKey;
                MNetMG[MNetMG.Length - 1] = WInfo;
                MNetFLG[MNetFLG.Length - 1] = WKind;
                var WNet = TreeView1.Nodes.Find("ネットワーク", false);
                if (WNet.Length > 0 && !WNet[0].Nodes.ContainsKey(WKey))
                {
                    // The key is the node name, and image 0 serves for both the normal and the
                    // selected state.
                    _ = WNet[0].Nodes.Add(WKey, FileViewNet_Module1.InfoSep(ref WKey, ref WWord1, ref WWord2), 0, 0);
                }
            }
            else
            {
                // PcIpSep fills WPC and WIP from the key; only WPC is stored.
                PcIpSep(ref WKey, ref WPC, ref WIP);
                Array.Resize(ref MNetNPC, MNetNPC.Length + 1);
                Array.Resize(ref MNetSNO, MNetSNO.Length + 1);
                Array.Resize(ref MNetSIF, MNetSIF.Length + 1);
                MNetNPC[MNetNPC.Length - 1] = WPC;
                // The serial is the new count as four digits, so the third entry gets "0003"; this
                // relies on MNetNPC having just grown.
                MNetSNO[MNetSNO.Length - 1] = Strings.Format(MNetNPC.Length, "0000");
                MNetSIF[MNetSIF.Length - 1] = WInfo;
            }

            // The log line is written only while WSerchFlg is "1".
            if (Operators.CompareString(WSerchFlg, "1", true) == 0)
            {
                ListView1.Items.Add("登録 " + WKind + " " + WKey + " " + WInfo);
            }
        }

        //***********************************************************
        // サブ名　：ＮｅｔＬｏｏｐ
        // 機能説明：ＩＰアドレスによる検索。設定(WNetAdd)があればその範囲、無ければ渡されたＰＣ
        //***********************************************************
        private void NetLoop(ref string[] WIpList)
        {
            string WIP = "", WMac = "", WWip = "", WMode = "0";
            // An empty WNetAdd means no address range is set, so each host in WIpList is resolved
            // by name instead.
            if (Operators.CompareString(WNetAdd, "", true) == 0)
            {
                foreach (string WHost in WIpList)
                {
                    if (Chuudan != 0)
                    {
                        return;
                    }

                    // WHost carries two leading characters, as in \\PC02, which Mid from 3 strips.
                    string WPC = Strings.Mid(WHost, 3);
                    PcIpMacGET(ref WMode, ref WPC, ref WIP, ref WMac, ref WWip);
                    ListView1.Items.Add("ＩＰ検索 " + WHost + " ＩＰ=" + WIP + " MAC=" + WMac);
                    Application.DoEvents();
                }

                return;
            }

            // The scan covers the last parts from WStrtIP to 254; WNetAdd is joined to the number
            // as is, so it must already end in a dot.
            for (int WNo = WStrtIP; WNo <= 254; WNo++)
            {
                Application.DoEvents();
                if (Chuudan != 0)
                {
                    return;
                }

                // Progress is passed as step and total: with WStrtIP 1 the steps run 1 to 254 of
                // 254, and with 200 they run 1 to 55 of 55.
                WSet("Label11", 20, "▼", WNo - WStrtIP + 1, 255 - WStrtIP);
                try
                {
                    // A failed reverse lookup throws and is ignored, so only addresses that
                    // resolve get a line.
                    ListView1.Items.Add("ＩＰ検索 ＩＰ=" + WNetAdd + Conversions.ToString(WNo) + " " + Dns.GetHostEntry(WNetAdd + Conversions.ToString(WNo)).HostName);
                }
                catch (Exception)
                {
                }
            }
        }

        //***********************************************************
        // サブ名　：ＣｎｔＷｒｉｔｅ
        // 機能説明：Form1_Load が読む保存データ(アカウント、ＰＣ登録、ＵＲＬ、設定)を書き出す
        //***********************************************************
        private void CntWrite()
        {
            // Each record is one tab-separated line led by its kind, written in this order: USER,
            // a single NET, PC, NPC, URL. The whole file is replaced.
            var WLines = new System.Collections.Generic.List<string>();
            int idx;
            // UBound of an empty array is -1, so empty lists write no lines.
            for (idx = 0; idx <= Information.UBound(FileViewNet_Module1.UserID, 1); idx++)
            {
                WLines.Add("USER\t" + FileViewNet_Module1.UserID[idx] + "\t" + FileViewNet_Module1.PassWD[idx]);
            }

            WLines.Add("NET\t" + WNetAdd + "\t" + Conversions.ToString(WStrtIP));
            // MNetKPC, MNetMG and MNetFLG are read at MNetHPC's indexes, so they must be at least
            // as long; WNetPcCF grows all four together.
            for (idx = 0; idx <= Information.UBound(MNetHPC, 1); idx++)
            {
                WLines.Add("PC\t" + MNetHPC[idx] + "\t" + MNetKPC[idx] + "\t" + MNetMG[idx] + "\t" + MNetFLG[idx]);
            }

            // MNetSNO and MNetSIF are read at MNetNPC's indexes and grow with it in WNetPcCF.
            for (idx = 0; idx <= Information.UBound(MNetNPC, 1); idx++)
            {
                WLines.Add("NPC\t" + MNetNPC[idx] + "\t" + MNetSNO[idx] + "\t" + MNetSIF[idx]);
            }

            for (idx = 0; idx <= Information.UBound(URL, 1); idx++)
            {
                WLines.Add("URL\t" + URL[idx] + "\t" + UrlDate[idx]);
            }

            File.WriteAllLines(CntFile(), WLines);
            Label1.Text = "CntWrite " + CntFile() + " に保存した";
        }

        //***********************************************************
        // サブ名　：ＵｒｌＣｎｔＭａｋｅ
        // 機能説明：ＵＲＬ履歴に追加して保存データのＵＲＬを書き直す
        //***********************************************************
        private void UrlCntMake(ref string WKind, ref string WUrl)
        {
            // Any kind other than "追加", or a URL already listed (an exact, case-sensitive match),
            // changes nothing.
            if (Operators.CompareString(WKind, "追加", true) != 0 || Array.IndexOf(URL, WUrl) >= 0)
            {
                return;
            }

            Array.Resize(ref URL, URL.Length + 1);
            Array.Resize(ref UrlDate, UrlDate.Length + 1);
            URL[URL.Length - 1] = WUrl;
            // The date is today's, written as yyyy-MM-dd in both the array and the file.
            UrlDate[UrlDate.Length - 1] = Strings.Format(DateAndTime.Today, "yyyy-MM-dd");
            ComboBox1.Items.Add(WUrl);
            var WLines = new System.Collections.Generic.List<string>();
            // The existing lines are kept and one URL line is appended, so other records stay
            // untouched; a missing file is created holding only that line.
            if (File.Exists(CntFile()))
            {
                WLines.AddRange(File.ReadAllLines(CntFile()));
            }

            WLines.Add("URL\t" + WUrl + "\t" + UrlDate[UrlDate.Length - 1]);
            File.WriteAllLines(CntFile(), WLines);
        }

        private void ComboBox1_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when the box draws with no item, so only the background and the focus
            // rectangle are drawn.
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, Conversions.ToString(ComboBox1.Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.Left);
            }

            e.DrawFocusRectangle();
        }

        private void Timer1_Tick(object sender, EventArgs e)
        {
            // 表示が終わったらブラウザーを出す (一覧に戻すのはノードの選択)
            if (WebBrowser1.ReadyState == WebBrowserReadyState.Complete & Operators.CompareString(WWebView, "表示完", true) != 0)
            {
                // Setting WWebView first makes the condition false on later ticks, so the browser
                // is shown only once until WWebView changes again.
                WWebView = "表示完";
                WebBrowser1.Visible = true;
            }
        }

        private void Timer2_Tick(object sender, EventArgs e)
        {
            // Each tick adds one, so WUrlCount counts elapsed time in multiples of the timer
            // interval.
            WUrlCount += 1;
        }

        private void ShellWait(ref string WCommand, ref int WResult, ref short WStyle)
        {
            try
            {
                // Shell returns the started process's ID without waiting; WaitForExit then blocks
                // this thread until that process ends.
                WResult = Interaction.Shell(WCommand, (AppWinStyle)WStyle, false);
                Process.GetProcessById(WResult).WaitForExit();
            }
            catch (Exception)
            {
                // Any failure, including a process that has already exited before GetProcessById
                // looks it up, reports 0.
                WResult = 0;
            }
        }
    }
}
