/*
 * This code serves a file-browsing form. It splits "name@IP" strings and parses LAN details from
 * IPConfig blocks into LV1Meisai. It builds a UNC path from a selected TreeView node, connects to
 * that share with stored credentials and routes the request through NetPcSep. It also formats file
 * dates and sizes, and handles the search, file-menu and URL buttons. The methods share form
 * fields such as Chuudan, WMenu, WSherName, WDFListAfter and Label1.Text. Several handlers spin on
 * Application.DoEvents until another event handler changes one of these fields or a time limit
 * passes.
 */
using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using static Microsoft.VisualBasic.CompilerServices.Conversions;
using static Microsoft.VisualBasic.CompilerServices.Operators;
using static Microsoft.VisualBasic.Information;
using static Microsoft.VisualBasic.Strings;

namespace FileViewNet
{
  internal partial class form1 : System.Windows.Forms.Form
  {

//***********************************************************
// サブ名  ：００ー０５８　ＬＡＮのパソコン名ToＩＰを取得
// 機能説明：渡された引数をパソコン名、IPに分割
// 備考    ：
// 変数説明： 
// 引数｜機能｜内容
//-----------------------------------------------------------
// 　１｜渡  ｜パソコン名@ＩＰ
// 　２｜戻  ｜パソコン名
// 　３｜戻  ｜ＩＰ
//-----------------------------------------------------------
  private void PcIpSep(ref string WPcIp,ref string WPC,ref string WIP) {
    
    WPC = "";
    WIP = "";
    checked {
      // InStr is 1-based and case-insensitive. The cast to short inside checked throws
      // OverflowException if the '@' lies beyond position 32767.
      short WPcIpPos = (short)Microsoft.VisualBasic.Strings.InStr(1, WPcIp, "@", CompareMethod.Text);
      if (WPcIpPos == 0 )
        return;
      // Takes the characters before the '@'. A leading '@' gives position 1 and therefore an empty
      // name.
      WPC = Microsoft.VisualBasic.Strings.Mid(WPcIp, 1, WPcIpPos - 1);
      // An '@' in the last position leaves no IP text, so the method returns with WIP still empty.
      if (WPcIpPos == Microsoft.VisualBasic.Strings.Len(WPcIp) )
        return;
      // Right takes Len minus the '@' position characters, which is everything after the '@'.
      WIP = Microsoft.VisualBasic.Strings.Right(WPcIp, Microsoft.VisualBasic.Strings.Len(WPcIp) - WPcIpPos);
    }
  }
//***********************************************************
// サブ名  ：００ー０６８　ＬＡＮ情報の取得配列へのセット処理
// 機能説明：
// 備考    ：
// 変数説明： 
// 引数｜機能｜内容
//-----------------------------------------------------------
// 　１｜渡  ｜設定位置
// 　２｜渡  ｜設定文字列
// 　３｜渡  ｜選択文字列１
// 　４｜渡  ｜選択文字列２
//-----------------------------------------------------------
  private void LANInfoSet(ref int SetCnt,ref string WInfo,ref string WSelItem1,ref string WSelItem2) {
    // The IPConfig( ... ); block of WInfo is cut into items, and the LAN value for each item goes
    // into LV1Meisai[SetCnt]. WSelItem1 and WSelItem2 are the markers passed to InfoSep to pick a
    // value out of each item.
    checked {
      int IPCnt = default;
      string WSelWord = "IPConfig(";
      string WSelWord2 = ");";
      string WIpconfig = FileViewNet_Module1.InfoSep(ref WInfo, ref WSelWord, ref WSelWord2);
      // When InfoSep finds no IPConfig block, LV1Meisai[SetCnt] is left untouched.
      if (CompareString(WIpconfig, "", true) != 0 ) {
        WSelWord = "";
        WSelWord2 = "<";
        // The head of the block up to the first "<" is kept in WIpconfig2 for the WAN branch. It
        // is then removed from WIpconfig through InfoClear, using the head plus "<".
        string WIpconfig2 = FileViewNet_Module1.InfoSep(ref WIpconfig, ref WSelWord, ref WSelWord2);
        if (CompareString(WIpconfig2, "", true) != 0 ) {
          WSelWord = WIpconfig2 + "<";
          FileViewNet_Module1.InfoClear(ref WIpconfig, ref WSelWord);
          WIpconfig = Trim(WIpconfig);
        }
        // The slot is emptied so the loop below can append each value with a trailing space.
        LV1Meisai[SetCnt] = "";
        // When WInfo contains "ＯＳ=NT6.0", items are not parsed. The whole trimmed block is stored
        // only if WSelItem[SetCnt] is "LAN".
        if (Microsoft.VisualBasic.Strings.InStr(1, WInfo, "ＯＳ=NT6.0", CompareMethod.Text) == 0 )
          while (CompareString(WIpconfig, "", true) != 0 ) {
            WSelWord = "";
            WSelWord2 = ">;";
            // One item runs up to ">;". That item plus ">;" is handed to InfoClear so the next
            // pass starts after it.
            string WIpconfigItem = FileViewNet_Module1.InfoSep(ref WIpconfig, ref WSelWord, ref WSelWord2);
            WSelWord = WIpconfigItem + ">;";
            FileViewNet_Module1.InfoClear(ref WIpconfig, ref WSelWord);
            WIpconfig = Trim(WIpconfig);
            if (CompareString(FileViewNet_Module1.InfoSep(ref WIpconfigItem, ref WSelItem1, ref WSelItem2), "", true) != 0 ) {    //LAN
              // Numbering starts only if WSelItem1 still occurs in the remaining text, or a count
              // has already begun. Two items give "1=a 2=b ", while a single item gives just "a "
              // with no number. The | operator evaluates both sides.
              if (InStr(1, WIpconfig, WSelItem1, CompareMethod.Text) > 0 | IPCnt > 0 ) {
                IPCnt = IPCnt + 1;
                LV1Meisai[SetCnt] = LV1Meisai[SetCnt] + Convert.ToString(IPCnt) + "=";
              }
              LV1Meisai[SetCnt] = LV1Meisai[SetCnt] + FileViewNet_Module1.InfoSep(ref WIpconfigItem, ref WSelItem1, ref WSelItem2) + " ";
            }
            else if (Microsoft.VisualBasic.Strings.InStr(1, WIpconfig2, WSelItem1, CompareMethod.Text) > 0 )    //WAN
              LV1Meisai[SetCnt] = LV1Meisai[SetCnt] + FileViewNet_Module1.InfoSep(ref WIpconfig2, ref WSelItem1, ref WSelItem2) + " ";
            // Text up to the next "<" is dropped before the next item is read.
            WSelWord = "";
            WSelWord2 = "<";
            string WIpconfigT = FileViewNet_Module1.InfoSep(ref WIpconfig, ref WSelWord, ref WSelWord2);
            WSelWord = WIpconfigT + "<";
            FileViewNet_Module1.InfoClear(ref WIpconfig, ref WSelWord);
            WIpconfig = Trim(WIpconfig);
          }
        else if (CompareString(WSelItem[SetCnt], "LAN", true) == 0 )
          LV1Meisai[SetCnt] = WIpconfig;
      }
    }
  }
//***********************************************************
// サブ名  ：００ー０９８　フォルダー名の末尾補正
// 機能説明：フォルダー名の末尾に\を付ける
// 備考    ：
// 変数説明： 
// 引数｜機能｜内容
//-----------------------------------------------------------
// 　　｜渡  ｜フォルダー名
// 　　｜戻  ｜末尾が\のフォルダー名
//-----------------------------------------------------------
  private string ValidateDir(string tmpPath) {
   // Right(tmpPath, 1) is compared with a backslash. "C:\Data" becomes "C:\Data\", "C:\Data\" is
   // returned as is, and an empty string becomes "\".
   string ValidateDirRet;
    if (Microsoft.VisualBasic.Strings.Right(tmpPath, 1).CompareTo("\\") == 0 )
      ValidateDirRet = tmpPath;
    else
      ValidateDirRet = tmpPath + "\\";
    return ValidateDirRet;
  }

