/*
 * Supplies the program's fixed strings and numbers through one lazily created instance: registry
 * paths and name strings, .NET version labels and release numbers, file names, and Japanese UI
 * messages. Each value is a private const field paired with a public read-only property whose name
 * is the field's name without the leading underscore. Callers write ConstDefine.Instance followed
 * by a property name and never touch the fields. Apart from Instance, every property just returns
 * its constant, so the object holds no state beyond the reference to itself. Nothing here reads
 * the registry or opens a file; the strings are only handed out.
 */
namespace SmsConstDefine
{
    /// <summary>
    /// .NET checker定数定義クラス
    /// </summary>
    public class ConstDefine
    {
        //------------------------------------------------------------------
        // 変数
        //------------------------------------------------------------------

        // シングルトンインスタンス
        private static ConstDefine _mInstance;

        /*--------------------------------------------------
         * レジストリのサブキー定数定義
         *--------------------------------------------------*/
        /// <summary>v1.0のレジストリキー</summary>
        private const string _SUB_KEY_V1_0 = @"SOFTWARE\Microsoft\NET Framework Setup\Full\v1.0.3705\1041\";

        /// <summary>v1.0 Service Pack A のレジストリキー</summary>
        private const string _SUB_KEY_V1_0_SP_A = @"SOFTWARE\Microsoft\Active Setup\Installed Components\{78705f0d-e8db-4b2d-8193-982bdda15ecd}\";

        /// <summary>v1.0 Service Pack B のレジストリキー</summary>
        private const string _SUB_KEY_V1_0_SP_B = @"SOFTWARE\Microsoft\Active Setup\Installed Components\{FDC11A6F-17D1-48f9-9EA3-9051954BAA24}\";

        /// <summary>64bit版v1.1用のレジストリキー</summary>
        private const string _SUB_KEY_V1_1_X64 = @"SOFTWARE\Wow6432Node\Microsoft\NET Framework Setup\NDP\v1.1.4322\";

        /// <summary>v2.0以降のベースキー(32bit)</summary>
        private const string _SUB_KEY_NDP = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\";

        /// <summary>v4.0 Clientプロファイルのベースキー(32bit)</summary>
        private const string _SUB_KEY_CLIENT = @"Client\";

        /// <summary>v4.0 Fullプロファイルのベースキー(32bit)</summary>
        private const string _SUB_KEY_FULL = @"Full\";

        /// <summary>OS情報用のベースキー</summary>
        private const string _SUB_KEY_OS_INFO = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\";

        /// <summary>CPUのアーキテクチャ情報用のベースキー</summary>
        private const string _SUB_KEY_CPU_INFO = @"SYSTEM\CurrentControlSet\Control\Session Manager\Environment\";


        /*--------------------------------------------------
         * アプリケーション制御系の定数定義
         *--------------------------------------------------*/
        /// <summary>アプリケーション名</summary>
        private const string _SMS_APP_NAME = "dotNekoChecker";

        /// <summary>本アプリが既に起動されてる場合、エラーが出力される文言</summary>
        private const string _SMS_NOT_MULTI_STARTING = "dotNekoCheckerは、既に起動しています。";


        /*--------------------------------------------------
         * 値表示系の定数定義
         *--------------------------------------------------*/
        /// <summary>スリープ時間</summary>
        private const int _SMS_SLEEP_TIME = 2000;
        /// <summary>".NET Framework"表示スタイル（v4.0以降）</summary>
        private const string _STR_DOT_NET_TITLE = ".NET Framework ";
        /// <summary>Language Packタイトル表示スタイル（v1.x,v1.1のみ）</summary>
        private const string _STR_LANG_PACK_TITLE = "　日本語Language Pack ";
        /// <summary>インストールパスタイトル表示スタイル</summary>
        private const string _STR_INSTALL_PATH_TITLE = "　インストールフォルダ：　";
        /// <summary>レジストリ問合せ失敗時のエラー出力定義</summary>
        private const string _REG_ACCESS_ERR = "レジストリを参照できませんでした。\r\n該当するレジストリが存在するか、またはアクセス権があるか確認して下さい。";
        /// <summary>未知のバージョン名称（API等で取得する用）</summary>
        private const string _MSG_UNKNOWN_DETECTED = "{0} or later";
        /// <summary>リモートチェック先記載ファイル</summary>
        private const string _JSON_FILE_NAME = "remote_node.json";
        /// <summary>アプリケーション設定ファイル</summary>
        private const string _APPCONF_XML_FILE_NAME = "app_conf.xml";
        /// <summary>死点透視用の画面背景カラー</summary>
        private const string _DEAD_PIXCEL_BACK_COLOR = "#FF000040";
        /// <summary> 列挙型⇔検出結果の型キー名</summary>
        private const string _DETECTED_RESULT_KEY_HEADER = "Header";
        /// <summary> 列挙型⇔検出結果の文言キー名</summary>
        private const string _DETECTED_RESULT_KEY_RESULT = "Result";

