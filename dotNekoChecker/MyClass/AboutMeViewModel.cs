namespace dotNekoChecker.MyClass
{
    class AboutMeViewModel : ModelBase
    {
        /// <summary>
        /// このクラスは、Singleton パターンで作られています。
        /// これは、オブジェクトのインスタンスを 1 つだけに制限させたいクラスに使います。
        /// </summary>

        /// <summary>
        /// 唯一のインスタンスを格納する変数。
        /// </summary>
        private static AboutMeViewModel _mInstance;

        /// <summary>
        /// AboutMeModel
        /// </summary>
        AboutMeModel am = new AboutMeModel();

        /// <summary>
        /// コンストラクタ
        /// このクラスのオブジェクトを別のところで new することはさせない。
        /// </summary>
        private AboutMeViewModel()
        {
        }

        /// <summary>
        /// 外部に公開する、唯一のインスタンスにアクセスするプロパティ。
        /// たった今生成したインスタンスを返す。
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


        /// <summary>
        /// AssembleInfo 取得
        /// </summary>
        public MyAssembllyInfo AssembleInfo
        {
            get { return am.MyAssembllyInfo; }
        }


        /// <summary>
        /// アセンブリ情報のTitle属性値を取得
        /// </summary>
        public string Title
        {
            get { return am.MyAssembllyInfo.Title; }
        }

        /// <summary>
        /// アセンブリ情報のProduct属性値を取得
        /// </summary>
        public string Product
        {
            get { return am.MyAssembllyInfo.Product; }
        }

        /// <summary>
        /// アセンブリ情報のCopyright属性値を取得
        /// </summary>
        public string Copyright
        {
            get { return am.MyAssembllyInfo.Copyright; }
        }

        /// <summary>
        /// アセンブリ情報のCompany属性値を取得
        /// </summary>
        public string Company
        {
            get { return am.MyAssembllyInfo.Company; }
        }

        /// <summary>
        /// アセンブリ情報のDescription属性値を取得
        /// </summary>
        public string Description
        {
            get { return am.MyAssembllyInfo.Description; }
        }

        /// <summary>
        /// アセンブリ情報のVersion属性値を取得
        /// </summary>
        public string Version
        {
            get { return am.MyAssembllyInfo.Version; }
        }

    }
}
