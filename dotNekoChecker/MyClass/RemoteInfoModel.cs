/*
 * Keeps a list of remote indicator entries, each an Enable flag and a Name, in step with a JSON
 * file whose path comes from the settings file through AppConfigXml. DeSirializeJsonData clears
 * and refills the current collection in place. The Items setter replaces the collection with the
 * one given, writes it out as JSON and raises PropertyChanged for Items. Reading RemoteJsonData or
 * calling Renew re-reads the file and so replaces the collection's contents. A blank path turns
 * off both reading and writing.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows;

namespace dotNekoChecker.MyClass
{
    //   リモートインジケータ情報ファイル 読み書き用クラス


    /// <summary>
    /// リモート情報クラス 定義
    /// </summary>
    public class RemoteInfoModel : INotifyPropertyChanged
    {

        /// <summary>
        /// Created empty in the constructor so DeSirializeJsonData has a collection to clear and
        /// refill.
        /// </summary>
        private ObservableCollection<RemoteInfo> _Items;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Last data read from or written to the file; becomes null when Renew or a RemoteJsonData
        /// read finds no path or no file, or fails.
        /// </summary>
        private RemoteInfoData _rInfo;


        [DataContract]
        public class RemoteInfoData
        {
            /// <summary>
            /// インジケータ情報クラス配列
            /// </summary>
            [DataMember]
            public RemoteInfo[] RemoteInfo { get; set; }
        }

        /// <summary>
        /// インジケータ情報クラス
        /// </summary>
        [DataContract]
        public class RemoteInfo
        {
            [DataMember]
            public bool Enable { get; set; }
            [DataMember]
            public string Name { get; set; }
        }


        /// <summary>
        /// リモート情報
        /// </summary>
        public ObservableCollection<RemoteInfoModel.RemoteInfo> Items
        {
            get => _Items;

            set
            {
                _Items = value;

                //
                // DataGridのItems(画面データバインド) --> JSONファイル更新 
                //

                // Jsonファイルへ書き込みする
                DataContractJsonSerializer json = new DataContractJsonSerializer(typeof(RemoteInfoData));

                // Items ==> _rInfo
                _rInfo = new RemoteInfoData();
                // ToArray copies the entries into a new array, but the RemoteInfo objects
                // themselves stay shared with the collection.
                _rInfo.RemoteInfo = _Items.ToArray<RemoteInfoModel.RemoteInfo>();

                StringBuilder str = new StringBuilder();

                // JSON文字列を作成
                try
                {
                    // The JSON is assembled by hand. With two entries, the first closes with "},"
                    // and the last with "}"; an empty collection gives an empty RemoteInfo array.
                    str.Append("{\n");
                    str.Append("\t\"RemoteInfo\":[\n");

                    // Because i starts at 1, it equals the array length only on the last entry,
                    // the one written without a trailing comma.
                    int i = 1;
                    foreach (RemoteInfoModel.RemoteInfo TMP in _rInfo.RemoteInfo)
                    {
                        str.Append("\t\t{\n");
                        // bool.ToString gives True or False; lowering the case turns them into the
                        // JSON literals true and false.
                        str.Append("\t\t\t\"Enable\": " + TMP.Enable.ToString().ToLower() + ",\n");
                        // Backslashes are doubled before quotes are escaped, so the escapes just
                        // added are not doubled again: a name a"b\c is written as a\"b\\c, and a
                        // null name as an empty string.
                        str.Append("\t\t\t\"Name\": \"" + (TMP.Name ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"\n");

                        if (i < _rInfo.RemoteInfo.Count<RemoteInfoModel.RemoteInfo>())
                        {
                            str.Append("\t\t},\n");
                        }
                        else
                        {
                            str.Append("\t\t}\n");
                        }

                        ++i;
                    }

                    str.Append("\t]\n}");

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }

                // JSON文字列取得
                string jVal = str.ToString();

                // パス未設定なら書き込まない(読み込み側と同じ)
                if (_jsonFilePath.Trim() != "")
                {
                    // Overwrites the whole file as UTF-8. Errors opening or writing it are outside
                    // the try block and reach the caller. Afterwards RemoteJsonData is assigned,
                    // which raises the change notification.
                    using (StreamWriter strWriter = new StreamWriter(_jsonFilePath, false, Encoding.UTF8))
                    {
                        strWriter.Write(jVal);
                    }
                }


                //リモート情報Jsonファイルプロパティを通知
                RemoteJsonData = _rInfo;

            }

        }

        /// <summary>
        /// リモート情報Jsonファイル　プロパティ
        /// </summary>
        public RemoteInfoData RemoteJsonData
        {
            get
            {
                // Each read goes back to the file and, on success, also refills Items.
                _rInfo = DeSirializeJsonData();
                return _rInfo;
            }

            set
            {
                // Stores the data without touching the file, and announces Items rather than
                // RemoteJsonData, so bindings on Items refresh.
                _rInfo = value;

                // プロパティを通知
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Items"));

            }
        }

        /// <summary>
        /// リモート情報Jsonファイル　プロパティ
        /// </summary>
        private string _jsonFilePath = "";
        public string JsonFilePath
        {
            get {
                // 未設定のときだけ設定ファイルから読み直す(セットされた値は残す)
                if (_jsonFilePath.Trim() == "")
                {
                    AppConfigXml axml = AppConfigXml.Instance;
                    // Only a blank path triggers a reload from the settings file, so a value set
                    // through the setter stays until it is set blank.
                    _jsonFilePath = axml.GetAppConfXmlJsonFilePath(); 
                }
                return _jsonFilePath; 
            }

            set { _jsonFilePath = value; }
        }




        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RemoteInfoModel()
        {
            AppConfigXml axml = AppConfigXml.Instance;
            // The path is read once here; if the settings file cannot be read, AppConfigXml shows
            // the error and the path stays empty.
            _jsonFilePath = axml.GetAppConfXmlJsonFilePath();
            _Items = new ObservableCollection<RemoteInfo>();

        }

        /// <summary>
        /// GetObjectFromJson() :: JSON形式の文字列からオブジェクトを作成して返します
        /// </summary>
        /// <param name="jsonString">JSON形式の文字列</param>
        /// <param name="t">変換するオブジェクトのデータ型</param>
        private static object GetObjectFromJson(string jsonString, Type t)
        {
            DataContractJsonSerializer ser = new DataContractJsonSerializer(t);
            // The file was already decoded into a string, so it is re-encoded as UTF-16 bytes for
            // the serializer, whatever encoding it had on disk.
            MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(jsonString));
            return ser.ReadObject(ms);
        }




        ///<summary>
        /// DeSirializeJsonData() :: JSONファイルからリモートインジケータ情報を取得 
        ///</summary>
        public RemoteInfoData DeSirializeJsonData()
        {
            try
            {
                // A blank path or a missing file returns null without clearing Items, so entries
                // loaded earlier stay visible.
                if (_jsonFilePath.Trim() == "")
                {
                    return null;
                }

                if (File.Exists(_jsonFilePath) == false)
                {
                    return null;
                }

                // JSONファイルを読み込む 
                using (StreamReader sReader = new StreamReader(_jsonFilePath))
                {
                    string rstr = sReader.ReadToEnd();

                    _rInfo = (RemoteInfoData)GetObjectFromJson(rstr, typeof(RemoteInfoData));

                    // The existing collection is cleared and refilled in place, so views bound to
                    // it see the change. If the parsed JSON has no RemoteInfo array, the loop
                    // throws after Clear and the collection is left empty.
                    _Items.Clear();

                    foreach (RemoteInfo ri in _rInfo.RemoteInfo)
                    {
                        _Items.Add(ri);
                    }

                }

                return _rInfo;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);

                return null;
            }
        }

        /// <summary>
        /// リモート情報Jsonファイルデータ Renew
        /// </summary>
        public void Renew()
        {
            // Reloads the file and refills Items; _rInfo becomes null if nothing could be read.
            _rInfo = DeSirializeJsonData();
        }


    }

}