        /*--------------------------------------------------
         * 共通関数系の定数定義
         *--------------------------------------------------*/
        /// <summary>確認ウィンドウのタイトル</summary>
        private const string _SMS_COM_TITLE_CONFIRM_MSG = "確認";
        /// <summary>全クリア実行時の確認ウィンドウ内容</summary>
        private const string _SMS_COM_CONFIRM_DELETE_ALL_COL_MSG = "選択状態の行を全て削除してもよろしいですか？";
        /// <summary> アプリケーション設定ファイルが存在しない場合のエラー文言 </summary>
        private const string _SMS_COM_NOTFOUND_CONFIGFILE_WNG = "アプリケーション設定ファイルが存在しないか、設定値が不正です。\r\n初期値を設定します。";

        /*--------------------------------------------------
         * .NET検索タブ向け定数定義
         *--------------------------------------------------*/
        /// <summary>検索対象PCが未入力時のエラー文言</summary>
        private const string _SMS_A00_INPUT_NON_PCNAME_WNG = "検索を行うリモートPC名を入力して下さい。";
        /// <summary>正常完了の印字内容（ステータスストリップ）</summary>
        private const string _SMS_A00_COMPLETE_MSG = "検出処理が完了しました。";
        /// <summary>キャンセル時の印字内容（ステータスストリップ）</summary>
        private const string _SMS_A00_CANCEL_MSG = "検出処理を中断しました。";
        /// <summary>処理の進捗率出力の文言（ステータスストリップ）</summary>
        private const string _SMS_A00_PROGRESS_MSG = "％完了";
        /// <summary>何も検出できなかったときのエラー文言</summary>
        private const string _SMS_A00_NOT_DETECTED_WNG = "インストールされている.NET Frameworkの検出ができませんでした。\r\n";
        /// <summary>検出結果項目の見出し行線部分</summary>
        private const string _SMS_A00_HEAD_LINE_STR = "***********************************************************************\r\n";
        /// <summary>検出結果項目のローカルPC部分</summary>
        private const string _SMS_A00_HEAD_LOCALPC_STR = "* Local PC(";
        /// <summary>検出結果項目の環境情報部分</summary>
        private const string _SMS_A00_HEAD_ENVIRONMENT_STR = ")\r\n";
        /// <summary>検出結果項目のリモートPC部分</summary>
        private const string _SMS_A00_HEAD_REMOTEPC_STR = "* Remote PC(";
        /// <summary>サービスパックの頭文言（SPx）</summary>
        private const string _SMS_A00_SEVICEPACK_STR = "  SP";
        /// <summary>アプリの検索対象キー（Version）</summary>
        private const string _SMS_A00_REGKEY_VERSION_STR = "Version";
        /// <summary>アプリの検索対象キー（Release）</summary>
        private const string _SMS_A00_REGKEY_RELEASE_STR = "Release";
        /// <summary>アプリの検索対象キー（Install）</summary>
        private const string _SMS_A00_REGKEY_INSTALL_STR = "Install";
        /// <summary>OSの検索対象キー（ProductName）</summary>
        private const string _SMS_A00_REGKEY_PRODUCTNAME_STR = "ProductName";
        /// <summary>OSの検索対象キー（ReleaseID）</summary>
        private const string _SMS_A00_REGKEY_RELEASEID_STR = "ReleaseId";
        /// <summary>OSの検索対象キー（CurrentBuild）</summary>
        private const string _SMS_A00_REGKEY_BUILDNUMBER_STR = "CurrentBuild";
        /// <summary>OSの検索対象キー（BuildLabEx）</summary>
        private const string _SMS_A00_REGKEY_BUILDLABEX_STR = "BuildLabEx";
        /// <summary>OSのバージョン</summary>
        private const string _SMS_A00_REGKEY_CURRENT_MAJOR_VERSION_STR = "CurrentMajorVersionNumber";
        /// <summary>OSのマイナーバージョン</summary>
        private const string _SMS_A00_REGKEY_CURRENT_MINOR_VERSION_STR = "CurrentMinorVersionNumber";
        /// <summary>CPUアーキテクチャ情報</summary>
        private const string _SMS_A00_REGKEY_PROCESSOR_ARCHITECTURE_STR = "PROCESSOR_ARCHITECTURE";

        /// <summary>OS Version名（v1.x）</summary>
        private const string _SMS_A00_REGKEY_V11_STR = "v1.1";
        /// <summary>OS Version名（v2.x）</summary>
        private const string _SMS_A00_REGKEY_V20_STR = "v2.0";
        /// <summary>OS Version名（v3.x）</summary>
        private const string _SMS_A00_REGKEY_V30_STR = "v3.0";
        /// <summary>OS Version名（v3.5）</summary>
        private const string _SMS_A00_REGKEY_V35_STR = "v3.5";
        /// <summary>OS Version名（v4.0）</summary>
        private const string _SMS_A00_REGKEY_V40_STR = "4.0";
        /// <summary>OS Version名（v4.5)</summary>
        private const string _SMS_A00_REGKEY_V45_STR = "4.5";
        /// <summary>OS Version名（v4.5.1)</summary>
        private const string _SMS_A00_REGKEY_V451_STR = "4.5.1";
        /// <summary>OS Version名（v4.5.2)</summary>
        private const string _SMS_A00_REGKEY_V452_STR = "4.5.2";
        /// <summary>OS Version名（v4.6x)</summary>
        private const string _SMS_A00_REGKEY_V46_STR = "4.6";
        /// <summary>OS Version名（v4.6.1)</summary>
        private const string _SMS_A00_REGKEY_V461_STR = "4.6.1";
        /// <summary>OS Version名（v4.6.2)</summary>
        private const string _SMS_A00_REGKEY_V462_STR = "4.6.2";
        /// <summary>OS Version名（v4.7x)</summary>
        private const string _SMS_A00_REGKEY_V47_STR = "4.7";
        /// <summary>OS Version名（v4.7.1)</summary>
        private const string _SMS_A00_REGKEY_V471_STR = "4.7.1";
        /// <summary>OS Version名（v4.7.2)</summary>
        private const string _SMS_A00_REGKEY_V472_STR = "4.7.2";
        /// <summary>OS Version名（v4.8x)</summary>
        private const string _SMS_A00_REGKEY_V48_STR = "4.8";
        /// <summary>OS Version名（v4.8.1)</summary>
        private const string _SMS_A00_REGKEY_V481_STR = "4.8.1";

