/*
 * Lazily creates a single webservice proxy shared across the process, which both backup classes
 * use for every call.
 */
using System.Net;
using EVLALIO.GalviVan.ApiService;

namespace EVLALIO.GalviVan.FunctionDll
{
    public class WebService
    {
        private static webservice _webService;

        public WebService()
        {
        }

        /// <summary>
        /// 获取服务依赖
        /// </summary>
        public static webservice GetWebService
        {
            get
            {
                if (_webService != null)
                {
                    return _webService;
                }
                else
                {
                    // One CookieContainer stays attached to the shared proxy, so cookies set by
                    // one call are sent with every later call.
                    CookieContainer CookieCon = new CookieContainer();
                    _webService = new webservice
                    {
                        CookieContainer = CookieCon
                    };
                    return _webService;
                }
            }
        }
    }
}
