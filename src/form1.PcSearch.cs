/*
 * Scans the network for PCs and shows the results. SerchPC calls PcNmGET in mode 0 to collect
 * names, groups, addresses and info. It builds TreeView group nodes, calls mode 2, then mode 3
 * once per entry to read share names. Entries not yet registered are recorded through WNetPcCF,
 * NetLoop runs over the address list, and WLogMake writes the ListView to a log. Label1.Text
 * serves as both the status line and the abort signal, and WSet draws the progress bars in Label9
 * and Label11. NetListMake fills LV1Meisai for one name@address key from the MNetNPC/MNetSIF or
 * MNetHPC/MNetMG arrays and hands it to LV1SET.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace FileViewNet
{
    internal partial class form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Phases run in a fixed order: names, groups, shares, address loop, log. Each later phase
        /// checks Label1.Text for "中断しました", so once any step writes that text, the remaining phases
        /// are skipped. Label9 advances one "●" per phase, up to 4 of 10.
        /// </summary>
        public void SerchPC()
        {
            int ipIdx;
            int idx;
            int prev;
            string status;
            var mode = "";
            ipIdx = 0;
            idx = 0;
            prev = 0;
            string[] oneExtra;
            string[] shareNames;
            string[] oneIp;
            string[] pcNames;
            string sherText;
            string[] extraList;
            string[] infoList;
            string[] ipList;
            var ipAddr = "";
            sherText = "";
            status = "";
            Label9.Visible = true;
            Label11.Visible = true;
            WSerchFlg = "1";
            // The ListView is reduced to a single 2000-pixel column, so each result row is one
            // line of text, which is all WLogMake writes out.
            LV1String = new string[1];
            LV1Length = new int[1];
            LV1Meisai = new string[1];
            ListView1.ContextMenuStrip = null;
            LV1String[0] = "処理結果";
            LV1Length[0] = 2000;
            ListView1.Clear();
            ListView1.Columns.Add(new ColumnHeader());
            ListView1.Columns[0].Text = LV1String[0];
            ListView1.Columns[0].Width = LV1Length[0];
            // Bunshi equals Bunbo, so each label is first filled with its full bar of Kazu marks.
            // WSet needs this, because it overwrites a prefix of the existing text.
            WSet("Label9", 10, "○", 10, 10);
            WSet("Label11", 20, "△", 20, 20);
            // Each array starts with one empty element, so PcNmGET gets a non-null array and
            // UBound is 0 rather than failing.
            pcNames = new string[1];
            var groups = new string[1];
            ipList = new string[1];
            infoList = new string[1];
            extraList = new string[1];
            pcNames[0] = "";
            groups[0] = "";
            ipList[0] = "";
            infoList[0] = "";
            extraList[0] = "";
            WSet("Label9", 10, "●", 1, 10);
            mode = "0";
            PcNmGET(ref mode, ref pcNames, ref groups, ref ipList, ref infoList, ref extraList);
            if ((Strings.InStr(Label1.Text, "インストール必要", CompareMethod.Text) > 0))
            {
                return;
            }

            // A single empty name is how "nothing found" arrives from PcNmGET.
            if ((Information.UBound(pcNames, 1) == 0 && (Operators.CompareString(pcNames[0], "", true) == 0)))
            {
                return;
            }

            idx = 0;
            // groups and pcNames are read as parallel arrays. Entry idx is a PC in group
            // groups[idx], so pcNames must have at least as many elements as groups.
            int lastGroup = Information.UBound(groups, 1);
            for (; idx <= lastGroup; idx += 1)
            {
                prev = 0;
                int lastPrev = idx - 1;
                // Linear scan for an earlier equal group name, using a case-insensitive text
                // compare. The loop ends with prev == idx only when none matched.
                for (; prev <= lastPrev; prev += 1)
                {
                    if ((Operators.CompareString(groups[idx], groups[prev], true) == 0))
                    {
                        break;
                    }
                }

                // Only the first occurrence adds a node. For groups {"WORK", "HOME", "work"}, the
                // third matches prev 0 and adds nothing, giving two nodes with image 16.
                if ((prev >= idx))
                {
                    _ = TreeView1.Nodes.Add(groups[idx], groups[idx], 16);
                }

                // Every PC is added under its group, whether or not the group node was created in
                // this pass.
                WTreeSerch(groups[idx], pcNames[idx], 15);
            }

            if ((Strings.InStr(1, Label1.Text, "中断しました", CompareMethod.Text) == 0))
            {
                WSet("Label9", 10, "●", 2, 10);
                mode = "2";
                PcNmGET(ref mode, ref pcNames, ref groups, ref ipList, ref infoList, ref extraList);
            }

            // When mode 2 returns no first address, WNIP is used instead. If that is also empty,
            // the share phase is skipped and the "not found" message is shown.
            if ((Operators.CompareString(ipList[0], "", true) == 0))
            {
                ipList[0] = WNIP;
            }

            if (((Strings.InStr(1, Label1.Text, "中断しました", CompareMethod.Text) == 0) && (Operators.CompareString(ipList[0], "", true) != 0)))
            {
                Label1.Text = "SerchPC 共有名の取得中";
                WSet("Label9", 10, "●", 3, 10);
                WSet("Label11", 20, "△", 20, 20);
                ipIdx = 0;
                int lastIp = Information.UBound(ipList, 1);
                for (; ipIdx <= lastIp; ipIdx += 1)
                {
                    // Chuudan is read before each entry, so an abort takes effect between entries,
                    // never during one PcNmGET call.
                    if ((Chuudan != 0))
                    {
                        Label1.Text = "共有名の取得処理を中断しました";
                        break;
                    }

                    // Progress is ipIdx+1 of UBound. With five entries (UBound 4), the fourth
                    // gives Int(20*4/4)=20 marks. The fifth gives 25, which WSet clamps to 20.
                    WSet("Label11", 20, "▼", ipIdx + 1, Information.UBound(ipList, 1));
                    // Fresh one-element arrays let mode 3 work on a single entry and its extra
                    // value. shareNames receives that entry's share list.
                    oneIp = new string[1];
                    oneExtra = new string[1];
                    shareNames = new string[1];
                    oneIp[0] = ipList[ipIdx];
                    oneExtra[0] = extraList[ipIdx];
                    mode = "3";
                    PcNmGET(ref mode, ref pcNames, ref groups, ref oneIp, ref shareNames, ref oneExtra);
                    if ((Strings.InStr(1, Label1.Text, "中断しました", CompareMethod.Text) > 0))
                    {
                        break;
                    }

                    // The address taken from between "IP=" and "; MAC=" is removed from the info
                    // text as "IP=addr;". This keeps the stored info from carrying the address
                    // twice, since the key already holds it.
                    ipAddr = SepInfo(ref infoList[ipIdx], "IP=", "; MAC=");
                    var clearText = "IP=" + ipAddr + ";";
                    FileViewNet_Module1.InfoClear(ref infoList[ipIdx], ref clearText);
                    infoList[ipIdx] = Strings.Trim(infoList[ipIdx]);
                    sherText = "";
                    // The default status "既存" stays unless both register lookups below fail.
                    status = "既存";
                    prev = 0;
                    int lastShare = Information.UBound(shareNames, 1);
                    // Non-empty share names are joined with "; ". {"C$", "", "DOC"} gives "C$;
                    // DOC; ", which becomes " Sher(C$; DOC; );". This is the Sher( … ); field that
                    // NetListMake later extracts.
                    for (; prev <= lastShare; prev += 1)
                    {
                        if ((Operators.CompareString(shareNames[prev], "", true) != 0))
                        {
                            sherText = sherText + shareNames[prev] + "; ";
                        }
                    }

                    if ((Operators.CompareString(sherText, "", true) != 0))
                    {
                        sherText = " Sher(" + sherText + ");";
                    }

                    idx = 0;
                    int lastNpc = Information.UBound(MNetNPC, 1);
                    // The register is searched by the PC name, the form PcIpSep takes from a
                    // name@address key.
                    for (; idx <= lastNpc; idx += 1)
                    {
                        if ((Operators.CompareString(MNetNPC[idx], ipList[ipIdx], true) == 0))
                        {
                            break;
                        }
                    }

                    if ((idx > Information.UBound(MNetNPC, 1)))
                    {
                        var pcKey = ipList[ipIdx] + "@" + ipAddr;
                        var kind = "";
                        var pcInfo = infoList[ipIdx] + sherText + " Date=" + Strings.Format(DateAndTime.Today, "yyyy-MM-dd");
                        // This call with an empty kind runs before the MNetHPC search, so that
                        // search sees any change it makes.
                        WNetPcCF(ref pcKey, ref kind, ref pcInfo);
                        idx = 0;
                        int lastHpc = Information.UBound(MNetHPC, 1);
                        for (; idx <= lastHpc; idx += 1)
                        {
                            // MNetHPC is matched by substring on "name@", so any address stored
                            // under the same name counts as found.
                            if ((Strings.InStr(1, MNetHPC[idx], ipList[ipIdx] + "@", CompareMethod.Text) > 0))
                            {
                                break;
                            }
                        }

                        // Only when the name is in neither MNetNPC nor MNetHPC is the entry
                        // recorded again with kind "新規検索" and reported as "新規".
                        if ((idx > Information.UBound(MNetHPC, 1)))
                        {
                            pcKey = ipList[ipIdx] + "@" + ipAddr;
                            kind = "新規検索";
                            pcInfo = infoList[ipIdx] + sherText + " Date=" + Strings.Format(DateAndTime.Today, "yyyy-MM-dd");
                            WNetPcCF(ref pcKey, ref kind, ref pcInfo);
                            status = "新規";
                        }
                    }

                    Label1.Text = status + "結果 ＩＰ=" + ipList[ipIdx] + "@" + ipAddr + " " + infoList[ipIdx] + sherText;
                }

                if ((Strings.InStr(1, Label1.Text, "中断しました", CompareMethod.Text) == 0))
                {
                    Label1.Text = "SerchPC 共有名の取得終了";
                }
            }
            else if ((Operators.CompareString(ipList[0], "", true) == 0))
            {
                Label1.Text = "SerchPC ネットワーク上に他のＰＣを見つけられない";
            }

            // NetLoop runs only when not aborted and at least one address exists. It receives the
            // list by reference, so it may replace it.
            if (((Strings.InStr(1, Label1.Text, "中断しました", CompareMethod.Text) == 0) && (Operators.CompareString(ipList[0], "", true) != 0)))
            {
                WSet("Label9", 10, "●", 4, 10);
                NetLoop(ref ipList);
                Label1.Text = "　ＩＰアドレスによる検索終了";
            }

            Label1.Text = "ＰＣ検索処理終了";
            // The log is written on every path that reaches this point, including after an abort.
            WLogMake();
            WSerchFlg = "";
            Label9.Visible = false;
            Label11.Visible = false;
        }

        /// <summary>
        /// Writes the first-column text of each ListView row, one per line, to a new file in the
        /// application folder. The name carries a timestamp to the second, and OpenMode.Output
        /// replaces any file of the same name.
        /// </summary>
        public void WLogMake()
        {
            int row;
            var fileNo = FileSystem.FreeFile();
            FileSystem.FileOpen(fileNo, FileViewNet.My.MyProject.Application.Info.DirectoryPath + "\\FileView" + Strings.Format(DateAndTime.Now, "yyyyMMddhhmmss") + ".LOG", OpenMode.Output, OpenAccess.Default, OpenShare.Default, -1);
            int lastRow = ListView1.Items.Count - 1;
            for (row = 0; row <= lastRow; row += 1)
            {
                FileSystem.PrintLine(fileNo, ListView1.Items[row].Text);
            }

            FileSystem.FileClose(fileNo);
        }

        /// <summary>
        /// Only sets the module-wide WTraceFlg to "Trace" or empty. Any tracing is done by the code
        /// that reads the flag.
        /// </summary>
        private void CheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            if ((CheckBox1.Checked))
            {
                FileViewNet_Module1.WTraceFlg = "Trace";
            }
            else
            {
                FileViewNet_Module1.WTraceFlg = "";
            }
        }

        private void CheckBox2_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds an Attrib command line and runs it through ShellWait. On "NT" the path is quoted.
        /// When it contains a half-width or full-width space, the whole command is wrapped in
        /// another pair of quotes. cmd /c strips that outer pair and leaves the quoted path intact.
        /// Other systems get command.com with the path unquoted.
        /// </summary>
        private void AtriSet(ref string WFile, ref string WAttrib)
        {
            int shellResult = default;
            string command;
            if ((Operators.CompareString(WOS, "NT", true) == 0))
            {
                if (((Strings.InStr(1, WFile, " ", CompareMethod.Text) > 0)
                            || (Strings.InStr(1, WFile, "　", CompareMethod.Text) > 0)))
                {
                    command = "cmd /c \"Attrib " + WAttrib + " \"" + WFile + "\"\"";
                }
                else
                {
                    command = "cmd /c Attrib " + WAttrib + " \"" + WFile + "\"";
                }
            }
            else
            {
                command = "command.com /c Attrib " + WAttrib + " " + WFile;
            }

            short windowStyle = 0;
            ShellWait(ref command, ref shellResult, ref windowStyle);
            // ShellWait reports failure as a result of 0. Any other value is treated as success.
            if ((shellResult == 0))
            {
                Label1.Text = "AtriSet Shellが実行できなかった CMD=" + command;
            }
            else
            {
                Label1.Text = "AtriSet " + WFile + "に隠し属性を設定した";
            }
        }

        private void ComboBox1_TextChanged(object sender, EventArgs e)
        {
        }

        private void Button1_Click(object sender, EventArgs e)
        {
            WebBrowser1.GoBack();
        }

        private void Button2_Click(object sender, EventArgs e)
        {
            WebBrowser1.GoForward();
        }

        /// <summary>
        /// Draws a progress bar as a prefix of a label's text. The mark count is
        /// Int(Kazu*Bunshi/Bunbo), clamped to Kazu, and a Bunbo of 0 means a full bar. For example,
        /// Kazu 10, Bunshi 3, Bunbo 10 turns "○○○○○○○○○○" into "●●●○○○○○○○". The label text must
        /// already be at least Kazu characters long, or Strings.Right is given a negative length.
        /// </summary>
        public void WSet(ref string SetArea, ref int Kazu, ref string Mark, ref int Bunshi, ref int Bunbo)
        {
            short count;
            string bar;
            int marks;
            if ((Bunbo == 0))
            {
                marks = Kazu;
            }
            else
            {
                marks = (int)Math.Round(Conversion.Int(Kazu * Bunshi / (double)Bunbo));
            }

            if ((marks > Kazu))
            {
                marks = Kazu;
            }

            bar = "";
            count = 1;
            {
                var limit = (short)marks;
                for (; count <= limit; count = (short)(count + 1))
                {
                    bar += Mark;
                }
            }

            if ((Operators.CompareString(SetArea, "Label9", true) == 0))
            {
                if (!Label9.Visible)
                {
                    Label9.Visible = true;
                }

                // If the label already starts with this bar, it is not rewritten or refreshed.
                // This skips a repaint on repeated calls with the same progress.
                if ((Operators.CompareString(Strings.Left(Label9.Text, Strings.Len(bar)), bar, true) != 0))
                {
                    Label9.Text = bar + Strings.Right(Label9.Text, (Strings.Len(Label9.Text) - Strings.Len(bar)));
                    // Refresh repaints at once, without waiting for the message loop, so the bar
                    // updates while the caller is still busy.
                    Label9.Refresh();
                }
            }
            else if ((Operators.CompareString(SetArea, "Label11", true) == 0))
            {
                if (!Label11.Visible)
                {
                    Label11.Visible = true;
                }

                if ((Operators.CompareString(Strings.Left(Label11.Text, Strings.Len(bar)), bar, true) != 0))
                {
                    Label11.Text = bar + Strings.Right(Label11.Text, (Strings.Len(Label11.Text) - Strings.Len(bar)));
                    Label11.Refresh();
                }
            }
        }

        /// <summary>
        /// Value overload so callers can pass literals. The ref overload needs variables.
        /// </summary>
        private void WSet(string SetArea, int Kazu, string Mark, int Bunshi, int Bunbo)
        {
            WSet(ref SetArea, ref Kazu, ref Mark, ref Bunshi, ref Bunbo);
        }

        /// <summary>
        /// Lets literal markers be passed to InfoSep, which takes every argument by reference.
        /// </summary>
        private static string SepInfo(ref string info, string startMark, string endMark)
        {
            return FileViewNet_Module1.InfoSep(ref info, ref startMark, ref endMark);
        }

        private void LANInfoSet(int index, ref string info, string startMark, string endMark)
        {
            LANInfoSet(ref index, ref info, ref startMark, ref endMark);
        }

        /// <summary>
        /// Shows details for a name@address key. PcIpSep splits it into the name and the address.
        /// Row 0 of the ListView and LV1Meisai[0] hold the whole key. Indexes 1 to 26 are written,
        /// so LV1Clear must leave LV1Meisai with at least 27 elements.
        /// </summary>
        private void NetListMake(ref string WIpAdress)
        {
            int idx;
            string ipPart;
            var pcKey = "";
            ipPart = "";
            idx = 0;
            PcIpSep(ref WIpAdress, ref pcKey, ref ipPart);
            LV1Clear();
            LV1Meisai[0] = WIpAdress;
            _ = ListView1.Items.Add(WIpAdress, 0);
            idx = 0;
            int lastNpc = Information.UBound(MNetNPC, 1);
            // First choice: the register found by PC name. On a match, fields come from MNetSIF
            // and the method returns after LV1SET. The MNetHPC path below is then never used.
            for (; idx <= lastNpc; idx += 1)
            {
                if ((Operators.CompareString(pcKey, MNetNPC[idx], true) == 0))
                {
                    LV1Meisai[1] = SepInfo(ref MNetSIF[idx], "MAC=", ";");
                    // The "Physical Address=" label is tried only when no MAC= tag is present. The
                    // MNetHPC path calls it unconditionally.
                    if ((Operators.CompareString(LV1Meisai[1], "", true) == 0))
                    {
                        LANInfoSet(1, ref MNetSIF[idx], "Physical Address=", "; ");
                    }

                    LV1Meisai[2] = SepInfo(ref MNetSIF[idx], "Grp=", ";");
                    LV1Meisai[3] = SepInfo(ref MNetSIF[idx], "ＯＳ=", ";");
                    LV1Meisai[4] = SepInfo(ref MNetSIF[idx], "Mem=", ";");
                    LV1Meisai[5] = SepInfo(ref MNetSIF[idx], "Exe=", ";");
                    // In this register the index-6 value comes from the MNetSNO array, not from a
                    // "Sno=" tag as in MNetMG.
                    LV1Meisai[6] = MNetSNO[idx];
                    LV1Meisai[7] = SepInfo(ref MNetSIF[idx], "Arc=", ";");
                    LV1Meisai[8] = SepInfo(ref MNetSIF[idx], "DB=", ";");
                    LV1Meisai[9] = SepInfo(ref MNetSIF[idx], "Sher(", ");");
                    LV1Meisai[10] = SepInfo(ref MNetSIF[idx], "Ans=", ";");
                    LV1Meisai[11] = SepInfo(ref MNetSIF[idx], "Tim=", ";");
                    LV1Meisai[12] = SepInfo(ref MNetSIF[idx], "ADDR=", ";");
                    LV1Meisai[13] = SepInfo(ref MNetSIF[idx], "接続=", ";");
                    LV1Meisai[14] = SepInfo(ref MNetSIF[idx], "PRINT(", ");");
                    LV1Meisai[15] = SepInfo(ref MNetSIF[idx], "VYMD=", ";");
                    LV1Meisai[16] = SepInfo(ref MNetSIF[idx], "DGat=", ";");
                    // For gateway, DNS, mask and WINS, LANInfoSet gets the same index after the
                    // tag lookup, using the longer text label. Each field can therefore come from
                    // either form of the info text.
                    LANInfoSet(16, ref MNetSIF[idx], "Default Gateway=", "; ");
                    LV1Meisai[17] = SepInfo(ref MNetSIF[idx], "DSN=", ";");
                    LANInfoSet(17, ref MNetSIF[idx], "DNS Servers=", "; ");
                    LV1Meisai[18] = SepInfo(ref MNetSIF[idx], "Mask=", ";");
                    LANInfoSet(18, ref MNetSIF[idx], "Subnet Mask=", "; ");
                    LV1Meisai[19] = SepInfo(ref MNetSIF[idx], "Cpu=", ";");
                    LV1Meisai[20] = SepInfo(ref MNetSIF[idx], "Disk(", ");");
                    LV1Meisai[21] = SepInfo(ref MNetSIF[idx], "樹図=(", ");");
                    LV1Meisai[22] = SepInfo(ref MNetSIF[idx], "電源=", ";");
                    LV1Meisai[23] = SepInfo(ref MNetSIF[idx], "WINS=", ";");
                    LANInfoSet(23, ref MNetSIF[idx], "Primary WINS Server=", "; ");
                    LANInfoSet(24, ref MNetSIF[idx], "Description=", "; ");
                    LV1Meisai[25] = SepInfo(ref MNetSIF[idx], "LAN=", ";");
                    // A non-empty IPConfig( … ); block replaces the LAN= value for column 25.
                    if ((Operators.CompareString(SepInfo(ref MNetSIF[idx], "IPConfig(", ");"), "", true) != 0))
                    {
                        LV1Meisai[25] = SepInfo(ref MNetSIF[idx], "IPConfig(", ");");
                    }

                    LV1Meisai[26] = SepInfo(ref MNetSIF[idx], "Option*(", ");");
                    LV1SET();
                    return;
                }
            }

            idx = 0;
            int lastHpc = Information.UBound(MNetHPC, 1);
            // Second choice: the full key is compared with each MNetHPC entry. The loop does not
            // break, so if several entries match, the last one's values remain in LV1Meisai.
            for (; idx <= lastHpc; idx += 1)
            {
                if ((Operators.CompareString(WIpAdress, MNetHPC[idx], true) == 0))
                {
                    LV1Meisai[1] = SepInfo(ref MNetMG[idx], "MAC=", ";");
                    LANInfoSet(1, ref MNetMG[idx], "Physical Address=", "; ");
                    LV1Meisai[2] = SepInfo(ref MNetMG[idx], "Grp=", ";");
                    LV1Meisai[3] = SepInfo(ref MNetMG[idx], "ＯＳ=", ";");
                    LV1Meisai[4] = SepInfo(ref MNetMG[idx], "Mem=", ";");
                    LV1Meisai[5] = SepInfo(ref MNetMG[idx], "Exe=", ";");
                    LV1Meisai[6] = SepInfo(ref MNetMG[idx], "Sno=", ";");
                    LV1Meisai[7] = SepInfo(ref MNetMG[idx], "Arc=", ";");
                    LV1Meisai[8] = SepInfo(ref MNetMG[idx], "DB=", ";");
                    LV1Meisai[9] = SepInfo(ref MNetMG[idx], "Sher(", ");");
                    LV1Meisai[10] = SepInfo(ref MNetMG[idx], "Ans=", ";");
                    LV1Meisai[11] = SepInfo(ref MNetMG[idx], "Tim=", ";");
                    LV1Meisai[12] = SepInfo(ref MNetMG[idx], "ADDR=", ";");
                    LV1Meisai[13] = SepInfo(ref MNetMG[idx], "接続=", ";");
                    LV1Meisai[14] = SepInfo(ref MNetMG[idx], "PRINT(", ");");
                    LV1Meisai[15] = SepInfo(ref MNetMG[idx], "VYMD=", ";");
                    LV1Meisai[16] = SepInfo(ref MNetMG[idx], "DGat=", ";");
                    LANInfoSet(16, ref MNetMG[idx], "Default Gateway=", "; ");
                    LV1Meisai[17] = SepInfo(ref MNetMG[idx], "DSN=", ";");
                    LANInfoSet(17, ref MNetMG[idx], "DNS Servers=", "; ");
                    LV1Meisai[18] = SepInfo(ref MNetMG[idx], "Mask=", ";");
                    LANInfoSet(18, ref MNetMG[idx], "Subnet Mask=", "; ");
                    LV1Meisai[19] = SepInfo(ref MNetMG[idx], "Cpu=", ";");
                    LV1Meisai[20] = SepInfo(ref MNetMG[idx], "Disk(", ");");
                    LV1Meisai[21] = SepInfo(ref MNetMG[idx], "樹図=(", ");");
                    LV1Meisai[22] = SepInfo(ref MNetMG[idx], "電源=", ";");
                    LV1Meisai[23] = SepInfo(ref MNetMG[idx], "WINS=", ";");
                    LANInfoSet(23, ref MNetMG[idx], "Primary WINS Server=", "; ");
                    LANInfoSet(24, ref MNetMG[idx], "Description=", "; ");
                    LV1Meisai[25] = SepInfo(ref MNetMG[idx], "LAN=", ";");
                    if ((Operators.CompareString(SepInfo(ref MNetMG[idx], "IPConfig(", ");"), "", true) != 0))
                    {
                        LV1Meisai[25] = SepInfo(ref MNetMG[idx], "IPConfig(", ");");
                    }

                    LV1Meisai[26] = SepInfo(ref MNetMG[idx], "Option*(", ");");
                }
            }

            // Reached when the key was not found by name. If MNetHPC did not match either, LV1SET
            // shows only the key in row 0 and whatever LV1Clear left in the other fields.
            LV1SET();
        }
    }
}
