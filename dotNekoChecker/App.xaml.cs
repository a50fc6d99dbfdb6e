using System.Windows;
using dotNekoChecker.MyClass;

namespace dotNekoChecker
{
    /// <summary>
    /// App.xaml の相互作用ロジック
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// MainWindow を開く前に作業フォルダを作成する。作成できないときは終了する。
        /// </summary>
        public App()
        {
            if (!CommonUtil.initApp())
            {
                // 起動処理(StartupUri)はシャットダウン中なら実行されない
                Shutdown();
            }
        }
    }
}