        /// <summary>1041（日本語サブキー）</summary>
        private const string _SMS_A00_REGKEY_1041_STR = @"1041\";
        /// <summary>サービスパック文言（日本語サブキー）</summary>
        private const string _SMS_A00_REGKEY_SETUP1041_STR = @"Setup\1041\";

        /// <summary>v4.x系のリリース番号（533320,Net4.8.1）</summary>
        private const int _SMS_A00_REGKEY_533320_VAL = 533320;
        /// <summary>v4.x系のリリース番号（528040,Net4.8）</summary>
        private const int _SMS_A00_REGKEY_528040_VAL = 528040;
        /// <summary>v4.x系のリリース番号（461808）</summary>
        private const int _SMS_A00_REGKEY_461808_VAL = 461808;
        /// <summary>v4.x系のリリース番号（461308）</summary>
        private const int _SMS_A00_REGKEY_461308_VAL = 461308;
        /// <summary>v4.x系のリリース番号（460798）</summary>
        private const int _SMS_A00_REGKEY_460798_VAL = 460000;
        /// <summary>v4.x系のリリース番号（394802）</summary>
        private const int _SMS_A00_REGKEY_394802_VAL = 394800;
        /// <summary>v4.x系のリリース番号（394271）</summary>
        private const int _SMS_A00_REGKEY_394271_VAL = 394271;
        /// <summary>v4.x系のリリース番号（394254）</summary>
        private const int _SMS_A00_REGKEY_394254_VAL = 394254;
        /// <summary>v4.x系のリリース番号（393295）</summary>
        private const int _SMS_A00_REGKEY_393295_VAL = 393295;
        /// <summary>v4.x系のリリース番号（379893）</summary>
        private const int _SMS_A00_REGKEY_379893_VAL = 379893;
        /// <summary>v4.x系のリリース番号（378675）</summary>
        private const int _SMS_A00_REGKEY_378675_VAL = 378675;
        /// <summary>v4.x系のリリース番号（378389）</summary>
        private const int _SMS_A00_REGKEY_378389_VAL = 378389;

        /// <summary>文字列中の64（64bit版を表す）</summary>
        private const string _SMS_A00_64_STR = "64";
        /// <summary>64bit版アプリケーション用の表記</summary>
        private const string _SMS_A00_64BIT_STR = "64bit";
        /// <summary>32bit版アプリケーション用の表記</summary>
        private const string _SMS_A00_32BIT_STR = "32bit";

        /// <summary>検出結果を消去するかどうかのメッセージ</summary>
        private const string _SMS_A00_CONFIRM_DELETE_DETECTED_REPORT_MSG = "検出結果を消去してもよろしいですか？";

        /*--------------------------------------------------
         * リモートチェック先編集タブ向け定数定義
         *--------------------------------------------------*/
        /// <summary>JSONファイルを開く関数の拡張子</summary>
        private const string _SMS_A01_JSON_FILE_EXTENSION_STR = "JSON ファイル(*.json)|*.json";
        /// <summary>列ヘッダ項目名（検知有無レコード）</summary>
        private const string _SMS_A01_COL_HEADER_00_STR = "検出有無";
        /// <summary>列ヘッダ項目名（リモート名）</summary>
        private const string _SMS_A01_COL_HEADER_01_STR = "リモートPC";

        /*--------------------------------------------------
         * 死点透視向け
         *--------------------------------------------------*/
        /// <summary>全画面遷移メッセージ</summary>
        private const string _SMS_A02_TRANSITION_FULLSCREEN_MSG = "「Esc」キーまたは、「右クリックメニュー」で元の画面に戻ります。";


        /*--------------------------------------------------
         * ヘルプタブ向け
         *--------------------------------------------------*/
        /// <summary>ヘルプファイルのパス</summary>
        private const string _SMS_A03_HELPFILE_PATH = "dotNekoChecker.chm";

        // コンストラクタ
        private ConstDefine() { }

        // インスタンスを返す
        public static ConstDefine Instance
        {
            // Creates the object on the first read and returns that same object on every later
            // read. Every value below is a const, so any instance would give identical data and
            // the object acts only as an access point.
            get
            {
                // The null test drives the lazy creation: _mInstance starts as null, so the first
                // caller enters the branch and later callers skip it.
                if (null == _mInstance)
                {
                    // The constructor is private, so code outside the class cannot call new
                    // ConstDefine(). This line is the one place in the class where an instance is
                    // made.
                    _mInstance = new ConstDefine();
                }
                // Returns the stored reference. Nothing in this class resets _mInstance after the
                // first assignment.
                return _mInstance;
            }
        }

