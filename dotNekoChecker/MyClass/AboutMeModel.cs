/*
 * Wraps one MyAssembllyInfo, created in the constructor and exposed read-only, so callers reach
 * the assembly's title, version and other attributes through this model.
 */
using System.Runtime.CompilerServices;

namespace dotNekoChecker.MyClass
{
    /// <summary>
    /// AboutMeModel
    /// </summary>
    public class AboutMeModel {

        private MyAssembllyInfo _MyAssembllyInfo;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AboutMeModel() {

            this._MyAssembllyInfo = new MyAssembllyInfo();

        }

        /// <summary>
        /// AssembllyInfo取得
        /// </summary>
        public MyAssembllyInfo MyAssembllyInfo {

            get { return _MyAssembllyInfo; }

        }

    }


}
