/*
 * Reads and writes a small XML settings file, named by ConstDefine.APPCONF_XML_FILE_NAME, that
 * holds a JSON file path, a background colour for dead-pixel display and a window size. One lazily
 * created instance is shared, and it caches the last path and colour it read or wrote. Each
 * reading or updating method reloads the file from disk, so changes made elsewhere are picked up.
 * Failures show the exception message in a MessageBox and are not rethrown; methods then return
 * false, an empty string or the default colour. WriteXmlFile lays down the default layout, and
 * only the DeadPixcelBackColor getter calls it when the file is absent, so the other methods need
 * the file to exist already.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

namespace dotNekoChecker.MyClass
{
    //  設定ファイル読み書き用クラス


    /// <summary>
    /// クラス名：AppConfigXml
    /// </summary>
    internal class AppConfigXml
    {
        /// <summary>
        /// このクラスは、Singleton パターンで作られています。
        /// これは、オブジェクトのインスタンスを 1 つだけに制限させたいクラスに使います。
        /// </summary>

        /// <summary>
        /// 唯一のインスタンスを格納する変数。
        /// </summary>
        private static AppConfigXml _mInstance;

        /// AppConfigXmlで使用するプロパティ:Jsonファイルパス
        private string _jsonFilePath = "";

        /// AppConfigXmlで使用するプロパティ:黒点背景色
        private string _DeadPixcelBackColor = "";

        /// SmsConstDefine.ConstDefine
        SmsConstDefine.ConstDefine ConstDefine = SmsConstDefine.ConstDefine.Instance;

        /// <summary>
        /// コンストラクタ
        /// このクラスのオブジェクトを別のところで new することはさせない。
        /// </summary>
        private AppConfigXml()
        {
        }

        /// <summary>
        /// 外部に公開する、唯一のインスタンスにアクセスするプロパティ。
        /// たった今生成したインスタンスを返す。
        /// </summary>
        public static AppConfigXml Instance
        {
            // Creates the instance on first access and returns that same object on every later
            // call; the constructor is private, so this is the only way to get one.
            get
            {
                if (_mInstance == null)
                {
                    _mInstance = new AppConfigXml();
                }
                return _mInstance;
            }
        }


        /// <summary>
        /// XElement データ要素定義
        /// </summary>
        XElement AppConfigsElementXml()
        {
            // Default layout used by WriteXmlFile: an empty JsonPath, the colour constant from
            // ConstDefine and a WindowSize of 0 by 0. JsonPath and DeadPixcelBackColor are direct
            // children of the root, which is where SetElementValue in the update methods looks for
            // them.
            XElement _doc = new XElement("AppConfigs",
                                        new XElement("JsonPath", ""),
                                        new XElement("DeadPixcelBackColor", ConstDefine.DEAD_PIXCEL_BACK_COLOR),
                                        new XElement("WindowSize",
                                        new XElement("Width", 0),
                                        new XElement("Height", 0)
                                    )

                                );
            return _doc;

        }



        /// <summary>
        /// GetAppConfXml() :: App Config XMLファイルから読みだす
        /// </summary>
        public bool GetAppConfXml()
        {
            try
            {
                // A missing file or malformed XML throws here and lands in the catch block.
                XElement _doc = XElement.Load(ConstDefine.APPCONF_XML_FILE_NAME);

                // path
                IEnumerable<XElement> info = from p in _doc.Descendants("JsonPath") select p;
                // Descendants searches the whole tree and ElementAt(0) takes the first match; with
                // no JsonPath element ElementAt throws ArgumentOutOfRangeException, which is
                // handled like a load failure.
                _jsonFilePath = info.ElementAt(0).Value;

                // DeadPixcel
                info = from p in _doc.Descendants("DeadPixcelBackColor") select p;
                _DeadPixcelBackColor = info.ElementAt(0).Value;

                return true;
            }
            catch (Exception ex)
            {
                // Both cached values are reset together, so a failure partway through never leaves
                // a path from this file paired with an older colour.
                _jsonFilePath = "";
                _DeadPixcelBackColor = ConstDefine.DEAD_PIXCEL_BACK_COLOR;
                MessageBox.Show(ex.Message);
                return false;
            }

        }


        /// <summary>
        /// getXmlJsonFilePath() :: JSONファイルパス取得 
        /// </summary>
        /// <returns>ファイルパス</returns>
        public string GetAppConfXmlJsonFilePath()
        {
            try
            {
                // Reads only the path. The cached colour is left alone, and on failure the cached
                // path keeps its previous value while an empty string is returned, which
                // RemoteInfoModel treats as no path set.
                XElement _doc = XElement.Load(ConstDefine.APPCONF_XML_FILE_NAME);

                // path
                IEnumerable<XElement> info = from p in _doc.Descendants("JsonPath") select p;
                _jsonFilePath = info.ElementAt(0).Value;

                return _jsonFilePath;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return "";
            }
        }


        /// <summary>
        /// WriteXmlFile() :: App Config XMLファイルを初期状態にしてデフォルトをセットする
        /// </summary>
        /// <param name="fname">ファイル名</param>
        public bool WriteXmlFile(string fname)
        {

            // Builds a fresh document with a declaration, a comment and the default AppConfigs
            // element, then saves it to fname, replacing any existing file and its earlier
            // settings.
            try
            {

                // App Config
                XDocument _doc = new XDocument(new XDeclaration("1.0", "utf-8", "true"),
                                new XComment("Sample APP Config Data File http://config.example/"),
                                AppConfigsElementXml()
                            );

                _doc.Save(fname);

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }



        /// <summary>
        /// UpdateXmlJsonFilePath :: App Config XMLファイルのプログラム設定Path更新
        /// </summary>
        /// <param name="fname">パス</param>
        public bool UpdateXmlJsonFilePath(string fname)
        {
            try
            {
                XElement _doc = XElement.Load(ConstDefine.APPCONF_XML_FILE_NAME);
                // SetElementValue changes the direct child named JsonPath and adds it if absent; a
                // null fname removes the element instead.
                _doc.SetElementValue("JsonPath", fname);

                _doc.Save(ConstDefine.APPCONF_XML_FILE_NAME);

                // The cache changes only after the save succeeds, so a failed write keeps the
                // previous cached path.
                _jsonFilePath = fname;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
            
        }

        /// <summary>
        /// 検出黒点色プロパティ
        /// </summary>
        public string DeadPixcelBackColor
        {
            get
            {
                try
                {
                    // If WriteXmlFile fails, it shows its own message, and the Load below then
                    // throws and shows a second one before the default colour is returned.
                    if (File.Exists(ConstDefine.APPCONF_XML_FILE_NAME) == false)
                    {
                        // ファイルが無い場合は新規作成
                        WriteXmlFile(ConstDefine.APPCONF_XML_FILE_NAME);
                    }

                    XElement _doc = XElement.Load(ConstDefine.APPCONF_XML_FILE_NAME);

                    // An empty DeadPixcelBackColor element yields an empty string, not the default
                    // colour.
                    IEnumerable<XElement> elements = from p in _doc.Descendants("DeadPixcelBackColor") select p;
                    _DeadPixcelBackColor = elements.ElementAt(0).Value;
                    return _DeadPixcelBackColor;

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    // Any failure, including a missing element, falls back to
                    // ConstDefine.DEAD_PIXCEL_BACK_COLOR and caches it.
                    _DeadPixcelBackColor = ConstDefine.DEAD_PIXCEL_BACK_COLOR;
                    return _DeadPixcelBackColor;
                }
            }

            set
            {
                try
                {
                    // This setter does not create a missing file: Load throws, the message is
                    // shown and the cached colour keeps its old value.
                    XElement _doc = XElement.Load(ConstDefine.APPCONF_XML_FILE_NAME);

                    _doc.SetElementValue("DeadPixcelBackColor", value);

                    _doc.Save(ConstDefine.APPCONF_XML_FILE_NAME);

                    // The colour is cached only after the save, in the same order as
                    // UpdateXmlJsonFilePath.
                    _DeadPixcelBackColor = value;

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }

        }


        /// <summary>
        /// AddXmlItem :: App Config XMLファイルにDataを追加する
        /// </summary>
        /// <param name="fname">ファイル名</param>
        /// <param name="key">キー</param>
        /// <param name="val">値</param>
        public bool AddXmlItem(string fname, string key, object val)
        {
            try
            {
                XElement _doc = XElement.Load(ConstDefine.APPCONF_XML_FILE_NAME);

                if (_doc.Elements("Employee").Where(Employee => 
                                            (int)Employee.Element("ID") == 438).Count() < 1)
                {
                    XElement _element = new XElement("Employee",
                                                    new XElement("FirstName", "Hanako"),
                                                    new XElement("LastName", "Sample"),
                                                    new XElement("ID", 438)
                                        );
                    _doc.Add(_element);

                    _doc.Save(ConstDefine.APPCONF_XML_FILE_NAME);
                }
                
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }



        // <summary>
        // DeleteXmlItem :: App Config XMLファイルのDataを削除する
        // 指定したkeyの値が一致した項目を消す
        // </summary> 
        // <param name="fname">ファイル名</param>
        // <param name="key">キー</param>
        // <param name="val">値</param>
        public bool DeleteXmlItem(string fname, string key, object val)
        {
            try
            {
                XElement _doc = XElement.Load(ConstDefine.APPCONF_XML_FILE_NAME);

                var cnt =
                from p in _doc.Elements("Employee")
                where (int)p.Element("ID") == 438
                select p;

                if (cnt.Count() > 0)
                {
                    cnt.Remove();

                    _doc.Save(ConstDefine.APPCONF_XML_FILE_NAME);
                }

                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }

        }






        /// <summary>
        /// 構造体（Structure）
        /// </summary>
        public class AppConfig
        {
            public string JsonFilePath { get; set; }
            public string DeadPixcelBackColor { get; set; }
            public AppWindowSize WindowSize { get; set; }
        }
        public class AppWindowSize
        {
            public int Width { get; set; }
            public int Height { get; set; }
        }
        

    }




}
