using System.Windows;
using dotNekoChecker.MyClass;

namespace dotNekoChecker
{
    /// <summary>
    /// ViewAboutMe.xaml の相互作用ロジック
    /// </summary>
    public partial class ViewAboutMe : Window
    {
        /// <summary>
        /// バージョン情報を AboutMeViewModel から表示する。
        /// </summary>
        public ViewAboutMe()
        {
            InitializeComponent();
            DataContext = AboutMeViewModel.Instance;
        }

        /// <summary>
        /// OKボタンでダイアログを閉じる。
        /// </summary>
        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