  /// <summary>
  /// Walks from WNode up through its parents to the node that has ImageIndex 8 or whose Name ends
  /// with ComputerName. Along the way it builds WFulPass from folder nodes and sets TaGetPC and
  /// SendPC from ImageIndex 0 nodes. It then connects to the share and hands the request to
  /// NetPcSep. Either a share listing or a file listing follows. The walk needs such an ancestor,
  /// because Node1 becomes null after the root.
  /// </summary>
  private void CorentNode(ref System.Windows.Forms.TreeNode WNode,ref string WFulPass,ref string TaGetPC,ref string SendPC) {
    checked {
      int  WPasswordCnt = 0;
      int  ConnectRet = 0;
      int  SherCnt = 0;
      int  HpcCnt = 0;
      int  CharPos = 0;
      string  WPC2 = "";
      string[] WMeisai = null;
      string[] WSherHost = null;
      string[] WSherList = null;
      string[] WSherKey = null;
      string[] WPCName = null;
      string  WNetInfo = "";
      string  DirA = "";
      string  WPass = "";
      string  WSender = "";
      string  WIP = "";
      string  IpAdd = "";
      string  MacAd = "";
      string  WPC = "";
      string  WWord1;
      string  WWord2;
      TaGetPC = "";
      SendPC  = "";
      System.Windows.Forms.TreeNode Node1 = WNode;
      // Both conditions are evaluated because | does not short-circuit. The Name test compares the
      // last Len(ComputerName) characters case-insensitively.
      while (!(Node1.ImageIndex == 8 | ( CompareString(Microsoft.VisualBasic.Strings.Right(Node1.Name, Microsoft.VisualBasic.Strings.Len(ComputerName) ), ComputerName, true) == 0 ) ) )
        {
        // Nodes with ImageIndex 2 or 3 add their text to the front of WFulPass, followed by a
        // backslash.
        if ( Node1.ImageIndex == 2 | Node1.ImageIndex == 3 ) {
          // Text containing '%' is copied character by character from the end, with each '%'
          // turned into a backslash. "srv%share" in front of "dir\" first gives "\dir\", then
          // "srv\share\dir\".
          if (Microsoft.VisualBasic.Strings.InStr(1, Node1.Text, "%", CompareMethod.Text) > 0 ) {
            WFulPass = "\\" + WFulPass;
            CharPos = Microsoft.VisualBasic.Strings.Len(Node1.Text);
            while ( CharPos >= 1)
              {
              if (CompareString(Microsoft.VisualBasic.Strings.Mid(Node1.Text, CharPos, 1), "%", true) == 0 )
                WFulPass = "\\" + WFulPass;
              else
                WFulPass = Microsoft.VisualBasic.Strings.Mid(Node1.Text, CharPos, 1) + WFulPass;
              CharPos += -1;
            }
          }
          else
            WFulPass = Node1.Text + "\\" + WFulPass;
        }
        else if ( Node1.ImageIndex == 0 ) {
          // Only the first ImageIndex 0 node reached, the one nearest WNode, sets TaGetPC. It
          // starts as "\\name@" and is replaced by the first MNetKPC entry containing the name.
          // Failing that, it is replaced by the MNetHPC entry at an index whose MNetKPC entry is
          // non-empty.
          if (CompareString(TaGetPC, "", true) == 0 ) {
            TaGetPC = "\\\\" + Node1.Text + "@";
            // MNetKPC is indexed with MNetHPC's upper bound, so it must be at least as long.
            for(HpcCnt=0; HpcCnt<=Information.UBound(MNetHPC, 1); HpcCnt++)
              {
              if (Microsoft.VisualBasic.Strings.InStr(1, MNetKPC[HpcCnt], Node1.Text, CompareMethod.Text) > 0 ) {
                TaGetPC = MNetKPC[HpcCnt];
                break;
              }
              if ( ( CompareString(MNetKPC[HpcCnt], "", true) != 0 ) & ( Microsoft.VisualBasic.Strings.InStr(1, MNetHPC[HpcCnt], Node1.Text, CompareMethod.Text) > 0 ) ) {
                TaGetPC = MNetHPC[HpcCnt];
                break;
              }
            }
          }
          // SendPC is overwritten by each ImageIndex 0 node, so it ends as the one nearest the top
          // of the walk.
          SendPC = "\\\\" + Node1.Text + "@";
        }
        else 
          WFulPass = Node1.Text + "\\" + WFulPass;
        Node1 = Node1.Parent;
      }
      // If the walk stopped at the local machine without meeting any PC node, the request is sent
      // as the local computer.
      if ( ( CompareString(Microsoft.VisualBasic.Strings.Right(Node1.Name, Microsoft.VisualBasic.Strings.Len(ComputerName) ), ComputerName, true) == 0)& ( CompareString(TaGetPC, "", true) == 0 ) & ( CompareString(SendPC, "", true) == 0 ) )
        SendPC = "\\\\" + ComputerName + "@";
      // DirA gets WFulPass without its last character, but only when WFulPass contains a double
      // backslash as a UNC path does. Otherwise DirA stays empty.
      if (( CompareString(WFulPass, "", true) != 0 ) & ( Microsoft.VisualBasic.Strings.InStr(1, WFulPass, "\\\\", CompareMethod.Text) > 0 ) )
        DirA = Microsoft.VisualBasic.Strings.Left(WFulPass, Microsoft.VisualBasic.Strings.Len(WFulPass) - 1);
      WWord1 = "切断";
      WWord2 = Convert.ToString(WNode.ImageIndex);
      // DirA is passed by ref, so the test below reads whatever NetWorkDrive leaves in it.
      NetWorkDrive(ref DirA, ref WWord1, ref WWord2);
      // With no share path, ConnectRet is 1. No connection is tried and WSherName is not replaced
      // at the end.
      if (CompareString(DirA, "", true) == 0 )
        ConnectRet = 1;
      else {
        bool WForce;
        // Any share remembered from an earlier call is force-disconnected and forgotten before a
        // new one is opened.
        if (CompareString(WSherName, "", true) != 0 ) {
          WWord1 = "CorentNode01";
          WForce = true;
          FileViewNet_Module1.DisConnectSrv(WSherName, ref WWord1, ref WForce);
          WSherName = "";
        }
        WWord1 = "\\\\";
        WWord2 = "@";
        // WSender is the part of TaGetPC between "\\" and "@". It replaces the "ＰＣ名" placeholder
        // user ID below.
        WSender = FileViewNet_Module1.InfoSep(ref TaGetPC, ref WWord1, ref WWord2);
        // Each stored user ID and password pair is tried in order until the connect result ends
        // the loop.
        for(WPasswordCnt=0; WPasswordCnt<=Information.UBound(FileViewNet_Module1.UserID, 1); WPasswordCnt++)
          {
          WPC2 = FileViewNet_Module1.UserID[WPasswordCnt];
          if (CompareString(WPC2, "ＰＣ名", true) == 0 )
            WPC2 = WSender;
          WPass = FileViewNet_Module1.PassWD[WPasswordCnt];
          // Nodes with ImageIndex 17 or 18 connect with the "PRINT" kind. All other nodes pass an
          // empty kind.
          if ( WNode.ImageIndex == 17 | WNode.ImageIndex == 18 ) {
            WWord1 = "PRINT";
            WWord2 = "CorentNode01";
            ConnectRet = FileViewNet_Module1.ConnectSrv(DirA, WPC2, WPass, "", ref WWord1, ref WWord2);
          }
          else {
            WWord1 = "";
            WWord2 = "CorentNode02";
            ConnectRet = FileViewNet_Module1.ConnectSrv(DirA, WPC2, WPass, "", ref WWord1, ref WWord2);
          }
          // On result 1219, the existing connection to DirA is force-dropped and the same
          // credentials are tried once more.
          if (ConnectRet == 1219 ) {
            WWord1 = "CorentNode02";
            WForce = true;
            FileViewNet_Module1.DisConnectSrv(DirA, ref WWord1, ref WForce);
            if ( WNode.ImageIndex == 17 | WNode.ImageIndex == 18 ) {
              WWord1 = "PRINT";
              WWord2 = "CorentNode03";
              ConnectRet = FileViewNet_Module1.ConnectSrv(DirA, WPC2, WPass, "", ref WWord1, ref WWord2);
            }
            else {
              WWord1 = "";
              WWord2 = "CorentNode04";
              ConnectRet = FileViewNet_Module1.ConnectSrv(DirA, WPC2, WPass, "", ref WWord1, ref WWord2);
            }
          }
          // Results 0, 53 and 64 end the credential loop. Any other result moves on to the next
          // pair.
          if (ConnectRet == 0 )
            break;
          else if ( ConnectRet == 53 | ConnectRet == 64 )
            break;
        }
      }
      // The share is remembered on 0 or 1219, so the next call disconnects it first.
      if ( ConnectRet == 0 | ConnectRet == 1219 )
        WSherName = DirA;
      // When TaGetPC differs from SendPC, SendPC becomes the part of TaGetPC before "@", with the
      // "@" put back.
      if (( CompareString(TaGetPC, "", true) != 0 ) & ( CompareString(SendPC, TaGetPC, true) != 0 ) ) {
        WWord1 = "";
        WWord2 = "@";
        SendPC = FileViewNet_Module1.InfoSep(ref TaGetPC, ref WWord1, ref WWord2) + "@";
      }
      // Cleared because NetPcSep and the tests below read Label1.Text as a status.
      Label1.Text = "";
      if ( CompareString(Microsoft.VisualBasic.Strings.Right(Node1.Name, Microsoft.VisualBasic.Strings.Len(ComputerName) ), ComputerName, true) == 0 ) {
        if (CompareString(TaGetPC, "", true) != 0 ) {
          // When TaGetPC does not contain SendPC, both are sent, as in "\\A@|\\B@|dir\". Otherwise
          // only SendPC and the path are sent.
          if (Microsoft.VisualBasic.Strings.InStr(1, TaGetPC, SendPC, CompareMethod.Text) == 0 ) {
            WWord1 = SendPC + "|" + TaGetPC + "|" + WFulPass;
            NetPcSep(ref WWord1);
          }
          else {
            WWord1 = SendPC + "|" + WFulPass;
            NetPcSep(ref WWord1);
          }
        }
        else {
          WWord1 = "\\\\" + ComputerName + "@|" + WFulPass;
          NetPcSep(ref WWord1);
        }
        // A non-empty status realigns SendPC with TaGetPC again.
        if (CompareString(Label1.Text, "", true) != 0 ) {
          if (CompareString(SendPC, TaGetPC, true) != 0 ) {
            WWord1 = "";
            WWord2 = "@";
            SendPC = FileViewNet_Module1.InfoSep(ref TaGetPC, ref WWord1, ref WWord2) + "@";
          }
        }
      }
      else 
        Label1.Text = "指定のＰＣ(" + fPath + ")はNetViewが起動していない為NetView経由での処理はできません";
      // Continues only when there is a status and it is not the "]の処理をNetViewに依頼しました" message.
      if ( ( CompareString(Label1.Text, "", true) != 0 ) & (Microsoft.VisualBasic.Strings.InStr(1, Label1.Text, "]の処理をNetViewに依頼しました", CompareMethod.Text) == 0 ) ) {
        // Any menu other than empty, "ファイルコピー" or "ファイル移動" is refused in Label1 and WMenu is
        // cleared.
        if ( ( CompareString(WMenu, "", true) != 0 ) & ( CompareString(WMenu, "ファイルコピー", true) != 0 ) & ( CompareString(WMenu, "ファイル移動", true) != 0 ) ) {
          Label1.Text = SendPC + "は" + WMenu + "の処理は出来ません";
          WMenu = "";
        }
        else {
          // An empty WFulPass means a PC-level node. The first MNetHPC entry containing SendPC
          // supplies, from MNetMG, the Disk(, PRINT( and Sher( sections for DriveSep, PRINTSep and
          // SherSep.
          if (CompareString(WFulPass, "", true) == 0 ) {
            for(HpcCnt=0; HpcCnt<=Information.UBound(MNetHPC, 1); HpcCnt++)
              {
              if (Microsoft.VisualBasic.Strings.InStr(1, MNetHPC[HpcCnt], SendPC, CompareMethod.Text) > 0 ) {
                WWord1 = "Disk(";
                WWord2 = ");";
                WNetInfo = FileViewNet_Module1.InfoSep(ref MNetMG[HpcCnt], ref WWord1, ref WWord2);
                WWord1 = "";
                WWord2 = " ";
                DriveSep(ref WNetInfo, ref WWord1, ref WWord2);
                WWord1 = "PRINT(";
                WWord2 = ");";
                WNetInfo = FileViewNet_Module1.InfoSep(ref MNetMG[HpcCnt], ref WWord1, ref WWord2);
                WWord1 = "";
                WWord2 = ";";
                PRINTSep(ref WNetInfo, ref WWord1, ref WWord2);
                WWord1 = "Sher(";
                WWord2 = ");";
                WNetInfo = FileViewNet_Module1.InfoSep(ref MNetMG[HpcCnt], ref WWord1, ref WWord2);
                WWord1 = "";
                WWord2 = ";";
                // When the stored Sher list starts empty, the PC's IP is looked up. If an IP is
                // found, shares are asked for through PcNmGET in mode "4".
                if (CompareString(FileViewNet_Module1.InfoSep(ref WNetInfo, ref WWord1, ref WWord2), "", true) == 0 ) {
                  WWord1 = "\\\\";
                  WWord2 = "@";
                  WPC = FileViewNet_Module1.InfoSep(ref SendPC, ref WWord1, ref WWord2);
                  WWord1 = "0";
                  PcIpMacGET(ref WWord1, ref WPC, ref IpAdd, ref MacAd, ref WIP);
                  if (CompareString(IpAdd, "", true) != 0 ) {
                    WNetInfo = "";
                    // CopyArray into a new one-element array gives each array exactly one slot,
                    // index 0, for the single host being queried.
                    WMeisai = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(WMeisai,new string[1]);
                    WPCName = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(WPCName,new string[1]);
                    WSherHost = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(WSherHost,new string[1]);
                    WSherList = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(WSherList,new string[1]);
                    WSherKey = (string[])Microsoft.VisualBasic.CompilerServices.Utils.CopyArray(WSherKey,new string[1]);
                    WWord1 = "";
                    WWord2 = "@";
                    WSherHost[0] = FileViewNet_Module1.InfoSep(ref SendPC, ref WWord1, ref WWord2);
                    WSherList[0] = "";
                    WSherKey[0] = fKey;
                    WWord1 = "4";
                    PcNmGET(ref WWord1, ref WMeisai, ref WPCName, ref WSherHost, ref WSherList, ref WSherKey);
                    // Share names are gathered only if the status does not mention "インストール必要".
                    // Non-empty entries are joined with "; ".
                    if (Microsoft.VisualBasic.Strings.InStr(Label1.Text, "インストール必要", CompareMethod.Text) == 0 ) {
                      for(SherCnt=0; SherCnt<=Information.UBound(WSherList, 1); SherCnt++)
                        {
                        if (CompareString(WSherList[SherCnt], "", true) != 0)
                          WNetInfo = WNetInfo + WSherList[SherCnt] + "; ";
                      }
                    }
                  }
                  else
                    Label1.Text = WPC + "を検出できない";
                }
                WWord1 = "";
                WWord2 = ";";
                // SherSep runs only when the first share entry is non-empty.
                if (CompareString(FileViewNet_Module1.InfoSep(ref WNetInfo, ref WWord1, ref WWord2), "", true) != 0 ) {
                  string WSherWord1 = "";
                  string WSherWord2 = ";";
                  WWord1 = "\\\\";
                  WWord2 = "@";
                  string WSherPC = FileViewNet_Module1.InfoSep(ref SendPC, ref WWord1, ref WWord2);
                  SherSep(ref WNetInfo, ref WSherWord1, ref WSherWord2, ref WSherPC);
                }
                // After the first matching PC, the loop stops.
                DisplayName.Text = "NetWorkComputer|\\\\" + fPath + "*.*";
                break;
              }
            }
          }
          else {
            // With a folder path, fPath is passed through InfoSep with a backslash start marker
            // and the file list is reloaded.
            WWord1 = "\\";
            WWord2 = "";
            fPath = FileViewNet_Module1.InfoSep(ref fPath, ref WWord1, ref WWord2);
            DisplayName.Text = "NetWorkComputer|" + fPath + "*.*";
            vbGetFileList();
          }
        }
      }
    }
  }
  //***********************************************************
  // サブ名　：００１－３００　TRIMNULL
  // 機能説明：渡された文字列からNULLより前の文字列を戻します。
  // 備　　考：  
  // 変数　　：
  // 引数｜機能　　　｜内容                  
  // －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
  //  　１｜渡　　　｜元の文字列
  //  　　｜戻　　　｜トリミングした文字列
  // ***********************************************************
    private string TrimNull(ref string Item) {
    // Item is cut at its first NUL and, being ref, is changed for the caller as well. "abc\0\0"
    // becomes "abc", a leading NUL gives "", and a string without a NUL is returned unchanged.
    checked {
      if (Microsoft.VisualBasic.Strings.InStr(Item, "\0", CompareMethod.Text) > 0 )
        Item = Microsoft.VisualBasic.Strings.Left(Item, Microsoft.VisualBasic.Strings.InStr(Item, "\0", CompareMethod.Text) - 1);
      return Item;
    }
  }