        /*--------------------------------------------------
         * 内部定義で用いる、レジストリのサブキー定数定義
         *--------------------------------------------------*/
        /// <summary>v1.0のレジストリキー</summary>
        public string SUB_KEY_V1_0
        {
            // Full path that starts at SOFTWARE with no hive in the string, so the hive is chosen
            // by whoever opens the key. It ends in a backslash so a further name can be appended
            // by plain concatenation.
            get { return _SUB_KEY_V1_0; }
        }
        /// <summary>v1.0 Service Pack A のレジストリキー</summary>
        public string SUB_KEY_V1_0_SP_A
        {
            // The braced GUID is part of the key name under Installed Components and must be used
            // exactly as written.
            get { return _SUB_KEY_V1_0_SP_A; }
        }
        /// <summary>v1.0 Service Pack B のレジストリキー</summary>
        public string SUB_KEY_V1_0_SP_B
        {
            // Same Installed Components parent as SUB_KEY_V1_0_SP_A, differing only in the GUID
            // segment.
            get { return _SUB_KEY_V1_0_SP_B; }
        }
        /// <summary>64bit版v1.1用のレジストリキー</summary>
        public string SUB_KEY_V1_1_X64
        {
            // Goes through Wow6432Node, the branch where 64-bit Windows keeps registry data for
            // 32-bit software. Unlike the v1.0 path, it sits under NDP rather than Full.
            get { return _SUB_KEY_V1_1_X64; }
        }
        /// <summary>v2.0以降のベースキー(32bit)</summary>
        public string SUB_KEY_NDP
        {
            // Base path ending in NDP\ with a trailing backslash, so a version name can follow it
            // with no separator added.
            get { return _SUB_KEY_NDP; }
        }
        /// <summary>v4.0 Clientプロファイルのベースキー(32bit)</summary>
        public string SUB_KEY_CLIENT
        {
            // A relative fragment, not a full path. It only makes sense appended after another
            // path that ends in a backslash.
            get { return _SUB_KEY_CLIENT; }
        }
        /// <summary>v4.0 Fullプロファイルのベースキー(32bit)</summary>
        public string SUB_KEY_FULL
        {
            // Relative fragment shaped like SUB_KEY_CLIENT; the two differ only in the folder
            // name, so one can be swapped for the other.
            get { return _SUB_KEY_FULL; }
        }

        /// <summary>OS情報用のベースキー</summary>
        public string SUB_KEY_OS_INFO
        {
            // Base for the OS name strings further down: ProductName, ReleaseId, CurrentBuild,
            // BuildLabEx and the major and minor version numbers. The names are kept apart from
            // this path.
            get { return _SUB_KEY_OS_INFO; }
        }

        /// <summary>CPUのアーキテクチャ情報用のベースキー</summary>
        public string SUB_KEY_CPU_INFO
        {
            // The only path here under SYSTEM rather than SOFTWARE. It goes with the name held in
            // SMS_A00_REGKEY_PROCESSOR_ARCHITECTURE_STR.
            get { return _SUB_KEY_CPU_INFO; }
        }

        /*--------------------------------------------------
         * アプリケーション制御系の定数アクセサ定義
         *--------------------------------------------------*/
        /// <summary>アプリケーション名定義</summary>
        public string SMS_APP_NAME
        {
            // Plain name with no path or extension. SMS_A03_HELPFILE_PATH repeats the same stem
            // with .chm added, but the two are stored separately.
            get { return _SMS_APP_NAME; }
        }
        /// <summary>本アプリが既に起動されてる場合、エラーが出力される文言</summary>
        public string SMS_NOT_MULTI_STARTING
        {
            // Message for a second launch of the program. The class only supplies the text and
            // performs no check of its own.
            get { return _SMS_NOT_MULTI_STARTING; }
        }


