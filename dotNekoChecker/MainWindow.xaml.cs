/*
 * Looks up which .NET Framework versions are installed on the local PC or on a list of remote PCs
 * by reading their registries, and shows the results as a report. The window also edits the remote
 * PC list in a grid and runs a dead-pixel check screen with a chosen background color. The
 * selected Ribbon tab picks the content tab, and most handlers do nothing unless their tab is
 * selected. A detection run disables the UI, builds a host list, and calls DoWork on a worker
 * thread. DoWork calls GetDotNetFwVersionFromRegistry once per host, which uses the
 * GetDotNetVersion helpers, and adds each host's header and result to the shared reportFlow
 * document on the UI thread. The cts field is non-null only while a run is active.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Microsoft.Win32;
using dotNekoChecker.MyClass;

namespace dotNekoChecker
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>

    public partial class MainWindow : RibbonWindow
    {
        /// <summary>
        /// Set by btnDetect_Click when a run starts and reset to null in its finally block. DoWork
        /// polls it between hosts, and the cancel handler calls Cancel on it only when it is
        /// non-null.
        /// </summary>
        CancellationTokenSource cts = null;
        /// <summary>
        /// The report document shared by DoWork, which adds one paragraph per host, and by
        /// btnClear_Click, which replaces it. It is rebuilt at the start of each run, so every run
        /// starts with an empty report.
        /// </summary>
        FlowDocument reportFlow = null;
        /// <summary>
        /// Holds the remote PC list. Its Items collection is the grid's ItemsSource and the source
        /// of host names when the remote list option is on.
        /// </summary>
        RemoteInfoViewModel rivModel = new RemoteInfoViewModel();
        SmsConstDefine.ConstDefine ConstDefine = SmsConstDefine.ConstDefine.Instance;
        /// <summary>
        /// The running help viewer process, or null when none is running. appMenuHelpManual_Click
        /// uses it to block a second launch, and proc_HelpExited sets it back to null.
        /// </summary>
        Process procHelp;

        public MainWindow()
        {
            InitializeComponent();

            // Each binding sends a MyKeyBindCommands or ApplicationCommands gesture to the same
            // handler its button uses, passing dummy arguments. The tab checks inside those
            // handlers decide whether a shortcut does anything on the current Ribbon tab.
            try
            {
                // キーバインドをいろいろセットしておく
                CommandBindings.Add(new CommandBinding(MyKeyBindCommands.Help,
                    (e, i) =>
                    {
                        appMenuHelpManual_Click(new object(), new RoutedEventArgs());
                    }
                ));

                CommandBindings.Add(new CommandBinding(MyKeyBindCommands.Start,
                    (e, i) =>
                    {
                        // 検出中(ボタン無効)は二重に開始しない
                        if (btnDetect.IsEnabled)
                        {
                            btnDetect_Click(new object(), new RoutedEventArgs());
                        }
                    }
                ));

                CommandBindings.Add(new CommandBinding(MyKeyBindCommands.Cancel,
                   (e, i) =>
                   {
                       btnDetect_Cancel_Click(new object(), new RoutedEventArgs());
                   }
               ));

                CommandBindings.Add(new CommandBinding(MyKeyBindCommands.Copy,
                   (e, i) =>
                   {
                       btnCopy_Click(new object(), new RoutedEventArgs());
                   }
               ));

                CommandBindings.Add(new CommandBinding(MyKeyBindCommands.Clear,
                   (e, i) =>
                   {
                       btnClear_Click(new object(), new RoutedEventArgs());
                   }
               ));

                CommandBindings.Add(new CommandBinding(ApplicationCommands.Open,
                    (e, i) =>
                    {
                        btnDataBind_Click(new object(), new RoutedEventArgs());
                    }
                ));

                CommandBindings.Add(new CommandBinding(ApplicationCommands.Save,
                    (e, i) =>
                    {
                        btnSaveJsonData_Click(new object(), new RoutedEventArgs());
                    }
                ));

                CommandBindings.Add(new CommandBinding(MyKeyBindCommands.Delete,
                    (e, i) =>
                    {
                        cmenuDelete_Click(new object(), new RoutedEventArgs());
                    }
                ));

                // InputGestures belongs to the shared static ApplicationCommands.SaveAs, so this
                // adds Ctrl+Shift+S to that command for the whole application, not just this
                // window.
                KeyGesture kg = new KeyGesture(Key.S, ModifierKeys.Control | ModifierKeys.Shift);
                ApplicationCommands.SaveAs.InputGestures.Add(kg);

                CommandBindings.Add(new CommandBinding(ApplicationCommands.SaveAs,
                    (e, i) =>
                    {
                        btnSaveAsJsonData_Click(new object(), new RoutedEventArgs());
                    }
                ));

                CommandBindings.Add(new CommandBinding(MyKeyBindCommands.FullScreen,
                    (e, i) =>
                    {
                        btnFullScrenn_Click(new object(), new RoutedEventArgs());
                    }
                ));

                CommandBindings.Add(new CommandBinding(MyKeyBindCommands.ColorPicker,
                    (e, i) =>
                    {
                        btnSetupBackColor_Click(new object(), new RoutedEventArgs());
                    }
                ));
            }
            catch(Exception e)
            {
                // Any failure while building the bindings only shows a message. The window still
                // opens, but some shortcuts may be missing.
                MessageBox.Show("MainWindow: " + e.Message);
            }
        }

        /// <summary>
        /// 画面がロードされた時のハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // タブははずかしくて見せられないので隠す
                tabItemDetect.Height = 0.0;
                tabItemRemote.Height = 0.0;
                tabItemDeadPixcelChecck.Height = 0.0;

                // Sets the enabled state of the PC name box and remote list checkbox to match the
                // radio buttons as restored from XAML.
                radSelectHost_Clicked(sender, new RoutedEventArgs());

                AppConfigXml xmlConf = AppConfigXml.Instance;

                // The stored color is expected as a "#AARRGGBB" string, the form
                // btnSetupBackColor_Click saves. A bad value falls back to the default color
                // inside getArgbColorFromHexString.
                var bc = new SolidColorBrush(getArgbColorFromHexString(xmlConf.DeadPixcelBackColor));
                gridTabItemDeadPixcel.Background = bc;

                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Window_Loaded: " + ex.Message);
            }
        }

        /// <summary>
        /// 画面がロードされた後、アクティブになった時のハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">EventArgs</param>
        private void Window_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Ribbonの表示が切り替わった時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">SelectionChangedEventArgs</param>
        private void RibbonMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ribbon tab index maps one-to-one to tabMain index: 0 is detection, 1 is the remote
            // PC list and 2 is the dead-pixel check. Any other index leaves the content tab as it
            // is.
            switch (RibbonMain.SelectedIndex)
            {
                case 0:
                    tabMain.SelectedIndex = 0;
                    break;
                case 1:
                    tabMain.SelectedIndex = 1;
                    // Rebinds the grid to rivModel.Items each time the list tab is shown, so the
                    // grid always reflects the current collection.
                    makeDataGridList();
                    break;
                case 2:
                    tabMain.SelectedIndex = 2;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 対象PCの選択ボタンのハンドラ
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void radSelectHost_Clicked(object sender, RoutedEventArgs e)
        {
            // Local mode disables all remote input, including the list checkbox. In remote mode
            // the checkbox is enabled, and the name box is enabled only when the list is not used,
            // because the two are alternative sources of host names.
            if (radLocal.IsChecked == true)
            {
                txtRemoteName.IsEnabled = false;
                chkUseRemoteList.IsEnabled = false;
                lblRemoteName.IsEnabled = false;
                return;
            }
            else if (chkUseRemoteList.IsChecked == true)
            {
                txtRemoteName.IsEnabled = false;
                lblRemoteName.IsEnabled = false;
            }
            else
            {
                txtRemoteName.IsEnabled = true;
                lblRemoteName.IsEnabled = true;
            }
            chkUseRemoteList.IsEnabled = true;
        }

        /// <summary>
        /// リモートリストを利用する/しないチェックボックスのハンドラ
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private void chkUseRemoteList_Clicked(object sender, RoutedEventArgs e)
        {
            // Same rule as the remote branch of radSelectHost_Clicked: a typed PC name is used
            // only when the remote list is not.
            if (chkUseRemoteList.IsChecked == true)
            {
                txtRemoteName.IsEnabled = false;
                lblRemoteName.IsEnabled = false;
            }
            else
            {
                txtRemoteName.IsEnabled = true;
                lblRemoteName.IsEnabled = true;
            }
        }

        /// <summary>
        /// .NET Frameworkバージョン検出を行うボタンのハンドラ 
        /// </summary>
        /// <param name="sender">object sender</param>
        /// <param name="e">RoutedEventArgs</param>
        private async void btnDetect_Click(object sender, RoutedEventArgs e)
        {
            var remoteList = new List<string>();
            string retStr = "";
            try
            {
                // A run starts only from the detection tab. The Start shortcut also checks
                // btnDetect.IsEnabled, so a second run cannot start while one is active.
                if (RibbonMain.SelectedIndex == 0)
                {
                    // The UI is switched to the running state before the host list is built. If
                    // building fails, for example an empty PC name, the finally block still
                    // restores it.
                    await ControlDetectedUI(false).ConfigureAwait(true);
                    cts = new CancellationTokenSource();
                    if (radRemote.IsChecked == true)
                    {
                        if (chkUseRemoteList.IsChecked == true)
                        {
                            // Only rows with Enable set are checked. If no row is enabled, the
                            // list is empty: DoWork then adds nothing to the report and returns
                            // the complete message.
                            foreach (var p in rivModel.Items)
                            {
                                if (p.Enable)
                                {
                                    remoteList.Add(p.Name);
                                }

                            }
                        }
                        else
                        {
                            if (txtRemoteName.Text.Trim() != "")
                            {
                                remoteList.Add(txtRemoteName.Text.Trim());
                            }
                            else
                            {
                                // The message text becomes the dialog text in the catch below, and
                                // retStr stays "", so the status line shows nothing.
                                throw new Exception(ConstDefine.SMS_A00_INPUT_NON_PCNAME_WNG);
                            }
                        }
                    }
                    else
                    {
                        // An empty machine name makes RegistryKey.OpenRemoteBaseKey open the local
                        // registry, so local detection uses the same code path as remote
                        // detection.
                        remoteList.Add("");
                    }

                    // Progress<int> is created on the UI thread, so ShowProgress runs on the UI
                    // thread even though DoWork reports from a worker thread.
                    var progress = new Progress<int>(ShowProgress);
                    reportFlow = new FlowDocument();
                    // The registry reads run on a worker thread to keep the window responsive.
                    // DoWork returns the complete message, the cancel message, or "" after an
                    // error.
                    retStr = await Task.Run(() => DoWork(progress, remoteList));
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Clears cts first so the cancel handler treats the run as finished, then restores
                // the idle UI and shows retStr.
                cts = null;
                await ControlDetectedUI(true,retStr).ConfigureAwait(true);
            }
            return;
        }

        /// <summary>
        /// 画面状態切替モジュール
        /// </summary>
        /// <remarks>
        /// 非同期バージョン
        /// </remarks>
        /// <param name="mode">bool(true:待機状態, false:実行中状態)</param>
        /// <param name="retStr">string</param>
        private async Task ControlDetectedUI(bool mode, string retStr="")
        {
            // mode true means idle and false means running. The last line sets btnDetect's enabled
            // state to match mode in both cases.
            if (mode == true)
            {
                // 完了時
                await Task.Run(() => this.Dispatcher.Invoke(async () =>
                {
                    // 完了時は３秒だけ完了メッセージを表示しておくだけ
                    await Task.Delay(1000).ConfigureAwait(true);
                    lblStatusMsg.Content = retStr;
                    await Task.Delay(3000).ConfigureAwait(true);

                    lblStatusMsg.Content = "";
                    btnDetect_Cancel.IsEnabled = false;
                    ProgBarStatus.Visibility = Visibility.Hidden;
                    lblStatusMsg.Visibility = Visibility.Hidden;
                }));
            }
            else
            {
                btnDetect_Cancel.IsEnabled = true;
                ProgBarStatus.Visibility = Visibility.Visible;
                lblStatusMsg.Visibility = Visibility.Visible;
            }

            btnDetect.IsEnabled = mode;
        }

        /// <summary>
        /// プログレスバーおよび経過表示ハンドラ 
        /// </summary>
        /// <param name="percent">Integer</param>
        private void ShowProgress(int percent)
        {
            // percent is in the range 1 to 100 as computed in DoWork. For example, with 4 hosts it
            // reports 25, 50, 75 and 100.
            lblStatusMsg.Content = percent.ToString() + ConstDefine.SMS_A00_PROGRESS_MSG;        // 経過表示
            ProgBarStatus.Value = percent;
        }

        /// <summary>
        /// メインの処理 
        /// </summary>
        /// <param name="progress">IProgess</param>
        /// <param name="remoteList">List<String></param>
        /// <returns>String(完了・エラーコード)</returns>
        private string DoWork(IProgress<int> progress, List<string>remoteList)
        {
            // Assumes success. The result becomes the cancel message only if cancellation is seen
            // before a host is processed.
            string retStr = ConstDefine.SMS_A00_COMPLETE_MSG;
            int maxVal = remoteList.Count;
            int num = 1;
            int lastNum = 0;
            Dictionary<string, string> retStrList = null;

            try
            {
                foreach (var remoteName in remoteList)
                {
                    // Cancellation is checked only between hosts. The host being read always
                    // finishes, and its result is added before the run stops.
                    if (cts.IsCancellationRequested)
                    {
                        retStr = ConstDefine.SMS_A00_CANCEL_MSG;
                        break;
                    }

                    // Registry access errors for a host end up inside the returned result text, so
                    // one unreachable host does not stop the loop.
                    retStrList = GetDotNetFwVersionFromRegistry(remoteName);

                    // 検出結果をレポートに追加
                    this.Dispatcher.Invoke(() =>
                    {
                        Paragraph p = new Paragraph();
                        Bold bb01 = new Bold(new Run(retStrList[ConstDefine.DETECTED_RESULT_KEY_HEADER]));
                        bb01.Foreground = Brushes.Blue;
                        bb01.FontSize = 16;
                        p.Inlines.Add(bb01);
                        reportFlow.Blocks.Add(p);

                        Run rr01 = new Run(retStrList[ConstDefine.DETECTED_RESULT_KEY_RESULT]);
                        rr01.Foreground = Brushes.DarkViolet;
                        p.Inlines.Add(rr01);
                        reportFlow.Blocks.Add(p);
                        rtxtReport.Document = reportFlow;
                    });
                    // Integer percentage of hosts finished. For 3 hosts this gives 100/3=33,
                    // 200/3=66 and 300/3=100. A zero count never gets here because the loop body
                    // does not run.
                    lastNum = num * 100 / maxVal;
                    progress.Report(lastNum); // 経過を通知
                    num++;
                }
                return retStr;  // 成功
            }
            catch (Exception e)
            {
                // Shown from the worker thread. The empty return leaves the status line blank.
                MessageBox.Show(e.Message);
                return "";      // 失敗
            }
        }

        /// <summary>
        /// .NETバージョンの取得
        /// </summary>
        /// <param name="remoteName">string(MachineName)</param>
        /// <returns>Dictionary(見出し行と検出結果)</returns>
        private Dictionary<string,string> GetDotNetFwVersionFromRegistry(string remoteName)
        {
            // ndpKey and ndpVKey are reused for several keys in turn. The finally block closes
            // whichever keys are still held when an exception leaves the method early.
            RegistryKey ndpKey = null;
            RegistryKey ndpVKey = null;
            RegistryKey spKey = null;
            var keyName = String.Empty;
            var sb = new StringBuilder();
            var msg = "";
            var topLine = "";
            var osInfoStr = "";
            var retStrList=new Dictionary<string, string>();

            try
            {
                sb.Clear();
                // OS text is read first because its contents decide whether the x64 1.1 key is
                // probed below. Any failure there returns "", which skips that probe.
                osInfoStr = GetOSversionFromRegistry(remoteName);

                // 【.NET Framework 1.0の判別】
                // 下記のキーに0以外の値が設定されていたらインストールされている
                // HKLM\Software\Microsoft\NET Framework Setup\NDP\v1.0\Install

                ndpKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, remoteName)
                                .OpenSubKey(ConstDefine.SUB_KEY_V1_0);
                if (ndpKey != null)
                {
                    // Only Install equal to "1" counts as installed. A missing value defaults to
                    // "0".
                    if (ndpKey.GetValue("Install", "0").ToString() == "1")
                    {
                        // The service pack key is looked up in the first location, then in the
                        // second location if the first is missing.
                        spKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, remoteName)
                                       .OpenSubKey(ConstDefine.SUB_KEY_V1_0_SP_A);
                        if (spKey == null)
                        {
                            spKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, remoteName)
                                            .OpenSubKey(ConstDefine.SUB_KEY_V1_0_SP_B);
                        }

                        string keyVersion = "";
                        if (spKey != null)
                        {
                            var tmp01 = spKey.GetValue("Version", "0").ToString();
                            // Only the last character of the Version value is kept as the service
                            // pack number. For example, "1.0.3705.3" gives "3" and the line "1.0
                            // SP3". A missing value defaults to "0" and gives a plain "1.0" line.
                            keyVersion = tmp01.Substring(tmp01.Length - 1, 1);
                        }

                        if (spKey != null && (keyVersion == "1" || keyVersion == "2" || keyVersion == "3"))
                        {
                            sb.Append(ConstDefine.STR_DOT_NET_TITLE + "1.0  SP" + keyVersion + "\r\n");
                        }
                        else if (spKey == null && keyVersion != "" && keyVersion != "0")
                        {
                            sb.Append(ConstDefine.STR_DOT_NET_TITLE + "1.0  \r\n");
                        }
                        else
                        {
                            sb.Append(ConstDefine.STR_DOT_NET_TITLE + "1.0  \r\n");
                        }
                    }
                    if(spKey != null)
                    {
                        spKey.Close();
                    }
                    ndpKey.Close();
                }

                // 【.NET Framework 1.1】
                // ※x64
                // HKLM\SOFTWARE\Microsoft\NET Framework Setup\NDP\v1.1.4322
                // または \v1.1

                if (osInfoStr.Contains("64bit"))
                {
                    ndpVKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, remoteName)
                                    .OpenSubKey(ConstDefine.SUB_KEY_V1_1_X64);
                    if (ndpVKey != null)
                    {
                        keyName = "v1.1";
                        // An Install of "0" or missing on the version key means the Client and
                        // Full subkeys are checked one by one. Any other value means the version
                        // key itself is read.
                        if (ndpVKey.GetValue("Install", "0").ToString() == "0")
                        {
                            msg = GetDotNetVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_CLIENT);
                            if (msg != "")
                            {
                                sb.Append(msg);
                                msg = GetDotNetLanguagePackVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_CLIENT);
                                if (msg != "")
                                {
                                    sb.Append(msg);
                                }
                            }

                            msg = GetDotNetVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_FULL);
                            if (msg != "")
                            {
                                sb.Append(msg);
                                msg = GetDotNetLanguagePackVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_FULL);
                                if (msg != "")
                                {
                                    sb.Append(msg);
                                }
                            }
                        }
                        else
                        {
                            msg = GetDotNetVersion(ndpVKey, keyName, "");
                            if (msg != "")
                            {
                                sb.Append(msg);
                                msg = GetDotNetLanguagePackVersion(ndpVKey, keyName, "");
                                if (msg != "")
                                {
                                    sb.Append(msg);
                                }
                            }
                        }
                        ndpVKey.Close();
                    }
                }

                // 【.NET Framework 2.0以降の判別】
                // ※レジストリキー配下のサブキーを逐一呼び出して、本システムで判定する

                ndpKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, remoteName)
                            .OpenSubKey(ConstDefine.SUB_KEY_NDP);
                if(ndpKey == null)
                {
                    throw new ApplicationException(ConstDefine.REG_ACCESS_ERR);
                }
 
                // Each subkey name is matched by prefix. Names that match none of the cases only
                // add a blank line.
                foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                {
                    ndpVKey = ndpKey.OpenSubKey(versionKeyName);
                    if (ndpVKey == null)
                    {
                        throw new ApplicationException(ConstDefine.REG_ACCESS_ERR);
                    }

                    // .NET Framework 2.0/3.0/3.5の判別
                    // ※こいつはかなり**い・・。
                    //   以下のIF文は、v????の場合のみなので、v1_1/v2_0/v3_0/v3_5 以外のキーは対象としない
                    //   これらのキーはみんな上の方で拾ってしまっているので、十分な気もするが・・

                    if (versionKeyName.StartsWith("v1.1.") || versionKeyName.StartsWith("v2.0.") || versionKeyName.StartsWith("v3."))
                    {
                        // Build-specific names are reduced to a short label for display and for
                        // the language pack check. For example, "v2.0.50727" becomes "v2.0", while
                        // "v3.0" and "v3.5" are kept as they are.
                        keyName = versionKeyName;
                        if (versionKeyName.StartsWith("v1.1."))
                        {
                            keyName = "v1.1";
                        }
                        else if (versionKeyName.StartsWith("v2.0."))
                        {
                            keyName = "v2.0";
                        }

                        msg = "";
                        if (ndpVKey.GetValue("Install", "0").ToString() == "0")
                        {
                            msg = GetDotNetVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_CLIENT);
                            if (msg != "")
                            {
                                sb.Append(msg);
                                msg = GetDotNetLanguagePackVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_CLIENT);
                                if (msg != "")
                                {
                                    sb.Append(msg);
                                }
                            }

                            msg = GetDotNetVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_FULL);
                            if (msg != "")
                            {
                                sb.Append(msg);
                                msg = GetDotNetLanguagePackVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_FULL);
                                if (msg != "")
                                {
                                    sb.Append(msg);
                                }
                            }
                        }
                        else
                        {
                            msg = GetDotNetVersion(ndpVKey, keyName, "");
                            if (msg != "")
                            {
                                sb.Append(msg);
                                msg = GetDotNetLanguagePackVersion(ndpVKey, keyName, "");
                                if (msg != "")
                                {
                                    sb.Append(msg);
                                }
                            }
                        }
                    }

                    // .NET Framework 4の判別
                    else if (versionKeyName == "v4")
                    {
                        // .NET Framework 4 Client Profile
                        msg = "";
                        // As with 2.0 to 3.5, an Install of "0" or missing on v4 means the Client
                        // and Full subkeys carry the details.
                        if (ndpVKey.GetValue("Install", "0").ToString() == "0")
                        {
                            msg = GetDotNetVersionV4x(ndpVKey, ConstDefine.SUB_KEY_CLIENT);
                            if (msg != "")
                            {
                                sb.Append(msg);
                                msg = GetDotNetLanguagePackVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_CLIENT);
                                if (msg != "")
                                {
                                    sb.Append(msg);
                                }
                            }

                            // .NET Framework 4 Extended
                            msg = GetDotNetVersionV4x(ndpVKey, ConstDefine.SUB_KEY_FULL);
                            if (msg != "")
                            {
                                sb.Append(msg);
                                msg = GetDotNetLanguagePackVersion(ndpVKey, keyName, ConstDefine.SUB_KEY_FULL);
                                if (msg != "")
                                {
                                    sb.Append(msg);
                                }
                            }
                            else
                            {
                                // Appended when the Full subkey gives no line, for example when it
                                // is missing or not installed.
                                sb.Append(ConstDefine.MSG_UNKNOWN_DETECTED + "\r\n");
                            }
                        }
                    }

                    if (ndpVKey != null)
                    {
                        ndpVKey.Close();
                    }
                    // A blank line follows every subkey, so each version entry is separated in the
                    // report.
                    sb.Append("\r\n");
                }
            }
            catch (Exception er)
            {
                // The error text becomes part of the report, after whatever was found before the
                // failure.
                sb.Append(er.Message + "\r\n\r\n");
            }
            finally
            {
                if (ndpVKey != null)
                {
                    ndpVKey.Close();
                }
                if (ndpKey != null)
                {
                    ndpKey.Close();
                }

                // If nothing was found, the result becomes the not-detected message and the header
                // stays "".
                if (sb.ToString().Trim() == "")
                {
                    sb.Clear();
                    sb.Append(ConstDefine.SMS_A00_NOT_DETECTED_WNG);
                }
                else
                {
                    // 体裁整えるがのちょっと泣けるなぁ
                    this.Dispatcher.Invoke(() =>
                    {
                        if (osInfoStr != "")
                        {
                            osInfoStr = " - " + osInfoStr;
                        }
                        topLine = ConstDefine.SMS_A00_HEAD_LINE_STR;
                        if (radLocal.IsChecked == true)
                        {
                            topLine = topLine + 
                                        ConstDefine.SMS_A00_HEAD_LOCALPC_STR +
                                        System.Net.Dns.GetHostName()+
                                        osInfoStr + 
                                        ConstDefine.SMS_A00_HEAD_ENVIRONMENT_STR;
                        }
                        else
                        {
                            topLine = topLine +
                                        ConstDefine.SMS_A00_HEAD_REMOTEPC_STR +
                                        remoteName +
                                        osInfoStr + 
                                        ConstDefine.SMS_A00_HEAD_ENVIRONMENT_STR;
                        }
                        topLine = topLine + ConstDefine.SMS_A00_HEAD_LINE_STR;

                    });
                }
            }
            // Both keys are always added, so DoWork can index the dictionary without checking for
            // them.
            retStrList.Add(ConstDefine.DETECTED_RESULT_KEY_HEADER, topLine);
            retStrList.Add(ConstDefine.DETECTED_RESULT_KEY_RESULT, sb.ToString());
            return retStrList;
        }

        /// <summary>
        /// <paramref name="versionKey"/>配下の
        /// <paramref name="dotNetTypekeyName"/>の示すフレームワークのバージョンを取得する
        /// '.NET Framework 2.0～3.5に対応、
        /// 親キー一つずつ検査して.NETの訂正バージョンを取得する
        /// </summary>
        /// <remarks>
        /// 対象レジストリキー…<paramref name="dotNetTypekeyName"/>が""
        /// の場合は<paramref name="versionKey"/>自身、それ以外は<paramref name="versionKey"/>配下の<paramref name="dotNetTypekeyName"/>キーを見る
        /// </remarks>
        private string GetDotNetVersion(RegistryKey versionKey,
                                               string versionKeyName,
                                               string dotNetTypekeyName)
        {
            // Depending on dotNetTypekeyName, ndpVKey is either the caller's key or a subkey
            // opened here. The method closes only the subkey, because the caller owns versionKey.
            RegistryKey ndpVKey = null;

            var retStr = "";
            string verStr="";
            string sevicePackStr="";
            
            try
            {
                if (dotNetTypekeyName == "")
                {
                    ndpVKey = versionKey;
                }
                else
                {
                    ndpVKey = versionKey.OpenSubKey(dotNetTypekeyName);
                }
                
                if (ndpVKey != null)
                {
                    // Returns "" unless the key has Install "1", so a missing or uninstalled
                    // Client or Full key adds nothing to the report.
                    if(ndpVKey.GetValue(ConstDefine.SMS_A00_REGKEY_INSTALL_STR, "0").ToString() == "1")
                    {
                        verStr = ndpVKey.GetValue(ConstDefine.SMS_A00_REGKEY_VERSION_STR, "").ToString();
                        sevicePackStr = ndpVKey.GetValue(ConstDefine.SMS_A00_SEVICEPACK_STR.Trim(), "").ToString();
                        // The four cases differ only in whether the service pack part and the
                        // version part are present. For example, "v2.0" with service pack "2" and
                        // version "2.0.50727.4927" gives title + "2.0" + the service pack text +
                        // "2  (2.0.50727.4927)". Replace removes every "v" in the key name.
                        if (sevicePackStr != "")                            // サービスパックあり
                        {
                            if (verStr.Trim() != "")
                            {
                                retStr = ConstDefine.STR_DOT_NET_TITLE + versionKeyName.Replace("v", "") + ConstDefine.SMS_A00_SEVICEPACK_STR + sevicePackStr + "  (" + verStr + ")\r\n";
                            }
                            else                                                // バージョンはなし、サービスパックあり
                            {
                                retStr = ConstDefine.STR_DOT_NET_TITLE + versionKeyName.Replace("v", "") + ConstDefine.SMS_A00_SEVICEPACK_STR + sevicePackStr + "\r\n";
                            }
                        }
                        else if (sevicePackStr == "")                           // サービスパックなし
                        {
                            if (verStr.Trim() != "")
                            {
                                retStr = ConstDefine.STR_DOT_NET_TITLE + versionKeyName.Replace("v", "") + "  (" + verStr + ")\r\n";
                            }
                            else                                                // バージョン、サービスパックいずれもなし
                            {
                                retStr = ConstDefine.STR_DOT_NET_TITLE + versionKeyName.Replace("v", "") + "\r\n";
                            }
                        }
                    }
                    // Closing here and again in finally does no harm. The check stops the caller's
                    // key from being closed.
                    if (ndpVKey != versionKey)
                    {
                        ndpVKey.Close();
                    }
                }
                return retStr;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return retStr;
            }
            finally
            {
                if ((ndpVKey != null) && ndpVKey !=versionKey)
                {
                    ndpVKey.Close();
                }
            }
        }

        /// <summary>
        /// .NET Framework 4以降のバージョン (専用関数)
        /// </summary>
        /// <param name="versionKey">レジストリのキー(v4)</param>
        /// <param name="dotNetTypekeyName">Client/Fullのキー名</param>
        /// <returns>バージョン文字列</returns>
        /// <remarks>
        /// Full配下の'Release'の値から版数を判別する
        /// </remarks>
        private string GetDotNetVersionV4x(RegistryKey versionKey,
                                            string dotNetTypekeyName)
        {
            // Same ownership rule as GetDotNetVersion: only a subkey opened here is closed.
            RegistryKey ndpVKey = null;
            var retStr = "";
            string verStr = "";
            int releaseVer = 0;
            string keyName = "";

            try
            {
                if (dotNetTypekeyName == "")
                {
                    ndpVKey = versionKey;
                }
                else
                {
                    ndpVKey = versionKey.OpenSubKey(dotNetTypekeyName);
                }
                if (ndpVKey != null)
                {
                    if (ndpVKey.GetValue(ConstDefine.SMS_A00_REGKEY_INSTALL_STR, "0").ToString() == "1")
                    {
                        verStr = ndpVKey.GetValue(ConstDefine.SMS_A00_REGKEY_VERSION_STR, "").ToString();
                        // A missing Release value defaults to 0, which matches none of the ranges
                        // below and leaves the label empty.
                        releaseVer = (int)ndpVKey.GetValue(ConstDefine.SMS_A00_REGKEY_RELEASE_STR, 0);

                        // A Version starting with "4.0." is labelled as 4.0 for both Client and
                        // Full, and Release is not read for it.
                        if (verStr.StartsWith("4.0."))
                        {
                            keyName = ConstDefine.SMS_A00_REGKEY_V40_STR;
                            retStr = ConstDefine.STR_DOT_NET_TITLE + keyName + "  (" + verStr + ")\r\n";
                        }
                        else
                        {
                            keyName = "";
                            // Releaseの値による版数の判別はFullのみ
                            if (dotNetTypekeyName == ConstDefine.SUB_KEY_FULL)
                            {
                                // The ranges are tested from highest to lowest, and the checks
                                // from the 4.6.1 branch down have only a lower bound, so they rely
                                // on the earlier branches having taken higher values. For example,
                                // a Release of 600000 is above 528049 and goes to the unknown
                                // message, formatted with 4.8. A value below every threshold
                                // leaves the label "", so only the version in brackets is shown.
                                if (releaseVer > 528049)
                                {
                                    // MSG_UNKNOWN_DETECTED is used here as a format string with
                                    // 4.8 as its argument.
                                    keyName = string.Format(ConstDefine.MSG_UNKNOWN_DETECTED, 4.8);
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_528040_VAL && releaseVer <= 528049)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V48_STR;
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_461808_VAL && releaseVer <= 461814)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V472_STR;
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_461308_VAL && releaseVer < ConstDefine.SMS_A00_REGKEY_461808_VAL)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V471_STR;
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_460798_VAL && releaseVer < ConstDefine.SMS_A00_REGKEY_461308_VAL)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V47_STR;
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_394802_VAL && releaseVer < ConstDefine.SMS_A00_REGKEY_460798_VAL)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V462_STR;
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_394254_VAL)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V461_STR;
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_393295_VAL)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V46_STR;
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_379893_VAL)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V452_STR;
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_378675_VAL)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V451_STR;
                                }
                                else if (releaseVer >= ConstDefine.SMS_A00_REGKEY_378389_VAL)
                                {
                                    keyName = ConstDefine.SMS_A00_REGKEY_V45_STR;
                                }
                                retStr = ConstDefine.STR_DOT_NET_TITLE + keyName + "  (" + verStr + ")\r\n";
                            }
                        }
                    }
                    if (ndpVKey != versionKey)
                    {
                        ndpVKey.Close();
                    }
                }
                return retStr;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return retStr;
            }
            finally
            {
                if ((ndpVKey != null) && ndpVKey != versionKey)
                {
                    ndpVKey.Close();
                }
            }
        }


        /// <summary>
        /// .NET Frameworkの言語パックバージョン
        /// </summary>
        /// <param name="versionKey">リモートホストのレジストリキーをオープンして渡すだけ</param>
        /// <param name="versionKeyName">レジストリキーの文字列を逐次引数で渡す</param>
        /// <returns>(String)言語パック(日本語)のバージョン情報文字列</returns>
        /// <remarks>
        /// Version は 日本語(1041)を表しているが汎用性は多少確保してあるつもり
        /// 
        /// </remarks>
        private string GetDotNetLanguagePackVersion(RegistryKey versionKey,
                                                            string versionKeyName,
                                                            string dotNetTypekeyName)
        {
            RegistryKey ndpVKey = null;

            var retStr = "";
            string verStr="";
            string sevicePackStr="";
            
            try
            {
                // The language pack subkey name is the Client or Full key name plus the 1041
                // suffix. When dotNetTypekeyName is "", the name is just the suffix under the
                // version key itself.
                ndpVKey = versionKey.OpenSubKey(dotNetTypekeyName + ConstDefine.SMS_A00_REGKEY_1041_STR);

                // For keys starting with the 3.0 name, a second subkey name with the setup form of
                // the suffix is tried when the first is missing.
                if (ndpVKey == null && versionKeyName.StartsWith(ConstDefine.SMS_A00_REGKEY_V30_STR))
                {
                        ndpVKey = versionKey.OpenSubKey(dotNetTypekeyName + ConstDefine.SMS_A00_REGKEY_SETUP1041_STR);
                }

                if (ndpVKey != null)
                {
                    if(ndpVKey.GetValue(ConstDefine.SMS_A00_REGKEY_INSTALL_STR, "0").ToString() == "1")
                    {
                        verStr = ndpVKey.GetValue(ConstDefine.SMS_A00_REGKEY_VERSION_STR, "").ToString();           // version
                        sevicePackStr = ndpVKey.GetValue(ConstDefine.SMS_A00_SEVICEPACK_STR.Trim(), "").ToString(); // service pack

                        // "1041"が言語バージョン
                        if (versionKeyName == ConstDefine.SMS_A00_REGKEY_V11_STR || 
                            versionKeyName == ConstDefine.SMS_A00_REGKEY_V20_STR || 
                            versionKeyName == ConstDefine.SMS_A00_REGKEY_V30_STR || 
                            versionKeyName == ConstDefine.SMS_A00_REGKEY_V35_STR)
                        {
                            // For 1.1, 2.0, 3.0 and 3.5, a service pack of "0" means no service
                            // pack and is dropped from the text.
                            if (sevicePackStr == "0")
                            {
                                sevicePackStr = "";
                            }
                        }

                        // The line has the service pack part, the version in brackets, both or
                        // neither, depending on which values are non-empty.
                        if (verStr != "" && sevicePackStr != "")
                        {
                            retStr = ConstDefine.STR_LANG_PACK_TITLE + ConstDefine.SMS_A00_SEVICEPACK_STR + sevicePackStr + "  (" + verStr + ")\r\n";
                        }
                        else if (verStr == "" && sevicePackStr != "")
                        {
                            retStr = ConstDefine.STR_LANG_PACK_TITLE + ConstDefine.SMS_A00_SEVICEPACK_STR + sevicePackStr + "\r\n";
                        }
                        else if (verStr != "" && sevicePackStr == "")
                        {
                            retStr = ConstDefine.STR_LANG_PACK_TITLE + "  (" + verStr + ")\r\n";
                        }
                        else
                        {
                            retStr = ConstDefine.STR_LANG_PACK_TITLE + "\r\n";
                        }
                    }
                    ndpVKey.Close();
                }
                return retStr;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return retStr;
            }
            finally
            {
                if (ndpVKey != null)
                {
                    ndpVKey.Close();
                }
            }
        }

        /// <summary>
        /// OSのバージョン取得
        /// </summary>
        /// <param name="remoteName">string(Remote MachineName)</param>
        /// <returns>OSのバージョン情報を含んだ文字列</returns>
        private string GetOSversionFromRegistry(string remoteName)
        {
            string retStr = "";
            RegistryKey osKey = null;
            RegistryKey cpuKey = null;
            string prodName = "";
            string verInfo = "";
            string arcInfo = "";

            try
            {
                // Reads the product name, release id and CPU architecture. The text has the form
                // "product arch Version id", and Trim removes the gaps left by missing parts.
                osKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine,remoteName)
                        .OpenSubKey(ConstDefine.SUB_KEY_OS_INFO);

                if (osKey != null)
                {
                    verInfo = osKey.GetValue(ConstDefine.SMS_A00_REGKEY_RELEASEID_STR, "").ToString();
                    prodName = osKey.GetValue(ConstDefine.SMS_A00_REGKEY_PRODUCTNAME_STR, "").ToString();

                    cpuKey = RegistryKey.OpenRemoteBaseKey(RegistryHive.LocalMachine, remoteName)
                            .OpenSubKey(ConstDefine.SUB_KEY_CPU_INFO);
                    if (cpuKey != null)
                    {
                        arcInfo = cpuKey.GetValue(ConstDefine.SMS_A00_REGKEY_PROCESSOR_ARCHITECTURE_STR, "").ToString();
                        // Any architecture value containing the 64 marker is shown as the 64-bit
                        // text. Any other non-empty value is shown as 32-bit, and an empty value
                        // adds nothing.
                        if (arcInfo.Contains(ConstDefine.SMS_A00_64_STR))
                        {
                            arcInfo = ConstDefine.SMS_A00_64BIT_STR;
                        }
                        else if (arcInfo != "")
                        {
                            arcInfo = ConstDefine.SMS_A00_32BIT_STR;
                        }
                    }

                    if (!String.IsNullOrEmpty(verInfo))
                    {
                        retStr = (prodName + " " + arcInfo + " Version " + verInfo).Trim();
                    }
                    else
                    {
                        retStr = (prodName + " " + arcInfo).Trim();
                    }
                }
                return retStr;
            }
            catch (Exception)
            {
                // Any failure, such as an unreachable host, gives an empty OS string, so detection
                // goes on without OS details and without the x64 1.1 probe.
                return "";
            }
            finally
            {
                if(cpuKey != null)
                {
                    cpuKey.Close(); 
                }
                if (osKey != null)
                {
                    osKey.Close();
                }
            }
        }

        /// <summary>
        /// キャンセルボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetect_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Works only on the detection tab and only while a run holds cts. At other times the
            // shortcut does nothing.
            if (RibbonMain.SelectedIndex == 0)
            {
                if (cts != null)
                {
                    cts.Cancel();
                }
            }
        }

        #region JSONデータ読み書きのためのメソッド群

        // データバインディング
        /// <summary>
        /// JSON => C#オブジェクトにデシリアライズ 
        /// </summary>
        /// <param name="jsonString"> json文字列</param>
        /// <param name="t">型情報（クラスのの型の取得は、typeof(classname)で）</param>
        /// <returns>Object
        /// C#上でのオブジェクトは、as C#型で変換してね</returns>
        static private object GetObjectFromJson(string jsonString, Type t)
        {
            // The string is encoded as UTF-16 bytes for the serializer. The caller casts the
            // returned object to the type passed in t.
            DataContractJsonSerializer jsonSer = new DataContractJsonSerializer(t);
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(jsonString));
            return jsonSer.ReadObject(ms);
        }

        /// <summary>
        /// データバインド処理サブルーチン (別に関数である必要はないけど)
        /// </summary>
        /// <returns></returns>
        private bool makeDataGridList()
        {
            try
            {
                // Binding straight to rivModel.Items means edits, row additions and row deletions
                // in the grid change that collection directly.
                dataGridRemoteList.ItemsSource = rivModel.Items;
                dataGridRemoteList.HorizontalScrollBarVisibility = ScrollBarVisibility.Visible;
                dataGridRemoteList.CanUserAddRows = true;
                dataGridRemoteList.CanUserDeleteRows = true;
                dataGridRemoteList.CanUserSortColumns = false;
                dataGridRemoteList.SelectionMode=DataGridSelectionMode.Extended;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        #endregion

        /// <summary>
        /// JSON形式のリモートPCなどを定義したファイル[~.rpcs]をDatagridに紐づけるためのボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDataBind_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (RibbonMain.SelectedIndex != 1)
                {
                    return;
                }

                // Picking a file only records its path through AppConfigXml. The grid is rebound
                // to rivModel.Items whether or not the dialog was confirmed.
                OpenFileDialog of = new OpenFileDialog();

                of.FilterIndex = 1;
                of.ReadOnlyChecked = true;
                of.RestoreDirectory = true;
                of.Filter = ConstDefine.SMS_A01_JSON_FILE_EXTENSION_STR;

                string _jsonFilePath = "";
                if (of.ShowDialog() == true)
                {
                    _jsonFilePath = of.FileName;
                    AppConfigXml appConfig = AppConfigXml.Instance;
                    appConfig.UpdateXmlJsonFilePath(_jsonFilePath);
                }
                makeDataGridList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// DatagridViewのActive表示を見た目チェックマーク表示に切り替えるメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridRemoteList_AutoGeneratingColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
        {
            try
            {
                // Each property of the item type becomes a column. Enable is shown first as the
                // checkbox column, and Name is second and fills the remaining width. Any other
                // property raises an exception that the catch turns into a message box.
                switch (e.PropertyName)
                {
                    case "Enable":
                        e.Column.Header = ConstDefine.SMS_A01_COL_HEADER_00_STR;
                        e.Column.DisplayIndex = 0;
                        break;
                    case "Name":
                        e.Column.Header = ConstDefine.SMS_A01_COL_HEADER_01_STR;
                        e.Column.DisplayIndex = 1;
                        e.Column.Width = new DataGridLength(100, DataGridLengthUnitType.Star);
                        break;
                    default:
                        throw new InvalidOperationException();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        ///  JSON形式のリモートPCなどを定義したファイル[~.rpcs]に保存するためのボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveJsonData_Click(object sender, RoutedEventArgs e)
        {
            if (RibbonMain.SelectedIndex != 1)
            {
                return;
            }

            // With no current file path, saving falls through to the Save As dialog so the user
            // picks a file.
            if (rivModel.JsonFilePath.Trim() == "")
            {
                btnSaveAsJsonData_Click(sender, e);
                return;
            }
            // Assigns the grid's bound collection back to rivModel.Items, so what happens on save
            // is left to that setter.
            rivModel.Items = (ObservableCollection<RemoteInfoModel.RemoteInfo>)dataGridRemoteList.ItemsSource;
        }

        /// <summary>
        /// JSON形式のリモートPCなどを定義したファイル[~.rpcs]に保存するためのボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveAsJsonData_Click(object sender, RoutedEventArgs e)
        {
            if (RibbonMain.SelectedIndex != 1)
            {
                return;
            }

            SaveFileDialog sf = new SaveFileDialog();

            sf.FilterIndex = 1;
            sf.RestoreDirectory = true;
            sf.Filter = ConstDefine.SMS_A01_JSON_FILE_EXTENSION_STR;

            string _jsonFilePath = "";

            if (sf.ShowDialog() == true)
            {
                // The chosen path is stored in the app config before the collection is assigned
                // back, so the model sees the new path by the time its Items setter runs.
                _jsonFilePath = sf.FileName;                                        // 保存が容認されたら
                AppConfigXml appConfig = AppConfigXml.Instance;
                appConfig.UpdateXmlJsonFilePath(_jsonFilePath);
                rivModel.Items = (ObservableCollection<RemoteInfoModel.RemoteInfo>)dataGridRemoteList.ItemsSource;
            }
        }

        /// <summary>
        ///  Datagridの右クリックメニューのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmenuDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                if (RibbonMain.SelectedIndex != 1 || dataGridRemoteList.SelectedItems.Count < 1)
                {
                    return;
                }

                if (MessageBox.Show(ConstDefine.SMS_COM_CONFIRM_DELETE_ALL_COL_MSG,
                                        ConstDefine.SMS_COM_TITLE_CONFIRM_MSG,
                                        MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                {
                    return;
                }

                // Selected rows are turned into their positions in the grid. Sorting in descending
                // order removes higher positions first, so lower positions stay valid. For
                // example, selecting positions 1 and 3 removes 3 and then 1.
                int[] indexArr = dataGridRemoteList.SelectedItems.OfType<RemoteInfoModel.RemoteInfo>()
                                                                    .Select(i => dataGridRemoteList.Items.IndexOf(i))
                                                                    .ToArray();
                Array.Sort(indexArr);
                Array.Reverse(indexArr);

                ObservableCollection<RemoteInfoModel.RemoteInfo> rInfos = (ObservableCollection<RemoteInfoModel.RemoteInfo>)dataGridRemoteList.ItemsSource;

                foreach (int i in indexArr)
                {
                    rInfos.RemoveAt(i);
                }
                dataGridRemoteList.ItemsSource = rInfos;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

         /// <summary>
        /// Datagrid上でDeleteキーが押された時の確認ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridRemoteList_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                // Setting Handled stops the grid's built-in row delete when the list tab is not
                // active, nothing is selected, or the user cancels. Otherwise the key goes on to
                // the grid, which deletes the rows because CanUserDeleteRows is set.
                if (RibbonMain.SelectedIndex != 1 || dataGridRemoteList.SelectedItems.Count < 1)
                {
                    e.Handled = true;
                    return;
                }

                if (MessageBox.Show(ConstDefine.SMS_COM_CONFIRM_DELETE_ALL_COL_MSG,
                                        ConstDefine.SMS_COM_TITLE_CONFIRM_MSG,
                                        MessageBoxButton.OKCancel) != MessageBoxResult.OK)
                {
                    e.Handled = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Active表示セルをクリックしたらチェックボックスの状態も反応させるため
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridRemoteList_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // A click on the checkbox column flips both the bound Enable flag and the
                // checkbox, so one click changes the state without first entering edit mode.
                var dg = (DataGrid)sender;
                var dgc = dg.CurrentColumn;
                if ((string)dgc.Header == ConstDefine.SMS_A01_COL_HEADER_00_STR)
                {
                    var chk = (CheckBox)dg.CurrentColumn.GetCellContent(dataGridRemoteList.SelectedItem);
                    int selBox = dataGridRemoteList.SelectedIndex;
                    if (chk.IsChecked.Value)
                    {
                        ((ObservableCollection<RemoteInfoModel.RemoteInfo>)dataGridRemoteList.ItemsSource)[selBox].Enable = false;
                        chk.IsChecked = false;
                    }
                    else
                    {
                        ((ObservableCollection<RemoteInfoModel.RemoteInfo>)dataGridRemoteList.ItemsSource)[selBox].Enable = true;
                        chk.IsChecked = true;
                    }

                    // Moving focus one cell to the right takes focus off the checkbox cell, so the
                    // next click on it toggles again.
                    dg.Focus();
                    var tr = new TraversalRequest(FocusNavigationDirection.Right);
                    dg.MoveFocus(tr);
                }
            }
            catch { }
        }

        private void rMenuItemExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// フルスクリーン表示ボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFullScrenn_Click(object sender, RoutedEventArgs e)
        {
            if (RibbonMain.SelectedIndex != 2)
            {
                return;
            }

            // The full-screen check window has no border, cannot be resized, uses the same
            // background brush as the tab preview, and is shown modally after the notice message.
            var f = new WindowDeadPixcelCheck();
            f.WindowStyle = WindowStyle.None;
            f.WindowState = WindowState.Maximized;
            f.ResizeMode = ResizeMode.NoResize;
            f.Background = gridTabItemDeadPixcel.Background;

            MessageBox.Show(ConstDefine.SMS_A02_TRANSITION_FULLSCREEN_MSG);

            f.ShowDialog();
        }

        /// <summary>
        /// 背景色選択ボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSetupBackColor_Click(object sender, RoutedEventArgs e)
        {
            if (RibbonMain.SelectedIndex != 2)
            {
                return;
            }

            // The WinForms color dialog gives a System.Drawing.Color, and its A, R, G and B bytes
            // are copied into a WPF color.
            System.Windows.Forms.ColorDialog cd = new System.Windows.Forms.ColorDialog();
            if (cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Drawing.Color dColor = cd.Color;
                var sc = new SolidColorBrush(System.Windows.Media.Color.FromArgb(dColor.A, dColor.R, dColor.G, dColor.B));
                gridTabItemDeadPixcel.Background = sc;
               AppConfigXml xmlConf = AppConfigXml.Instance;
               // SolidColorBrush.ToString gives "#AARRGGBB", which is the 9-character form that
               // getArgbColorFromHexString reads back at the next load.
               xmlConf.DeadPixcelBackColor = sc.ToString();
            }
        }
        /// <summary>
        /// #ffff00ff 文字列を分解し、Color型を返します
        /// </summary>
        /// <param name="s">string型</param>
        /// <returns>Color型</returns>
        System.Windows.Media.Color getArgbColorFromHexString(string s)
        {
            try
            {
                // Only the "#AARRGGBB" form is accepted. For example, "#FF102030" gives A=0xFF,
                // R=0x10, G=0x20 and B=0x30. Any other length, or any bad hex pair, shows a
                // message and returns the fixed opaque color below.
                if (s.Length != 9)
                {
                    throw new Exception(ConstDefine.SMS_COM_NOTFOUND_CONFIGFILE_WNG);
                }

                byte aa = System.Convert.ToByte(s.Substring(1, 2), 16);
                byte rr = System.Convert.ToByte(s.Substring(3, 2), 16);
                byte gg = System.Convert.ToByte(s.Substring(5, 2), 16);
                byte bb = System.Convert.ToByte(s.Substring(7, 2), 16);

                return System.Windows.Media.Color.FromArgb(aa, rr, gg, bb);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return System.Windows.Media.Color.FromArgb(0xff,0x00,0x00,0x40);
            }
        }

        /// <summary>
        /// バージョン情報表示ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbnInfoButton_Click(object sender, RoutedEventArgs e)
        {
            ViewAboutMe f = new ViewAboutMe();
            f.ShowDialog();
        }

        /// <summary>
        /// コピーボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            if (RibbonMain.SelectedIndex != 0)
            {
                return;
            }

            // Copies the report as plain text, and only when it has visible content, so an empty
            // report leaves the clipboard unchanged.
            var flowDoc = rtxtReport.Document;
            var tRange = new TextRange(flowDoc.ContentStart, flowDoc.ContentEnd);

            string tmpStr = tRange.Text;
            if (tmpStr.Trim() != "")
            {
                Clipboard.SetText(tmpStr);
            }
        }

        /// <summary>
        /// クリアボタンのハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            if (RibbonMain.SelectedIndex != 0)
            {
                return;
            }

            var flowDoc = rtxtReport.Document;
            var tRange = new TextRange(flowDoc.ContentStart, flowDoc.ContentEnd);

            // Confirmation is asked only when the report has text. Replacing reportFlow also gives
            // the next run's DoWork an empty document.
            if (tRange.Text.Trim() != "" && 
                MessageBox.Show(ConstDefine.SMS_A00_CONFIRM_DELETE_DETECTED_REPORT_MSG, ConstDefine.SMS_COM_TITLE_CONFIRM_MSG, MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                reportFlow = new FlowDocument();
                rtxtReport.Document = reportFlow;               // reset detect report
            }
        }

        /// <summary>
        /// マニュアル開く
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void appMenuHelpManual_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // 待ち処理はしても無駄だよ
                if (procHelp != null) {
                    return;
                }

                procHelp = new System.Diagnostics.Process();
                procHelp.StartInfo.FileName = ConstDefine.SMS_A03_HELPFILE_PATH;
                procHelp.Exited += new EventHandler(proc_HelpExited);
                // Exited is raised only when EnableRaisingEvents is true. It is set before Start
                // so the exit is not missed.
                procHelp.EnableRaisingEvents = true;
                procHelp.Start();
                return;

            }
            catch (Exception inner)
            {
                System.Windows.MessageBox.Show(inner.Message);
                // Disposes the process object from the failed launch and clears procHelp, so a
                // later request can try again.
                proc_HelpExited(sender, e);
            }

        }

        /// <summary>
        /// マニュアル終了検知(自動ハンドラ)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void proc_HelpExited(object sender, EventArgs e)
        {
            // ちゃんと書いてあげないと必ずゾンビプロセスに付きまとわれるよ！
            procHelp.Dispose();     // ゾンビプロセス防止
            // Clearing the field lets appMenuHelpManual_Click start a new viewer. Unless
            // SynchronizingObject is set, Exited runs on a thread pool thread.
            procHelp = null;        // ゾンビプロセス防止
        }

        // ウインドウクロージングイベントのハンドラ
        private void viewMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // If the help viewer is still open, it is asked to close its main window along with
            // this window.
            if (procHelp !=null)
            {
                procHelp.CloseMainWindow();
            }
        }
    }
}