  private string vbGetFileDate(ref FileViewNet_Module1.FILETIME CT) {
   string vbGetFileDateRet = default;
    FileViewNet_Module1.SYSTEMTIME ST = default;
    // A non-zero return from FileTimeToSystemTime means success. Month and day are zero-padded to
    // two digits, so 5 and 9 become "05" and "09", giving year/MM/dd. On failure the result is "".
    if (FileViewNet_Module1.FileTimeToSystemTime(ref CT, ref ST) != 0 )
      vbGetFileDateRet = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(ST.wYear) + "/" + Microsoft.VisualBasic.Strings.Right("00" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(ST.wMonth), 2) + "/" + Microsoft.VisualBasic.Strings.Right("00" + Microsoft.VisualBasic.CompilerServices.Conversions.ToString(ST.wDay), 2);
    else
      vbGetFileDateRet = "";
    return vbGetFileDateRet;
  }

  /// <summary>
  /// Sizes use decimal units of 1000. Math.Abs throws OverflowException for int.MinValue. Zero
  /// gives a single space.
  /// </summary>
  private string vbGetFileSizeKBStr(ref int fsize) {
   string vbGetFileSizeKBStrRet = default;
    int w = Math.Abs(fsize);
    // Below 1000, 512 shows as "512.0B " with a trailing space. Adding 0.05 biases the rounding
    // up, so 1234 bytes gives 1.284 and shows as "1.3KB".
    if (w == 0 )
      vbGetFileSizeKBStrRet = " ";
    else if (( w < 1000 ) )
      vbGetFileSizeKBStrRet = Microsoft.VisualBasic.Strings.Format(w, "#,###,##0.0") + "B ";
    else if (( (w / 1000d) < 1000d ) )
      vbGetFileSizeKBStrRet = Microsoft.VisualBasic.Strings.Format(w / 1000d + 0.05, "#,###,##0.0") + "KB";
    else if (( (w / 1000000d) < 1000d ) )
      vbGetFileSizeKBStrRet = Microsoft.VisualBasic.Strings.Format(w / 1000000d + 0.05, "#,###,##0.0") + "MB";
    else
      vbGetFileSizeKBStrRet = Microsoft.VisualBasic.Strings.Format(w / 1000000000d + 0.05, "#,###,##0.0") + "GB";
    return vbGetFileSizeKBStrRet;
  }

#region TreeView
//***********************************************************
// サブ名　：１４５－３００　ＴｒｅｅＶｉｅｗ１＿Ｂｅｆｏｒｅ＿Ｓｅｌｅｃｔ
// 機能説明　　：
// 備考　　　　：
// 引数｜機能　　　｜内容                  
// －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
//***********************************************************
  private void TreeView1_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e) {
  
  }
#endregion

#region 検索開始_Click・検索終了_Click
  //***********************************************************
  // サブ名　：１２５－９００　検索開始_Click
  // 機能説明　　：
  // 備考　　　　：
  // 引数｜機能　　　｜内容                  
  // －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
  //***********************************************************
  	private void 検索開始_Click(System.Object sender, System.EventArgs e)
	{
		// Chuudan is reset so a stop request from a previous run does not carry over. 検索終了_Click
		// sets it to 1.
		Chuudan = 0;
		WebBrowser1.Visible = false;
		// Controls stay disabled while SerchPC runs on the UI thread, and are re-enabled after it
		// returns.
		検索開始.Enabled = false;
		検索結果保存.Enabled = false;
		検索終了.Enabled = true;
		表示選択.Enabled = false;
		その他.Enabled = false;
		ファイル処理.Enabled = false;
		ファイル処理S.Enabled = false;
		FileViewNet_Module1.WSerchSEQ = 0;
		// Multi-select is off only for the duration of the search.
		ListView1.MultiSelect = false;
		SerchPC();
		ListView1.MultiSelect = true;
		検索開始.Enabled = true;
		// The save button comes back only when the window title lacks "(試用版)".
		if (Strings.InStr(Text, "(試用版)", CompareMethod.Text) == 0)
		{
			検索結果保存.Enabled = true;
		}
		検索終了.Enabled = false;
		表示選択.Enabled = true;
		その他.Enabled = true;
		ファイル処理.Enabled = true;
		ファイル処理S.Enabled = true;
	}