        /*--------------------------------------------------
         * 値表示系の定数アクセサ定義
         *--------------------------------------------------*/
        /// <summary>古いバージョンのワーニング時のスリープ時間</summary>
        public int SMS_SLEEP_TIME
        {
            // Returns 2000 as an int. The constant carries no unit of its own, so the unit is set
            // by the call that consumes it.
            get { return _SMS_SLEEP_TIME; }
        }
        /// <summary>".NET Framework"表示スタイル（v4.0以降）</summary>
        public string STR_DOT_NET_TITLE
        {
            // Ends with a space so a version can follow directly: appending 4.8 gives ".NET
            // Framework 4.8".
            get { return _STR_DOT_NET_TITLE; }
        }
        /// <summary>Language Packタイトル表示スタイル（v1.x,v1.1のみ）</summary>
        public string STR_LANG_PACK_TITLE
        {
            // Starts with a full-width space (U+3000) for indentation and ends with an ASCII space
            // so text can follow it.
            get { return _STR_LANG_PACK_TITLE; }
        }
        /// <summary>インストールフォルダ行表示スタイル（v1.1）</summary>
        public string STR_INSTALL_PATH_TITLE
        {
            // Indented with the same full-width space as STR_LANG_PACK_TITLE. It ends in a
            // full-width colon and a full-width space, so an appended folder path sits right after
            // the label.
            get { return _STR_INSTALL_PATH_TITLE; }
        }
        /// <summary>レジストリ問合せ失敗時のエラー出力定義</summary>
        public string REG_ACCESS_ERR
        {
            // The embedded \r\n splits the message into two lines, putting the hint about key
            // existence and access rights on its own line.
            get { return _REG_ACCESS_ERR; }
        }
        /// <summary>未知のバージョン名称</summary>
        public string MSG_UNKNOWN_DETECTED
        {
            // A composite format string whose {0} takes a version:
            // string.Format(MSG_UNKNOWN_DETECTED, "4.8.1") yields "4.8.1 or later". Shown without
            // a format call, the braces would appear literally.
            get { return _MSG_UNKNOWN_DETECTED; }
        }
        /// <summary>リモートチェック先記載ファイル</summary>
        public string JSON_FILE_NAME
        {
            // Bare file name with no directory. File APIs resolve it against the current working
            // directory unless it is combined with a folder first.
            get { return _JSON_FILE_NAME; }
        }
        /// <summary>アプリケーション設定ファイル</summary>
        public string APPCONF_XML_FILE_NAME
        {
            // Also a bare name. SMS_COM_NOTFOUND_CONFIGFILE_WNG is the message text for this file
            // being missing or invalid.
            get { return _APPCONF_XML_FILE_NAME; }
        }

        /// <summary> 死点透視用の画面背景カラー </summary>
        public string DEAD_PIXCEL_BACK_COLOR
        {
            // Kept as a string rather than a color value, so it must be converted wherever it is
            // applied to a screen.
            get { return _DEAD_PIXCEL_BACK_COLOR; }
        }
        /// <summary> 列挙型⇔検出結果の型キー名</summary>
        public string DETECTED_RESULT_KEY_HEADER
        {
            // One of two fixed key names, "Header" here and "Result" in
            // DETECTED_RESULT_KEY_RESULT. Code writing and reading with these keys must take both
            // names from these properties for them to match.
            get { return _DETECTED_RESULT_KEY_HEADER; }
        }
        /// <summary> 列挙型⇔検出結果の文言キー名</summary>
        public string DETECTED_RESULT_KEY_RESULT
        {
            get { return _DETECTED_RESULT_KEY_RESULT; }
        }

        /*--------------------------------------------------
         * 共通関係の定数アクセサ定義
         *--------------------------------------------------*/
        /// <summary>確認ウィンドウのタイトル</summary>
        public string SMS_COM_TITLE_CONFIRM_MSG
        {
            // Caption text only. The question texts are separate properties
            // (SMS_COM_CONFIRM_DELETE_ALL_COL_MSG and SMS_A00_CONFIRM_DELETE_DETECTED_REPORT_MSG),
            // so one caption can go with either question.
            get { return _SMS_COM_TITLE_CONFIRM_MSG; }
        }
        /// <summary>全クリア実行時の確認ウィンドウ内容</summary>
        public string SMS_COM_CONFIRM_DELETE_ALL_COL_MSG
        {
            get { return _SMS_COM_CONFIRM_DELETE_ALL_COL_MSG; }
        }
        /// <summary> アプリケーション設定ファイルが存在しない場合のエラー文言 </summary>
        public string SMS_COM_NOTFOUND_CONFIGFILE_WNG
        {
            // Two lines split by \r\n: the first says the settings file is missing or has bad
            // values, and the second says defaults will be set.
            get { return _SMS_COM_NOTFOUND_CONFIGFILE_WNG; }
        }

