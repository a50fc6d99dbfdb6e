using System;
using System.Reflection;

namespace dotNekoChecker.MyClass
{
    /// <summary>
    /// アセンブリ情報
    /// </summary>
    public class MyAssembllyInfo
    {
        private Assembly _MyAssembly;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MyAssembllyInfo()
        {
            this._MyAssembly = MyAssembly;
        }

        /// <summary>
        /// AssemblyTitle属性値取得
        /// </summary>
        public string Title
        {
            get
            {
                // The attribute must be present: when it is absent, GetCustomAttribute returns
                // null and reading Title throws NullReferenceException. The same holds for the
                // other four attribute properties.
                return ((AssemblyTitleAttribute)MyCustomAttribute(typeof(AssemblyTitleAttribute))).Title;
            }
        }

        /// <summary>
        /// AssemblyProduct属性値取得
        /// </summary>
        public string Product
        {
            get
            {
                return ((AssemblyProductAttribute)MyCustomAttribute(typeof(AssemblyProductAttribute))).Product;
            }
        }

        /// <summary>
        /// AssemblyCopyright属性値取得
        /// </summary>
        public string Copyright
        {
            get
            {
                return ((AssemblyCopyrightAttribute)MyCustomAttribute(typeof(AssemblyCopyrightAttribute))).Copyright;
            }
        }

        /// <summary>
        /// AssemblyCompany属性値取得
        /// </summary>
        public string Company
        {
            get
            {
                return ((AssemblyCompanyAttribute)MyCustomAttribute(typeof(AssemblyCompanyAttribute))).Company;
            }
        }

        /// <summary>
        /// AssemblyDescription属性値取得
        /// </summary>
        public string Description
        {
            get
            {
                return ((AssemblyDescriptionAttribute)MyCustomAttribute(typeof(AssemblyDescriptionAttribute))).Description;
            }
        }

        /// <summary>
        /// バージョン取得
        /// </summary>
        public string Version
        {
            get
            {
                return _MyAssembly.GetName().Version.ToString();
            }
        }


        /// <summary>
        /// 指定したカスタム属性を取得
        /// </summary>
        /// <param name="aType">カスタム属性のから取得する型</param>
        /// <returns>指定したカスタム属性</returns>
        private Attribute MyCustomAttribute(Type aType)
        {
            return Attribute.GetCustomAttribute(MyAssembly, aType);
        }


        /// <summary>
        /// 対象となるアセンブリを取得
        /// </summary>
        /// <value>対象となるアセンブリ</value>
        private Assembly MyAssembly
        {
            get
            {
                // GetExecutingAssembly returns the assembly that contains this code, which is not
                // necessarily the program's entry assembly.
                return Assembly.GetExecutingAssembly();
            }
        }
    }
}