  //***********************************************************
  // サブ名　：１３９－３００　検索終了_Click
  // 機能説明　　：
  // 備考　　　　：
  // 引数｜機能　　　｜内容                  
  // －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
  //***********************************************************
  private void 検索終了_Click(System.Object sender, System.EventArgs e) {
    // 検索終了 only sets Chuudan to 1 and resets the buttons. SerchPC is not called here.
    Chuudan = 1;
    検索開始.Enabled = true;
    if (Strings.InStr(Text, "(試用版)", CompareMethod.Text) == 0 )
      検索結果保存.Enabled = true;
    検索終了.Enabled = false;
  }

#endregion

#region 検索結果保存_Click
  //***********************************************************
  // サブ名　：１４２－９００　検索結果保存_Click
  // 機能説明　　：
  // 備考　　　　：
  // 引数｜機能　　　｜内容                  
  // －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
  //***********************************************************
  private void 検索結果保存_Click(System.Object sender, System.EventArgs e) {
    Chuudan = 0;
    // After CntWrite, saving is disabled until another search re-enables it.
    CntWrite();
    検索開始.Enabled = true;
    検索結果保存.Enabled = false;
    検索終了.Enabled = false;
  }

#endregion

#region ファイル処理
  //***********************************************************
  // サブ名　：１４３－３００　ファイル削除_Click
  // 機能説明　　：
  // 備考　　　　：
  // 引数｜機能　　　｜内容                  
  // －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
  //***********************************************************
  private void ファイル削除_Click(System.Object sender, System.EventArgs e) {
    // Each menu item has a plain handler and an S handler that differ only in passing "" or "S" as
    // Shori.
    MenuChek("ファイル削除", "");
  }
  private void ファイル削除S_Click(System.Object sender, System.EventArgs e) {
    MenuChek("ファイル削除", "S");
  }
  //***********************************************************
  // サブ名　：１３９－２９６　ファイルコピー_Click
  // 機能説明　　：
  // 備考　　　　：
  // 引数｜機能　　　｜内容                  
  // －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
  //***********************************************************
  private void ファイルコピー_Click(System.Object sender, System.EventArgs e) {
    MenuChek("ファイルコピー", "");
  }
  private void ファイルコピーS_Click(System.Object sender, System.EventArgs e) {
    MenuChek("ファイルコピー", "S");
  }
  //***********************************************************
  // サブ名　：１３９－２９８　ファイル移動_Click
  // 機能説明　　：ファイル移動
  // 備考　　　　：
  // 引数｜機能　　　｜内容                  
  // －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
  //***********************************************************
  private void ファイル移動_Click(System.Object sender, System.EventArgs e) {
    MenuChek("ファイル移動", "");
  }
  private void ファイル移動S_Click(System.Object sender, System.EventArgs e) {
    MenuChek("ファイル移動", "S");
  }
  //***********************************************************
  // サブ名　：１３９－２９７　ファイル名変更_Click
  // 機能説明　　：
  // 備考　　　　：
  // 引数｜機能　　　｜内容                  
  // －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
  //***********************************************************
  private void ファイル名変更_Click(System.Object sender, System.EventArgs e) {
     Mファイル名変更("");
  }
  private void ファイル名変更S_Click(System.Object sender, System.EventArgs e) {
    Mファイル名変更("S");
  }
  /// <summary>
  /// Label editing is turned on, then the handler pumps messages until ListView1_AfterLabelEdit
  /// fills WDFListAfter, for up to 3 minutes. A cancelled edit gives a null label, which Trim turns
  /// into "", so waiting goes on until the time limit.
  /// </summary>
  private void Mファイル名変更(string Shori) {
    Chuudan = 0;
    Label1.Text = "変更したいファイル名をクリックして変更可能状態にして、変更後に[ENTER]キーを押します";
    ListView1.LabelEdit = true;
    System.DateTime  DeayCnt = Microsoft.VisualBasic.DateAndTime.Now;
    while ( ( CompareString(WDFListAfter, "", true) == 0 ) & ( Microsoft.VisualBasic.DateAndTime.DateDiff("n", DeayCnt, Microsoft.VisualBasic.DateAndTime.Now) < 3 ) )
      System.Windows.Forms.Application.DoEvents();
    // The rename runs only when a new name arrived before the time limit.
    if (CompareString(WDFListAfter, "", true) != 0 )
      MenuChek("ファイル名変更", Shori);
  }