        /*--------------------------------------------------
         * .NET検索タブ向け定数アクセサ定義
         *--------------------------------------------------*/
        /// <summary>検索対象PCが未入力時のエラー文言</summary>
        public string SMS_A00_INPUT_NON_PCNAME_WNG
        {
            // Warning text for an empty remote PC name. The class itself validates no input.
            get { return _SMS_A00_INPUT_NON_PCNAME_WNG; }
        }
        /// <summary>正常完了の印字内容（ステータスストリップ）</summary>
        public string SMS_A00_COMPLETE_MSG
        {
            get { return _SMS_A00_COMPLETE_MSG; }
        }
        /// <summary>キャンセル時の印字内容（ステータスストリップ）</summary>
        public string SMS_A00_CANCEL_MSG
        {
            // The completion and cancel texts are separate properties, so each end state of the
            // detection run has its own status line.
            get { return _SMS_A00_CANCEL_MSG; }
        }
        /// <summary>処理の進捗率出力の文言（ステータスストリップ）</summary>
        public string SMS_A00_PROGRESS_MSG
        {
            // A suffix with no number and a full-width percent sign: prefixing 50 gives "50％完了".
            get { return _SMS_A00_PROGRESS_MSG; }
        }
        /// <summary>何も検出できなかったときのエラー文言</summary>
        public string SMS_A00_NOT_DETECTED_WNG
        {
            // Ends with \r\n, so anything appended after it starts on a new line.
            get { return _SMS_A00_NOT_DETECTED_WNG; }
        }
        /// <summary>検出結果項目の見出し行線部分</summary>
        public string SMS_A00_HEAD_LINE_STR
        {
            // A row of asterisks closed by \r\n. Because it ends its own line, no extra newline is
            // needed after it.
            get { return _SMS_A00_HEAD_LINE_STR; }
        }
        /// <summary>検出結果項目のローカルPC部分</summary>
        public string SMS_A00_HEAD_LOCALPC_STR
        {
            // Opens a parenthesis that SMS_A00_HEAD_ENVIRONMENT_STR closes. For example, this
            // string, then Win11, then that string gives "* Local PC(Win11)" followed by CR LF.
            get { return _SMS_A00_HEAD_LOCALPC_STR; }
        }
        /// <summary>検出結果項目の環境情報部分</summary>
        public string SMS_A00_HEAD_ENVIRONMENT_STR
        {
            // Only the closing parenthesis plus CR LF. It fits both the local and the remote
            // header, since each ends with "(".
            get { return _SMS_A00_HEAD_ENVIRONMENT_STR; }
        }
        /// <summary>検出結果項目のリモートPC部分</summary>
        public string SMS_A00_HEAD_REMOTEPC_STR
        {
            // Same shape as the local header: a name placed between this and
            // SMS_A00_HEAD_ENVIRONMENT_STR gives "* Remote PC(name)" and a line break.
            get { return _SMS_A00_HEAD_REMOTEPC_STR; }
        }
        /// <summary>サービスパックの頭文言（SPx）</summary>
        public string SMS_A00_SEVICEPACK_STR
        {
            // Two leading spaces then SP, with the pack number left to append: adding 1 yields "
            // SP1".
            get { return _SMS_A00_SEVICEPACK_STR; }
        }

        /// <summary>アプリの検索対象キー（Version）</summary>
        public string SMS_A00_REGKEY_VERSION_STR
        {
            // Version, Release and Install are names without any backslash, unlike the sub key
            // paths above. They are stored apart from the paths they go with.
            get { return _SMS_A00_REGKEY_VERSION_STR; }
        }
        /// <summary>アプリの検索対象キー（Release）</summary>
        public string SMS_A00_REGKEY_RELEASE_STR
        {
            get { return _SMS_A00_REGKEY_RELEASE_STR; }
        }

        /// <summary>アプリの検索対象キー（Install）</summary>
        public string SMS_A00_REGKEY_INSTALL_STR
        {
            get { return _SMS_A00_REGKEY_INSTALL_STR; }
        }

        /// <summary>OSの検索対象キー（ProductName）</summary>
        public string SMS_A00_REGKEY_PRODUCTNAME_STR
        {
            get { return _SMS_A00_REGKEY_PRODUCTNAME_STR; }
        }
        /// <summary>OSの検索対象キー（ReleaseID）</summary>
        public string SMS_A00_REGKEY_RELEASEID_STR
        {
            // The string is spelled ReleaseId. Windows matches registry names without regard to
            // case, so the spelling matters only to plain string comparisons.
            get { return _SMS_A00_REGKEY_RELEASEID_STR; }
        }
        /// <summary>OSの検索対象キー（CurrentBuild）</summary>
        public string SMS_A00_REGKEY_BUILDNUMBER_STR
        {
            get { return _SMS_A00_REGKEY_BUILDNUMBER_STR; }
        }
        /// <summary>OSの検索対象キー（BuildLabEx）</summary>
        public string SMS_A00_REGKEY_BUILDLABEX_STR
        {
            get { return _SMS_A00_REGKEY_BUILDLABEX_STR; }
        }

        /// <summary>OSのバージョン</summary>
        public string SMS_A00_REGKEY_CURRENT_MAJOR_VERSION_STR
        {
            // The major and minor parts are two separate name strings. A combined version such as
            // 10.0 is not stored here and has to be built from both.
            get { return _SMS_A00_REGKEY_CURRENT_MAJOR_VERSION_STR; }
        }
        /// <summary>OSのマイナーバージョン</summary>
        public string SMS_A00_REGKEY_CURRENT_MINOR_VERSION_STR
        {
            get { return _SMS_A00_REGKEY_CURRENT_MINOR_VERSION_STR; }
        }
        /// <summary>CPUアーキテクチャ情報</summary>
        public string SMS_A00_REGKEY_PROCESSOR_ARCHITECTURE_STR
        {
            // All upper case, in environment variable style. Case matters only to plain string
            // comparisons, since Windows matches registry names without regard to case.
            get { return _SMS_A00_REGKEY_PROCESSOR_ARCHITECTURE_STR; }
        }

