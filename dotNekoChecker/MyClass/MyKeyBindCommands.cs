using System.Windows.Input;

namespace dotNekoChecker.MyClass
{
    ///<summary>
    /// 名称       ：KeyBindCommandクラス
    /// 処理説明    ：KeyBind用のコマンドの定義
    ///</summary>
    internal class MyKeyBindCommands
    {
        ///<summary>
        /// 検出開始
        ///</summary>
        public static RoutedUICommand Start
            = new RoutedUICommand("検出開始", "Start", typeof(MyKeyBindCommands),
                new InputGestureCollection() { 
                        new KeyGesture(Key.F5) }
            ); // F5 

        ///<summary>
        /// 検出キャンセル
        ///</summary>
        public static RoutedUICommand Cancel
            = new RoutedUICommand("検出キャンセル", "Cancel", typeof(MyKeyBindCommands),
                new InputGestureCollection() { 
                        new KeyGesture(Key.F5, ModifierKeys.Shift) }
            ); // Shift+F5

        ///<summary>
        /// 選択行の削除
        ///</summary>
        public static RoutedUICommand Delete
            = new RoutedUICommand("選択行の削除", "Delete", typeof(MyKeyBindCommands),
                new InputGestureCollection() { 
                        new KeyGesture(Key.Delete)} 
            );  //Delete

        ///<summary>
        /// クリップボードにコピー
        ///</summary>
        public static RoutedUICommand Copy
            = new RoutedUICommand("クリップボードにコピー", "Copy", typeof(MyKeyBindCommands),
                new InputGestureCollection() { 
                        new KeyGesture(Key.C, ModifierKeys.Control) }
            );  //Ctrl+C

        ///<summary>
        /// 検出結果の消去
        ///</summary>
        public static RoutedUICommand Clear
            = new RoutedUICommand("検出結果の消去", "Clear", typeof(MyKeyBindCommands),
                new InputGestureCollection() { 
                        new KeyGesture(Key.E, ModifierKeys.Control) }
            );  //Ctrl+E 

        ///<summary>
        /// フルスクリーン
        ///</summary>
        public static RoutedUICommand FullScreen
            = new RoutedUICommand("フルスクリーン", "FullScreen", typeof(MyKeyBindCommands),
                new InputGestureCollection() { 
                        new KeyGesture(Key.F11) }
            ); //  F11

        ///<summary>
        /// 背景色の設定
        ///</summary>
        public static RoutedUICommand ColorPicker
            = new RoutedUICommand("背景色の設定", "ColorPicker", typeof(MyKeyBindCommands),
                new InputGestureCollection() { 
                        new KeyGesture(Key.F12) }
            ); // F12

        ///<summary>
        /// ヘルプマニュアル
        ///</summary>
        public static RoutedUICommand Help
            = new RoutedUICommand("ヘルプマニュアル", "Help", typeof(MyKeyBindCommands),
                new InputGestureCollection() { 
                        new KeyGesture(Key.F1) }
            ); // F1

    }
}