  //***********************************************************
  // サブ名　：１３９－３００　ファイル貼り付け_Click
  // 機能説明　　：
  // 備考　　　　：
  // 引数｜機能　　　｜内容                  
  // －－－－－－－－－－－－－－－－－－－－－－－－－－－－－－－ 
  //***********************************************************
  private void ファイル貼り付け_Click(System.Object sender, System.EventArgs e) {
    Mファイル貼り付け("");
  }
  private void ファイル貼り付けS_Click(System.Object sender, System.EventArgs e) {
    Mファイル貼り付け("S");
  }
  //***********************************************************
  // サブ名　：１３９－３００　MenuChek
  // 機能説明　：依頼する処理をセットして実行
  // 備考　　　：
  // 変数説明　： 
  // 引数｜機能｜内容
  // 　１｜渡　｜処理名
  //***********************************************************
  private void MenuChek(string ShoriMenu, string Shori) {
    // WMenu must be set before MenuExe, because CorentNode checks it against the allowed menus.
    Chuudan = 0;
    WMenu = ShoriMenu;
    Label1.Text = "[" + WMenu + "] [" + WMenu2 + "] [" + WMenu3 + "] ";
    MenuExe(Shori);
  }
#endregion

  private void ListView1_AfterLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e) {
    // LabelEdit is switched off after one edit, so each rename needs a fresh Mファイル名変更 call.
    WDFListAfter = Trim(e.Label);
    ListView1.LabelEdit = false;
  }
  private void ListView1_BeforeLabelEdit(object sender, System.Windows.Forms.LabelEditEventArgs e) {
    // Clearing WDFListAfter here keeps Mファイル名変更 waiting until this edit finishes. The original
    // name is kept in WDFListBefor.
    WDFListAfter = "";
    WDFListBefor = Trim(ListView1.Items[e.Item].Text);
  }

  //***********************************************************  
  // サブ名　：１４１－２９５　WTreeSelect
  // 機能説明　：指定Node選択
  // 変数説明： 
  // 引数｜機能｜内容
  //***********************************************************
  private void WTreeSelect(string WSerchData) {
    // Only the first node whose Name matches case-insensitively is selected.
    foreach(System.Windows.Forms.TreeNode TreeItem in GetAllNodes(TreeView1.Nodes))
      {
      if (CompareString(TreeItem.Name, WSerchData, true) == 0 ) {
        // WSelect is "Proguram" only while the selection and its queued events are processed, then
        // cleared. It is cleared even if no node matched.
        WSelect = "Proguram";
        TreeView1.SelectedNode = TreeItem;
        break;
      }
    }
    System.Windows.Forms.Application.DoEvents();
    WSelect = "";
  }

  //***********************************************************
  // サブ名　：１５６－０２３　表示
  // 機能説明　：ＵＲＬ情報表示処理
  // 備考　　　：
  //***********************************************************
  private void Button3_Click(object sender, System.EventArgs e) {
    Chuudan = 0;
    // Runs only for non-empty text other than "Url", compared case-insensitively.
    if ( ( !IsDBNull(ComboBox1.Text) ) & ( CompareString(ComboBox1.Text, "", true) != 0 ) & ( CompareString(ComboBox1.Text, "Url", true) != 0 ) ) {
      string WKind = "追加";
      string WUrl = ComboBox1.Text;
      // The address is passed to UrlCntMake with kind "追加" before it is shown.
      UrlCntMake(ref WKind, ref WUrl);
      if (CheckBox2.CheckState == CheckState.Checked )
        WebBrowser1.ScriptErrorsSuppressed = true;
      else
        WebBrowser1.ScriptErrorsSuppressed = false;
      WUrlExe = ComboBox1.Text;
      WUrlName = "";
      Button1.Enabled = true;
      Button2.Enabled = true;
      // WWebView is cleared so the loop below waits until it becomes "表示完" or more than 10 seconds
      // pass. UriBuilder throws UriFormatException on text it cannot parse.
      WWebView = "";
      // An address without a scheme is taken as http, as a browser's address box does.
      WebBrowser1.Navigate(new System.UriBuilder( WUrlExe).Uri);
      WUrlCount = 0;
      System.DateTime DeayCnt2 = Microsoft.VisualBasic.DateAndTime.Now;
      System.Windows.Forms.Application.DoEvents();
      while ( ( CompareString(WWebView, "表示完", true) != 0 ) & ( Microsoft.VisualBasic.DateAndTime.DateDiff(Microsoft.VisualBasic.DateInterval.Second, DeayCnt2, Microsoft.VisualBasic.DateAndTime.Now) <= 10 ) ) {
        System.Windows.Forms.Application.DoEvents();
      }

      // The browser is laid over the ListView's position and size.
      WebBrowser1.Top = ListView1.Top;
      WebBrowser1.Left = ListView1.Left;
      WebBrowser1.Height = ListView1.Height;
      WebBrowser1.Width = ListView1.Width;
    }
  }
}

}
