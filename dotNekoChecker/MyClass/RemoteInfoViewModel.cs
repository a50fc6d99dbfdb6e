/*
 * Gives views the remote indicator list without holding a model: each property access builds a new
 * RemoteInfoModel, which reads its JSON path from the settings file.
 */
using System.Collections.ObjectModel;

namespace dotNekoChecker.MyClass
{
    //   リモートインジケータ情報ファイル 読み書き用クラス
    public class RemoteInfoViewModel : ModelBase
    {

        private string _jsonFilePath = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RemoteInfoViewModel()
        {
        }

        /// <summary>
        /// リモート情報
        /// </summary>
        public ObservableCollection<RemoteInfoModel.RemoteInfo> Items
        {
            get
            {
                // Each get returns a different collection loaded fresh from the file, and changes
                // to it reach the file only when a collection is assigned to Items.
                RemoteInfoModel rm = new RemoteInfoModel();
                rm.DeSirializeJsonData();
                return rm.Items;
            }

            set
            {
                RemoteInfoModel rm = new RemoteInfoModel();
                rm.Items = value;
            }
        }

        /// <summary>
        /// リモート情報 Jsonファイルパス
        /// </summary>
        public string JsonFilePath
        {
            get {
                RemoteInfoModel rm = new RemoteInfoModel();
                // A path set here takes the place of the settings value for this getter only; a
                // blank one falls back to the path the model read.
                if (_jsonFilePath.Trim() != "")
                {
                    rm.JsonFilePath = _jsonFilePath;
                }
                return rm.JsonFilePath;
            }

            set { _jsonFilePath = value; }
        }

    }
}
