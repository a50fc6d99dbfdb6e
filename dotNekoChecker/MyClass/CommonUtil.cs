/*
 * Sets up the per-user working folders, reads and writes an XML settings file, exposes assembly
 * metadata for an about screen, and loads and saves a list of remote entries as JSON.
 * CommonUtil.getUserCurrentDir supplies the base folder that both initApp and the AppConfigXml
 * singleton build on, and the settings file path is fixed when that singleton is first created.
 * RemoteInfoModel asks AppConfigXml for the JSON path, reads that file into an observable
 * collection, and writes the collection back as JSON text when Items is assigned.
 * RemoteInfoViewModel builds a fresh model on each property access, so every read goes back to the
 * files. ModelBase keeps per-property error text for WPF validation, and MyKeyBindCommands holds
 * static routed commands with their key gestures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Diagnostics;
using System.Xml.Linq;

namespace dotNekoChecker.MyClass
{
    /// <summary>
    /// Static helpers for the per-user working folder; initApp depends on getUserCurrentDir for its
    /// base path.
    /// </summary>
    public static class CommonUtil
    {       
        /// <summary>
        /// Creates the roaming base folder plus its data and log subfolders, and returns false
        /// after showing an error box if any step throws. If getUserCurrentDir fails it returns "",
        /// and creating a folder from an empty path throws ArgumentException, which lands in the
        /// catch and yields false.
        /// </summary>
        public static bool initApp()
        {
            // ストップウォッチで初期化にかかった時間を計測する
            Stopwatch sw = new Stopwatch();
            try
            {
                sw.Start();
                // Subfolders are joined with a literal backslash, which works because the
                // ApplicationData branch of getUserCurrentDir returns a path without a trailing
                // separator.
                string smsAppDir = CommonUtil.getUserCurrentDir(SmsAppFolder.ApplicationData);
                if (!Directory.Exists(smsAppDir))
                {
                    Directory.CreateDirectory(smsAppDir);
                }
                if (!Directory.Exists(smsAppDir + @"\data"))
                {
                    Directory.CreateDirectory(smsAppDir + @"\data");
                }
                if (!Directory.Exists(smsAppDir + @"\log"))
                {
                    Directory.CreateDirectory(smsAppDir + @"\log");
                }
                return true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("アプリケーションの起動を終了します。\r\n理由：作業用のフォルダが作成できませんでした。", "エラー");
                return false;
            }
            finally
            {
                sw.Stop();
            }
        }

        /// <summary>
        /// Works in two passes: the first picks the base special folder, and the second decides
        /// whether to append the application subpath. Only ApplicationData gets the fixed two-level
        /// subpath ending in dotNekoChecker. LocalApplicationData and LocalApplicationDataTemp both
        /// return the bare local application data folder with nothing appended. Any exception
        /// yields "" instead of propagating.
        /// </summary>
        public static string getUserCurrentDir(SmsAppFolder saf)
        {

            string AppDirName = "dotNekoChecker";
            string SubDirName = null;
            try
            {
                // A value outside the enum, such as (SmsAppFolder)5, falls into default and is
                // treated like the local variants.
                switch (saf)
                {
                    case SmsAppFolder.ApplicationData:
                        SubDirName =
                            Environment.GetFolderPath(
                                Environment.SpecialFolder.ApplicationData);
                        break;
                    case SmsAppFolder.LocalApplicationData:
                    case SmsAppFolder.LocalApplicationDataTemp:
                    default:
                        SubDirName =
                            Environment.GetFolderPath(
                                Environment.SpecialFolder.LocalApplicationData);
                        break;
                }
                switch (saf)
                {
                    case SmsAppFolder.ApplicationData:
                        SubDirName =
                            SubDirName + "\\AlneTra\\" + AppDirName;
                        break;
                    case SmsAppFolder.LocalApplicationData:
                    case SmsAppFolder.LocalApplicationDataTemp:
                    default:
                        // Gives the local variants a non-null return.
                        SubDirName = SubDirName ?? "";
                        break;
                }
                return SubDirName;
            }
            catch
            {
                return "";
            }
        }
    }
    /// <summary>
    /// Selects which base folder getUserCurrentDir returns; LocalApplicationDataTemp resolves
    /// exactly like LocalApplicationData.
    /// </summary>
    public enum SmsAppFolder
    {
        ApplicationData = 0,
        LocalApplicationData = 1,
        LocalApplicationDataTemp = 2,
    }
    /// <summary>
    /// Holds one MyAssembllyInfo, created in the constructor, and hands out that same instance on
    /// every read.
    /// </summary>
    public class AboutMeModel
    {
        private MyAssembllyInfo _MyAssembllyInfo;

        public AboutMeModel()
        {
            _MyAssembllyInfo = new MyAssembllyInfo();
        }

        public MyAssembllyInfo MyAssembllyInfo
        {
            get { return _MyAssembllyInfo; }
        }
    }
    /// <summary>
    /// Reads the descriptive attributes of the assembly that contains this class. The lookup uses
    /// reflection each time a property is read, and nothing is cached beyond the Assembly
    /// reference.
    /// </summary>
    public class MyAssembllyInfo
    {
        /// <summary>
        /// 対象となるアセンブリを取得(プログラムの本体が対象)します。
        /// </summary>
        private System.Reflection.Assembly _MyAssembly;

        /// <summary>
        /// メインとなるアセンブリ属性を取得する。
        /// </summary>
        public MyAssembllyInfo()
        {
            // Version reads this stored field, while the attribute properties go back through
            // MyAssembly; both resolve to the same assembly.
            _MyAssembly = MyAssembly;
        }

        #region プロパティ
        /// <summary>
        /// アセンブリのタイトルを取得します。
        /// </summary>
        public string Title
        {
            get
            {
                // Requires the assembly to carry AssemblyTitleAttribute. When it is absent,
                // GetCustomAttribute returns null and reading Title throws NullReferenceException.
                // The other attribute properties below follow the same pattern.
                var attribute = (System.Reflection.AssemblyTitleAttribute)MyCustomAttribute(typeof(System.Reflection.AssemblyTitleAttribute));
                return attribute.Title;
            }
        }

        /// <summary>
        /// アセンブリの製品情報を取得します。
        /// </summary>
        public string Product
        {
            get
            {
                var attribute = (System.Reflection.AssemblyProductAttribute)MyCustomAttribute(typeof(System.Reflection.AssemblyProductAttribute));
                return attribute.Product;
            }
        }

        /// <summary>
        /// アセンブリの著作権情報を取得します。
        /// </summary>
        public string Copyright
        {
            get
            {
                var attribute = (System.Reflection.AssemblyCopyrightAttribute)MyCustomAttribute(typeof(System.Reflection.AssemblyCopyrightAttribute));
                return attribute.Copyright;
            }
        }

        /// <summary>
        /// アセンブリの会社情報を取得します。
        /// </summary>
        public string Company
        {
            get
            {
                var attribute = (System.Reflection.AssemblyCompanyAttribute)MyCustomAttribute(typeof(System.Reflection.AssemblyCompanyAttribute));
                return attribute.Company;
            }
        }

        /// <summary>
        ///  アセンブリの説明を取得します。
        /// </summary>
        public string Description
        {
            get
            {
                var attribute = (System.Reflection.AssemblyDescriptionAttribute)MyCustomAttribute(typeof(System.Reflection.AssemblyDescriptionAttribute));
                return attribute.Description;
            }
        }

        /// <summary>
        /// バージョンを取得します。
        /// </summary>
        public string Version
        {
            get
            {
                // Comes from the assembly name rather than from an attribute, so it reflects
                // AssemblyVersion, not AssemblyFileVersion.
                return _MyAssembly.GetName().Version.ToString();
            }
        }
        #endregion

        #region "関数"
        /// <summary>
        /// カスタム属性一般のデータを返します。
        /// </summary>
        private System.Attribute MyCustomAttribute(Type aType)
        {
            // Returns the single attribute of the given type, or null if there is none; it throws
            // AmbiguousMatchException if more than one is applied.
            return System.Attribute.GetCustomAttribute(MyAssembly, aType);
        }
        /// <summary>
        /// 対象となるアセンブリ (このプログラムの本体) を取得します。
        /// </summary>
        private System.Reflection.Assembly MyAssembly
        {
            get
            {
                // Returns the assembly that contains this code.
                return System.Reflection.Assembly.GetExecutingAssembly();
            }
        }
        #endregion
    }

    /// <summary>
    /// Shared view model for the about screen. Each property forwards to MyAssembllyInfo, so every
    /// binding read repeats the reflection lookup.
    /// </summary>
    internal class AboutMeViewModel : ModelBase
    {
        private static AboutMeViewModel _mInstance;
        private AboutMeModel am = new AboutMeModel();

        /// <summary>
        /// シングルトン・パターンを適用する。
        /// </summary>
        private AboutMeViewModel()
        { }
        /// <summary>
        /// Created lazily on the first read and reused afterwards; the null check takes no lock.
        /// </summary>
        public static AboutMeViewModel Instance
        {
            get
            {
                if (_mInstance == null)
                {
                    _mInstance = new AboutMeViewModel();
                }
                return _mInstance;
            }
        }
        public MyAssembllyInfo AssembleInfo { get { return am.MyAssembllyInfo; } }

        public string Title { get { return am.MyAssembllyInfo.Title; } }

        public string Product { get { return am.MyAssembllyInfo.Product; } }
        public string Copyright { get { return am.MyAssembllyInfo.Copyright; } }
        public string Company { get { return am.MyAssembllyInfo.Company; } }
        public string Description { get { return am.MyAssembllyInfo.Description; } }
        public string Version { get { return am.MyAssembllyInfo.Version; } }
    }
    /// <summary>
    /// Singleton over the per-user XML settings file. Each reader loads the file from disk again
    /// instead of keeping the parsed tree, so edits made outside are seen on the next call. Each
    /// writer loads, changes and saves the whole file.
    /// </summary>
    internal class AppConfigXml
    {
        public class AppConfig
        {
            /// <summary>
            /// These nested shapes mirror the layout built by AppConfigsElementXml: JsonPath,
            /// DeadPixcelBackColor, and WindowSize with Width and Height.
            /// </summary>
            public string JsonFilePath { get; set; }
            public string DeadPixcelBackColor { get; set; }
            public AppWindowSize WindowSize { get; set; }

        }
        public class AppWindowSize
        {
            public int Width { get; set; }
            public int Height { get; set; }

        }

        #region フィールド

        private static AppConfigXml _mInstance;
        /// <summary>
        /// In-memory copies of the last values read from or written to the file.
        /// </summary>
        string _jsonFilePath = "";
        string _DeadPixcelBackColor = "";
        /// <summary>
        /// Constant holder obtained from its own singleton; it supplies the settings file name and
        /// the default background colour.
        /// </summary>
        SmsConstDefine.ConstDefine ConstDefine = SmsConstDefine.ConstDefine.Instance;
        string _appConfPath = "";
        #endregion

        #region 初期化とシングルトン・パターンの適用

        /// <summary>
        /// シングルトン・パターンを適用する。
        /// </summary>
        AppConfigXml()
        {
            string tAppDir = CommonUtil.getUserCurrentDir(SmsAppFolder.ApplicationData);
            // The settings path is fixed once, here. If getUserCurrentDir returned "", the path
            // becomes a backslash plus the file name, which resolves against the root of the
            // current drive.
            _appConfPath = tAppDir + @"\" + ConstDefine.APPCONF_XML_FILE_NAME;
        }
        /// <summary>
        /// インスタンスのプロパティ
        /// </summary>
        public static AppConfigXml Instance
        {
            get
            {
                // Lazy creation without a lock; the first read also fixes _appConfPath.
                if (_mInstance == null)
                {
                    _mInstance = new AppConfigXml();
                }
                return _mInstance;
            }
        }
        #endregion

        /// <summary>
        /// XML構造体定義
        /// </summary>
        private System.Xml.Linq.XElement AppConfigsElementXml()
        {
            // Default tree written to a new settings file: an empty JsonPath, the default
            // background colour, and a window size of 0 by 0. The root element is AppConfigs, so
            // XElement.Load returns that element itself and the readers search below it.
            return new System.Xml.Linq.XElement("AppConfigs",
                new System.Xml.Linq.XElement("JsonPath", ""),
                new System.Xml.Linq.XElement("DeadPixcelBackColor", ConstDefine.DEAD_PIXCEL_BACK_COLOR),
                new System.Xml.Linq.XElement("WindowSize",
                    new System.Xml.Linq.XElement("Width", 0),
                    new System.Xml.Linq.XElement("Height", 0)
               ));
        }

        /// <summary>
        /// Loads both stored values into the fields and returns true. It falls back if the file is
        /// missing or unreadable, or if either element is absent, because ElementAt(0) on an empty
        /// sequence throws ArgumentOutOfRangeException. On that fallback it resets to an empty path
        /// and the default colour, shows the exception message and returns false. Unlike the
        /// DeadPixcelBackColor getter, it never creates the file.
        /// </summary>
        public bool GetAppConfXml()
        {
            try
            {
                System.Xml.Linq.XElement appconfig = System.Xml.Linq.XElement.Load(_appConfPath);

                // Descendants searches every depth, so a JsonPath nested anywhere under the root
                // would match; the first one in document order wins.
                IEnumerable<System.Xml.Linq.XElement> addr = from p in appconfig.Descendants("JsonPath")
                                                             select p;

                _jsonFilePath = addr.ElementAt(0).Value;

                addr = from p in appconfig.Descendants("DeadPixcelBackColor")
                       select p;

                _DeadPixcelBackColor = addr.ElementAt(0).Value;

                return true;
            }
            catch (Exception e)
            {
                _jsonFilePath = "";
                _DeadPixcelBackColor = ConstDefine.DEAD_PIXCEL_BACK_COLOR;
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /// <summary>
        /// conf.xmlファイルから「JsonPath」要素の値を読み込む
        /// </summary>
        public string GetAppConfXmlJsonFilePath()
        {
            // Re-reads only JsonPath. On failure it shows the message and returns "", but unlike
            // GetAppConfXml it leaves _jsonFilePath at its previous value. RemoteInfoModel calls
            // this from its constructor and from its JsonFilePath getter, so a missing settings
            // file shows a message box each time.
            try
            {
                System.Xml.Linq.XElement appconfig = System.Xml.Linq.XElement.Load(_appConfPath);

                IEnumerable<System.Xml.Linq.XElement> addr = from p in appconfig.Descendants("JsonPath")
                                                             select p;

                _jsonFilePath = addr.ElementAt(0).Value;

                return _jsonFilePath;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return "";
            }
        }

        /// <summary>
        /// conf.xmlファイルを作成する
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public bool WriteXmlFile(string fname)
        {
            // Creates or overwrites fname with the default tree, replacing any values already
            // stored there. It returns false after a message box if saving fails, for example when
            // the target folder does not exist.
            try
            {
                System.Xml.Linq.XDocument XmlData = new System.Xml.Linq.XDocument(
                    new System.Xml.Linq.XDeclaration("1.0", "utf-8", "true"),
                    new System.Xml.Linq.XComment("Chan APP Config Data File https://alnetra.com/"),
                    AppConfigsElementXml()
                    );

                XmlData.Save(fname);
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
        /// <summary>
        /// conf.xmlファイルの「JsonPath」要素の値を更新する
        /// </summary>
        /// <param name="fname"></param>
        /// <returns></returns>
        public bool UpdateXmlJsonFilePath(string fname)
        {
            // The parameter is the new JsonPath value, not a file; the file is always
            // _appConfPath. SetElementValue on the root replaces the text of the first JsonPath
            // child, or adds that child if it is missing, and a null value removes it. The field
            // changes only after the save succeeds.
            try
            {
                System.Xml.Linq.XElement appconfig = System.Xml.Linq.XElement.Load(_appConfPath);
                appconfig.SetElementValue("JsonPath", fname);
                appconfig.Save(_appConfPath);
                _jsonFilePath = fname;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Reading creates the settings file on demand, but writing assumes the file exists,
        /// because the setter's XElement.Load throws FileNotFoundException otherwise. On a new
        /// profile, a read or a WriteXmlFile call must come first.
        /// </summary>
        public string DeadPixcelBackColor
        {
            get
            {
                try
                {
                    // If WriteXmlFile fails, it has already shown its own message. The Load below
                    // then fails too, so the user sees two messages before the default colour is
                    // returned.
                    if (!File.Exists(_appConfPath))
                    {
                        // ファイルの作成
                        WriteXmlFile(_appConfPath);
                    }
                    System.Xml.Linq.XElement appconfig = System.Xml.Linq.XElement.Load(_appConfPath);

                    IEnumerable<System.Xml.Linq.XElement> addr = from p in appconfig.Descendants("DeadPixcelBackColor")
                                                                 select p;

                    _DeadPixcelBackColor = addr.ElementAt(0).Value;

                    return _DeadPixcelBackColor;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                    _DeadPixcelBackColor = ConstDefine.DEAD_PIXCEL_BACK_COLOR;
                    return _DeadPixcelBackColor;
                }
            }
            set
            {
                try
                {
                    // Uses the same load-modify-save sequence as UpdateXmlJsonFilePath. The cached
                    // field changes only after a successful save, and a failure is reported only
                    // by a message box, since a setter returns nothing.
                    System.Xml.Linq.XElement appconfig = System.Xml.Linq.XElement.Load(_appConfPath);
                    appconfig.SetElementValue("DeadPixcelBackColor", value);
                    appconfig.Save(_appConfPath);
                    _DeadPixcelBackColor = value;
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
            }
        }

        /// <summary>
        /// Appends an Employee element with ID 438 directly under the root, but only when no
        /// Employee child already has that ID, so repeated calls leave exactly one. Casting a
        /// missing ID element to int throws, which lands in the catch and returns false.
        /// </summary>
        public bool AddXmlItem(string fname, string key, object val)
        {
            try
            {
                System.Xml.Linq.XElement appconfig = System.Xml.Linq.XElement.Load(_appConfPath);
                // Employee要素の集合をLINQで取得する
                if (appconfig.Elements("Employee").Where(Employee => (int)Employee.Element("ID") == 438).Count() < 1)
                {
                    // Employee要素を作るサンプルコード
                    System.Xml.Linq.XElement oitema = new System.Xml.Linq.XElement("Employee",
                        new System.Xml.Linq.XElement("FirstName", "hanako"), //children
                        new System.Xml.Linq.XElement("LastName", "Suzuki"), //children
                        new System.Xml.Linq.XElement("ID", 438)
                    );
                    appconfig.Add(oitema);// XMLツリーに追加
                    appconfig.Save(_appConfPath);
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Removes every Employee child of the root whose ID is 438. It saves only when at least
        /// one element matched and returns true in both cases.
        /// </summary>
        public bool DeleteXmlItem(string fname, string key, object val)
        {
            try
            {
                System.Xml.Linq.XElement appconfig = System.Xml.Linq.XElement.Load(_appConfPath);

                // Employee要素集合取得のコードサンプル
                IEnumerable<System.Xml.Linq.XElement> employees = from p in appconfig.Elements("Employee")
                                                                  where (int)p.Element("ID") == 438
                                                                  select p;

                if (employees.Count() > 0)
                {
                    // Count() has already run the query once; Remove evaluates it again and
                    // detaches each matched element from the loaded tree, which the next line
                    // writes back.
                    employees.Remove();
                    appconfig.Save(_appConfPath);
                }
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }
    }
    /// <summary>
    /// Base for view models that report validation through IDataErrorInfo, which WPF bindings query
    /// when ValidatesOnDataErrors is set. Messages are keyed by property name, and at most one is
    /// kept per property.
    /// </summary>
    public class ModelBase : System.ComponentModel.IDataErrorInfo
    {
        private readonly Dictionary<string, string> _errors = new Dictionary<string, string>();

        /// <summary>
        /// Error is virtual, so a derived class can report a model-level error even when no
        /// property has one; HasErrors counts that case too.
        /// </summary>
        public bool HasErrors { get { return _errors.Count > 0 || !string.IsNullOrEmpty(Error); } }
        /// <summary>
        /// Returns one fixed message rather than joining the per-property texts; errors on two
        /// properties still give a single message.
        /// </summary>
        public virtual string Error { get { return _errors.Count > 0 ? ErrorMessageOnInvalid : ""; } }

        public string this[string propertyName]
        {
            // A property with no entry reports "", which bindings treat as valid.
            get { return _errors.ContainsKey(propertyName) ? _errors[propertyName] : ""; }
        }

        /// <summary>
        /// A null or empty message clears the property's entry, and removing a missing key just
        /// returns false; any other message adds or replaces the entry. For example,
        /// UpdateErrors("Name", "required") makes this["Name"] return "required" and HasErrors
        /// true. UpdateErrors("Name", "") then clears both, if no other entries exist.
        /// </summary>
        protected void UpdateErrors(string propertyName, string errorMessage)
        {
            if (string.IsNullOrEmpty(errorMessage))
                _errors.Remove(propertyName);
            else
                _errors[propertyName] = errorMessage;
        }

        const string ErrorMessageOnInvalid = "項目の値が不正です";
    }
    /// <summary>
    /// Static routed commands with their default keyboard gestures. Each one pairs a display text,
    /// a command name, this class as owner type, and one KeyGesture.
    /// </summary>
    class MyKeyBindCommands
    {

        /// <summary>
        /// F5 alone starts detection and Shift+F5 cancels it; the two differ only by the modifier.
        /// </summary>
        public static RoutedUICommand Start = new RoutedUICommand(
            "検出開始",
            "Start",
            typeof(MyKeyBindCommands),
            new InputGestureCollection { new KeyGesture(Key.F5, ModifierKeys.None) }
        );
        public static RoutedUICommand Cancel = new RoutedUICommand(
            "検出キャンセル",
            "Cancel",
            typeof(MyKeyBindCommands),
            new InputGestureCollection { new KeyGesture(Key.F5, ModifierKeys.Shift) }
        );
        public static RoutedUICommand Delete = new RoutedUICommand(
            "選択行の削除",
            "Delete",
            typeof(MyKeyBindCommands),
            new InputGestureCollection { new KeyGesture(Key.Delete, ModifierKeys.None) }
        );

        public static RoutedUICommand Copy = new RoutedUICommand(
            "クリップボードにコピー",
            "Copy",
            typeof(MyKeyBindCommands),
            new InputGestureCollection { new KeyGesture(Key.C, ModifierKeys.Control) }
        );

        public static RoutedUICommand Clear = new RoutedUICommand(
        "検出結果の消去",
        "Clear",
        typeof(MyKeyBindCommands),
        new InputGestureCollection { new KeyGesture(Key.E, ModifierKeys.Control) }
        );

        public static RoutedUICommand FullScreen = new RoutedUICommand(
        "フルスクリーン",
        "FullScreen",
        typeof(MyKeyBindCommands),
        new InputGestureCollection { new KeyGesture(Key.F11, ModifierKeys.None) }
        );

        public static RoutedUICommand ColorPicker = new RoutedUICommand(
        "背景色の設定",
        "ColorPicker",
        typeof(MyKeyBindCommands),
        new InputGestureCollection { new KeyGesture(Key.F12, ModifierKeys.None) }
        );

        public static RoutedUICommand Help = new RoutedUICommand(
        "ヘルプマニュアル",
        "Help",
        typeof(MyKeyBindCommands),
        new InputGestureCollection { new KeyGesture(Key.F1, ModifierKeys.None) }
        );
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MyKeyBindCommands()
        { }
    }
    /// <summary>
    /// Loads and saves the remote list file named by JsonPath in the settings file. Reading
    /// deserializes through DataContractJsonSerializer and refills Items in place. Assigning Items
    /// writes the whole list back and raises PropertyChanged for "Items".
    /// </summary>
    public class RemoteInfoModel:System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Root JSON object with one array member named RemoteInfo, matching the text the Items
        /// setter writes.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class RemoteInfoData
        {
            [System.Runtime.Serialization.DataMember]
            public RemoteInfo[] RemoteInfo { get; set; }

        }
        /// <summary>
        /// One entry, written as {"Enable": bool, "Name": string}. DataMember names default to the
        /// property names, so renaming a property changes the JSON key.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class RemoteInfo
        {
            [System.Runtime.Serialization.DataMember]
            public bool Enable { get; set; }
            [System.Runtime.Serialization.DataMember]
            public string Name { get; set; }

        }
 
        /// <summary>
        /// DeSirializeJsonData clears and refills this same instance, so bound views stay attached;
        /// only the Items setter replaces it.
        /// </summary>
        System.Collections.ObjectModel.ObservableCollection<RemoteInfo> _Items;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        // 標準辞書
        private RemoteInfoData _rInfo;
        /// <summary>
        /// JSON path read from the settings in the constructor. It can be set directly through
        /// JsonFilePath; that getter re-reads the settings only while no path is held.
        /// </summary>
        string _jsonFilePath = "";

        /// <summary>
        /// The setter snapshots the collection into an array and writes it as indented JSON to
        /// _jsonFilePath. It then passes the snapshot through RemoteJsonData to raise the change
        /// notification.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RemoteInfo> Items { get { return _Items; }
            set { 
                _Items = value;
                System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(
                    typeof(RemoteInfoData));

                //インスタンス化
                _rInfo = new RemoteInfoData();
                _rInfo.RemoteInfo = _Items.ToArray<RemoteInfo>();

                StringBuilder sb = new StringBuilder();

                string jsonString;
                try
                {
                    sb.Append("{\n");
                    sb.Append("\t\"RemoteInfo\":[\n");
                    // i is 1-based, so only the last entry, where i equals the count, gets no
                    // trailing comma. With two entries, the first closes with "}," and the second
                    // with "}". An empty collection writes an empty array.
                    int i = 1;
                    foreach (RemoteInfo InfoData in _rInfo.RemoteInfo)
                    {
                        sb.Append("\t\t{\n");
                        // bool.ToString gives "True" or "False", so ToLower is needed to produce
                        // JSON literals.
                        sb.Append("\t\t\t\"Enable\": " + InfoData.Enable.ToString().ToLower() + ",\n");
                        sb.Append("\t\t\t\"Name\": \"" + (InfoData.Name ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"\n");
                        if (i < _rInfo.RemoteInfo.Count())
                        {
                            sb.Append("\t\t},\n");
                        }
                        else
                        {
                            sb.Append("\t\t}\n");
                        }
                        i++;
                    }
                    sb.Append("\t]\n}");
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                jsonString = sb.ToString();
                // Overwrites the file (append is false) with UTF-8 text that starts with a byte
                // order mark, which the StreamReader in DeSirializeJsonData detects. Like the reader,
                // it skips the file when no path is set; an invalid path throws to the caller.
                if (_jsonFilePath.Trim() != "")
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(_jsonFilePath, false, System.Text.Encoding.UTF8))
                    {
                        sw.Write(jsonString);
                    }
                }
                // Goes through the RemoteJsonData setter for its PropertyChanged("Items")
                // notification; the object it passes is the one already held.
                RemoteJsonData = _rInfo;
            } 
        }
        /// <summary>
        /// Reads the JSON path from the settings but does not load the file; callers must call
        /// DeSirializeJsonData or Renew to fill Items.
        /// </summary>
        public RemoteInfoModel()
        {
            AppConfigXml ac = AppConfigXml.Instance;
            _jsonFilePath = ac.GetAppConfXmlJsonFilePath();
            _Items = new System.Collections.ObjectModel.ObservableCollection<RemoteInfo>();
        }
        public RemoteInfoData RemoteJsonData
        {
            get
            {
                // Every read reloads from disk and refills Items. It returns null when the path is
                // blank, the file is missing, or parsing fails.
                _rInfo = DeSirializeJsonData();
                return _rInfo;
            }
            set
            {
                _rInfo = value;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Items"));
                }
            }
        }
        public string JsonFilePath { 
            get {
                // Re-fetches the path from the settings file only while none is held, so a value
                // assigned through the setter is kept.
                if (_jsonFilePath.Trim() == "")
                {
                    AppConfigXml ac = AppConfigXml.Instance;
                    _jsonFilePath = ac.GetAppConfXmlJsonFilePath();
                }
                return _jsonFilePath; } 
            set {
                _jsonFilePath = value; } }

        /// <summary>
        /// Encodes the text as UTF-16 bytes in a memory stream and returns the deserialized object;
        /// the caller casts it to the type t.
        /// </summary>
        private static System.Object GetObjectFromJson(String jsonString, Type t)
        {
            System.Runtime.Serialization.Json.DataContractJsonSerializer ser = new System.Runtime.Serialization.Json.DataContractJsonSerializer(t);

            System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(jsonString));
            return ser.ReadObject(stream);
        }
        public RemoteInfoData DeSirializeJsonData()
        {
            // Returns null without a message when no path is set or the file does not exist, and
            // returns null after a message when reading or parsing fails.
            try
            {
                // ファイル未設定ならnullを返す
                if (_jsonFilePath.Trim() == "")
                {
                    return null;
                }
                // ファイル不在ならnullを返す
                if (!File.Exists(_jsonFilePath))
                {
                    return null;
                }
                using (System.IO.StreamReader sr = new System.IO.StreamReader(_jsonFilePath))
                {
                    string jsonString = sr.ReadToEnd();
                    _rInfo = (RemoteInfoData)GetObjectFromJson(jsonString, typeof(RemoteInfoData));
                    // Items is cleared before it is refilled. JSON that lacks the RemoteInfo array
                    // leaves that property null, so the loop throws; the exception is caught and
                    // Items is left empty.
                    _Items.Clear();
                    foreach (RemoteInfo InfoData in _rInfo.RemoteInfo)
                    {
                        _Items.Add(InfoData);
                    }
                }
                return _rInfo;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return null;
            }
        }

        /// <summary>
        /// 辞書を再生成する
        /// </summary>
        public void Renew()
        {
            // Same as reading RemoteJsonData, without the return value; Items is refilled as a
            // side effect.
            _rInfo = DeSirializeJsonData();
        }

    }

    /// <summary>
    /// Keeps no model between calls: each Items or JsonFilePath access builds a new
    /// RemoteInfoModel, which re-reads the settings file and, for Items, the JSON file.
    /// </summary>
    public class RemoteInfoViewModel : ModelBase
    {
        string _jsonFilePath = "";
        public RemoteInfoViewModel()
        {

        }
        public System.Collections.ObjectModel.ObservableCollection<RemoteInfoModel.RemoteInfo> Items
        {
            // Returns a new collection on each read, so changes to a previously returned
            // collection are not saved unless it is assigned back through the setter.
            get {
                RemoteInfoModel _rInfoM = new RemoteInfoModel();
                _rInfoM.DeSirializeJsonData();
                return _rInfoM.Items; 
            }
            set {
                // Writes value to the JSON path that the settings file holds at this moment; a
                // failure in the file write propagates from the model's setter.
                RemoteInfoModel _rInfoM = new RemoteInfoModel();
                _rInfoM.Items = value;
            }
        }
        public string JsonFilePath
        {
            get
            {
                RemoteInfoModel _rInfoM = new RemoteInfoModel();
                if (_jsonFilePath.Trim() != "")
                {
                    _rInfoM.JsonFilePath = _jsonFilePath;
                }
                return _rInfoM.JsonFilePath;
            }
            set
            {
                // The getter returns a value stored here, else the path from the settings; it
                // does not change where Items loads or saves.
                _jsonFilePath = value;

            }
        }
    }
}