        /// <summary>OS Version名（v1.x）</summary>
        public string SMS_A00_REGKEY_V11_STR
        {
            // The value is "v1.1" while the summary says v1.x. Like the next three values, it
            // carries a leading v.
            get { return _SMS_A00_REGKEY_V11_STR; }
        }
        /// <summary>OS Version名（v2.x）</summary>
        public string SMS_A00_REGKEY_V20_STR
        {
            get { return _SMS_A00_REGKEY_V20_STR; }
        }
        /// <summary>OS Version名（v3.x）</summary>
        public string SMS_A00_REGKEY_V30_STR
        {
            get { return _SMS_A00_REGKEY_V30_STR; }
        }
        /// <summary>OS Version名（v3.5）</summary>
        public string SMS_A00_REGKEY_V35_STR
        {
            // Last of the v-prefixed labels; from SMS_A00_REGKEY_V40_STR on, the values have no
            // leading v.
            get { return _SMS_A00_REGKEY_V35_STR; }
        }
        /// <summary>OS Version名（v4.0）</summary>
        public string SMS_A00_REGKEY_V40_STR
        {
            // Returns "4.0" with no v. Twelve such labels follow in rising order, from 4.0 through
            // 4.8.1.
            get { return _SMS_A00_REGKEY_V40_STR; }
        }
        /// <summary>OS Version名（v4.5)</summary>
        public string SMS_A00_REGKEY_V45_STR
        {
            get { return _SMS_A00_REGKEY_V45_STR; }
        }
        /// <summary>OS Version名（v4.5.1)</summary>
        public string SMS_A00_REGKEY_V451_STR
        {
            get { return _SMS_A00_REGKEY_V451_STR; }
        }
        /// <summary>OS Version名（v4.5.2)</summary>
        public string SMS_A00_REGKEY_V452_STR
        {
            get { return _SMS_A00_REGKEY_V452_STR; }
        }
        /// <summary>OS Version名（v4.6x)</summary>
        public string SMS_A00_REGKEY_V46_STR
        {
            // Returns only the base "4.6", which is also the prefix of the 4.6.1 and 4.6.2 labels.
            get { return _SMS_A00_REGKEY_V46_STR; }
        }
        /// <summary>OS Version名（v4.6.1)</summary>
        public string SMS_A00_REGKEY_V461_STR
        {
            get { return _SMS_A00_REGKEY_V461_STR; }
        }
        /// <summary>OS Version名（v4.6.2)</summary>
        public string SMS_A00_REGKEY_V462_STR
        {
            get { return _SMS_A00_REGKEY_V462_STR; }
        }
        /// <summary>OS Version名（v4.7x)</summary>
        public string SMS_A00_REGKEY_V47_STR
        {
            // Base "4.7" label, the prefix of 4.7.1 and 4.7.2.
            get { return _SMS_A00_REGKEY_V47_STR; }
        }
        /// <summary>OS Version名（v4.7.1)</summary>
        public string SMS_A00_REGKEY_V471_STR
        {
            get { return _SMS_A00_REGKEY_V471_STR; }
        }
        /// <summary>OS Version名（v4.7.2)</summary>
        public string SMS_A00_REGKEY_V472_STR
        {
            get { return _SMS_A00_REGKEY_V472_STR; }
        }
        /// <summary>OS Version名（v4.8x)</summary>
        public string SMS_A00_REGKEY_V48_STR
        {
            // Base "4.8" label, the prefix of 4.8.1.
            get { return _SMS_A00_REGKEY_V48_STR; }
        }
        /// <summary>OS Version名（v4.8.1)</summary>
        public string SMS_A00_REGKEY_V481_STR
        {
            // The highest version label here; its summary pairs with SMS_A00_REGKEY_533320_VAL,
            // the highest release number.
            get { return _SMS_A00_REGKEY_V481_STR; }
        }

        /// <summary>1041（日本語サブキー）</summary>
        public string SMS_A00_REGKEY_1041_STR
        {
            // Relative fragment ending in a backslash. The comment ties 1041 to the Japanese sub
            // key, reached by appending this after a version key.
            get { return _SMS_A00_REGKEY_1041_STR; }
        }
        /// <summary>サービスパック文言（日本語サブキー）</summary>
        public string SMS_A00_REGKEY_SETUP1041_STR
        {
            // Two segments, Setup and 1041, each followed by a backslash. It appends the same way
            // as SMS_A00_REGKEY_1041_STR, one level deeper.
            get { return _SMS_A00_REGKEY_SETUP1041_STR; }
        }

