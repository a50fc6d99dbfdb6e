/*
 * Shows a window containing only the background colour its caller set, and closes it when the user
 * presses Escape or picks the context-menu item, returning to the previous screen.
 */
using System.Windows;
using System.Windows.Input;

namespace dotNekoChecker
{
    /// <summary>
    /// WindowDeadPixcelCheck.xaml の相互作用ロジック
    /// </summary>
    public partial class WindowDeadPixcelCheck : Window
    {
        /// <summary>
        /// 呼び出し元が設定した背景色だけを表示する。
        /// </summary>
        public WindowDeadPixcelCheck()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Escキーで元の画面に戻る。
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Every other key is ignored, so Escape is the only key that closes the window.
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// 右クリックメニューで元の画面に戻る。
        /// </summary>
        private void menuItemClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
