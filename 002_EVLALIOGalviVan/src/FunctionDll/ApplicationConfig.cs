/*
 * Holds shared settings for the function library: a version string, the base site address, default
 * device passwords and prompt texts. Constants are fixed at build time. The static fields start
 * with defaults and can be reassigned at run time. The two prompt texts end with a colon so that
 * callers can append a phone number.
 */
using System;

namespace EVLALIO.GalviVan.FunctionDll
{
    public class ApplicationConfig
    {
        /// <summary>
        /// 预留为控件统一做版本控制
        /// </summary>
        public const string Version = "2.0.6";

        public const string Main_Url = "http://www.taxhelper.example";

        /// <summary>
        /// 税控盘默认口令
        /// </summary>
        public static string Skpkl = "88888888";

        /// <summary>
        /// 电子税票锁加密密钥
        /// </summary>
        private static string _keyPwd = "KEY_PWD_PLACEHOLDER";
        /// <summary>
        /// Keypwd and UkeyKl are static, so a value assigned through them replaces the default for
        /// every caller in the process.
        /// </summary>
        public static string Keypwd
        {
            get { return _keyPwd; }
            set { _keyPwd = value; }
        }

        /// <summary>
        /// Ukey口令
        /// </summary>
        private static string _ukeyKl = "88888888";
        public static string UkeyKl
        {
            get { return _ukeyKl; }
            set { _ukeyKl = value; }
        }

        /// <summary>
        /// 客服电话
        /// </summary>
        public const string KeFuTel = "000-00000000";

        /// <summary>
        /// 非会员提示语
        /// </summary>
        public const string NonMemberTiShi = "欢迎成为【财税帮】付费用户，我们将为您提供常用涉税软件的咨询、远程服务及一体化解决方案，助您财税无忧。咨询电话：";

        /// <summary>
        /// 读锁没有检测到开票设备
        /// </summary>
        public const string ReadingKaiPiaoDevice = "系统暂未检测到开票设备，请先插入开票设备！咨询电话：";

    }

}