        /// <summary>v4.x系のリリース番号（533320,Net4.8.1）</summary>
        public int SMS_A00_REGKEY_533320_VAL
        {
            // First of twelve release numbers that run strictly downward: 533320, 528040, 461808,
            // 461308, 460000, 394800, 394271, 394254, 393295, 379893, 378675, 378389. Walking them
            // in declaration order meets the largest first.
            get { return _SMS_A00_REGKEY_533320_VAL; }
        }
        /// <summary>v4.x系のリリース番号（528040,Net4.8）</summary>
        public int SMS_A00_REGKEY_528040_VAL
        {
            get { return _SMS_A00_REGKEY_528040_VAL; }
        }
        /// <summary>v4.x系のリリース番号（461808,Net4.7.2 WIN11）</summary>
        public int SMS_A00_REGKEY_461808_VAL
        {
            // 461808 and 461308 are separate constants, both labelled 4.7.2 in their summaries:
            // one for Windows 11 and one for other systems.
            get { return _SMS_A00_REGKEY_461808_VAL; }
        }
        /// <summary>v4.x系のリリース番号（461308,Net4.7.2 その他OS）</summary>
        public int SMS_A00_REGKEY_461308_VAL
        {
            get { return _SMS_A00_REGKEY_461308_VAL; }
        }
        /// <summary>v4.x系のリリース番号（460798,Net4.7.1)</summary>
        public int SMS_A00_REGKEY_460798_VAL
        {
            // Returns 460000, the value stored in the field. The 460798 in the member name is not
            // the number handed out.
            get { return _SMS_A00_REGKEY_460798_VAL; }
        }
        /// <summary>v4.x系のリリース番号（394802,Net4.6.2）</summary>
        public int SMS_A00_REGKEY_394802_VAL
        {
            // Returns 394800 as stored in the field, not the 394802 in the name.
            get { return _SMS_A00_REGKEY_394802_VAL; }
        }
        /// <summary>v4.x系のリリース番号（394271,Net4.6.1）</summary>
        public int SMS_A00_REGKEY_394271_VAL
        {
            get { return _SMS_A00_REGKEY_394271_VAL; }
        }
        /// <summary>v4.x系のリリース番号（394254,Net4.6.1）</summary>
        public int SMS_A00_REGKEY_394254_VAL
        {
            // 394254 and 394271 both carry the 4.6.1 label in their summaries, so two numbers map
            // to one version name.
            get { return _SMS_A00_REGKEY_394254_VAL; }
        }
        /// <summary>v4.x系のリリース番号（393295,Net4.6）</summary>
        public int SMS_A00_REGKEY_393295_VAL
        {
            get { return _SMS_A00_REGKEY_393295_VAL; }
        }
        /// <summary>v4.x系のリリース番号（379893,Net4.5.2）</summary>
        public int SMS_A00_REGKEY_379893_VAL
        {
            get { return _SMS_A00_REGKEY_379893_VAL; }
        }
        /// <summary>v4.x系のリリース番号（378675,Net4.5.1、Win8.1）</summary>
        public int SMS_A00_REGKEY_378675_VAL
        {
            // The only release number whose summary names a specific Windows version alongside its
            // .NET label.
            get { return _SMS_A00_REGKEY_378675_VAL; }
        }
        /// <summary>v4.x系のリリース番号（378389,Net4.5）</summary>
        public int SMS_A00_REGKEY_378389_VAL
        {
            // Smallest of the twelve; its summary gives 4.5, the lowest labelled release.
            get { return _SMS_A00_REGKEY_378389_VAL; }
        }

        /// <summary>文字列中の64（64bit版を表す）</summary>
        public string SMS_A00_64_STR
        {
            // Only the two characters 64, shorter than SMS_A00_64BIT_STR. As a substring it would
            // also be found inside longer text such as AMD64.
            get { return _SMS_A00_64_STR; }
        }
        /// <summary>64bit版アプリケーション用の表記</summary>
        public string SMS_A00_64BIT_STR
        {
            get { return _SMS_A00_64BIT_STR; }
        }
        /// <summary>32bit版アプリケーション用の表記</summary>
        public string SMS_A00_32BIT_STR
        {
            // The 32bit and 64bit labels share one form, digits followed by "bit", so either can
            // take the other's place in output text.
            get { return _SMS_A00_32BIT_STR; }
        }
        /// <summary>検出結果を消去するかどうかのメッセージ</summary>
        public string SMS_A00_CONFIRM_DELETE_DETECTED_REPORT_MSG
        {
            // Question text for clearing the detection report, separate from the delete-all-rows
            // question among the common constants.
            get { return _SMS_A00_CONFIRM_DELETE_DETECTED_REPORT_MSG; }
        }


        /*--------------------------------------------------
         * リモートチェック先編集タブ向け定数アクセサ定義
         *--------------------------------------------------*/
        /// <summary>JSONファイルを開く際の拡張子</summary>
        public string SMS_A01_JSON_FILE_EXTENSION_STR
        {
            // Follows the file dialog filter format: the text before | is shown to the user, and
            // the *.json after it is the pattern applied. Adding more filters needs further
            // description|pattern pairs joined by |.
            get { return _SMS_A01_JSON_FILE_EXTENSION_STR; }
        }
        /// <summary>列ヘッダ項目名（検知有無レコード）</summary>
        public string SMS_A01_COL_HEADER_00_STR
        {
            get { return _SMS_A01_COL_HEADER_00_STR; }
        }
        /// <summary>列ヘッダ項目名（リモート名）</summary>
        public string SMS_A01_COL_HEADER_01_STR
        {
            // Column header texts, ordered 00 then 01 by name: detection flag first, remote PC
            // second.
            get { return _SMS_A01_COL_HEADER_01_STR; }
        }

        /*--------------------------------------------------
         * 死点透視の定数アクセサ定義
         *--------------------------------------------------*/
        /// <summary>全画面遷移メッセージ</summary>
        public string SMS_A02_TRANSITION_FULLSCREEN_MSG
        {
            // Tells the user that Esc or the right-click menu leaves full screen. This is message
            // text only and sets up neither action.
            get { return _SMS_A02_TRANSITION_FULLSCREEN_MSG; }
        }


        /*--------------------------------------------------
         * ヘルプタブ向け定数アクセサ定義
         *--------------------------------------------------*/
        /// <summary>ヘルプファイルのパス</summary>
        public string SMS_A03_HELPFILE_PATH
        {
            // Bare file name with the same stem as SMS_APP_NAME. Like the JSON and XML names, it
            // has no folder, so it resolves against the current working directory unless combined
            // with one.
            get { return _SMS_A03_HELPFILE_PATH; }
        }
    }
}
