/*
 * Wraps each remote SOAP operation in a typed method. Every method packs its arguments into an
 * object array and hands it to the inherited Invoke. Invoke sends them as a document-literal
 * wrapped request to Url, blocks until the reply arrives, and returns the reply's values as an
 * object array. Index 0 of that array holds the operation's return value and later indexes hold
 * out parameters in declaration order, so methods cast results[0] to their return type and copy
 * results[1] into their out argument. The only state is Url, set once in the constructor, and a
 * SOAP fault or transport failure surfaces as an exception thrown from Invoke.
 */
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace EVLALIO.GalviVan.ApiService
{
    /// <summary>
    /// 平台接口（webservice.asmx）的客户端代理，地址取自配置 appSettings["webservice"]（未配置时用默认地址）
    /// </summary>
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "webserviceSoap", Namespace = "http://tempuri.org/")]
    public partial class webservice : SoapHttpClientProtocol
    {
        public webservice()
        {
            // The ?? fallback applies only when the appSettings key is absent; a value that is
            // present is used as is, without checks, and every call made through this instance
            // goes to that address.
            this.Url = ConfigurationManager.AppSettings["webservice"] ?? "http://www.portal.example/api/webservice.asmx";
        }

        /// <summary>
        /// The string given to Invoke must equal this C# method's name, because Invoke finds the
        /// method by that name to read its SoapDocumentMethod attribute. In wrapped style the
        /// parameter names also become the XML element names, so renaming a method or a parameter
        /// changes the request.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/get_article_list", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable get_article_list(string category, int typeId, int pagesize, int pageindex, string strwhere, string sort, out int totalcount)
        {
            // The array must follow the parameter order; totalcount is an out parameter and is not
            // sent.
            object[] results = this.Invoke("get_article_list", new object[] { category, typeId, pagesize, pageindex, strwhere, sort });
            // Example: a reply deserialized as { table, 57 } sets totalcount to 57 and returns the
            // table; the casts succeed because the serializer builds values typed by this
            // signature.
            totalcount = (int)results[1];
            return (DataTable)results[0];
        }

        /// <summary>
        /// Same paging pattern as get_article_list, without category or typeId.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/get_Backups_list", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable get_Backups_list(int pagesize, int pageindex, string strwhere, string sort, out int totalcount)
        {
            object[] results = this.Invoke("get_Backups_list", new object[] { pagesize, pageindex, strwhere, sort });
            totalcount = (int)results[1];
            return (DataTable)results[0];
        }

        /// <summary>
        /// companyName sits between strwhere and sort here, unlike get_article_list, and the array
        /// must keep that order.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/ReadArticleList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable ReadArticleList(string category, int typeId, int pagesize, int pageindex, string strwhere, string companyName, string sort, out int totalcount)
        {
            object[] results = this.Invoke("ReadArticleList", new object[] { category, typeId, pagesize, pageindex, strwhere, companyName, sort });
            totalcount = (int)results[1];
            return (DataTable)results[0];
        }

        /// <summary>
        /// No out parameters, so only results[0] is read.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/get_category_list", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable get_category_list(string channelName, int parentId)
        {
            object[] results = this.Invoke("get_category_list", new object[] { channelName, parentId });
            return (DataTable)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/get_banner_list", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable get_banner_list(int type)
        {
            object[] results = this.Invoke("get_banner_list", new object[] { type });
            return (DataTable)results[0];
        }

        /// <summary>
        /// Returns the raw string; InfoDetails parses it as JSON with JsonHelper.GetString.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/get_article_model", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string get_article_model(int id, string channelName)
        {
            object[] results = this.Invoke("get_article_model", new object[] { id, channelName });
            return (string)results[0];
        }

        /// <summary>
        /// A void operation still waits for the reply and throws on a fault; the result array is
        /// just not read.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/add_read_article", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void add_read_article(int articleId, int channelId, string companyName)
        {
            this.Invoke("add_read_article", new object[] { articleId, channelId, companyName });
        }

        [SoapDocumentMethod("http://tempuri.org/add_read_all_article", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void add_read_all_article(string channelName, int channelId, string companyName)
        {
            this.Invoke("add_read_all_article", new object[] { channelName, channelId, companyName });
        }

        /// <summary>
        /// A fault throws from Invoke instead of returning false.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/is_apply_trial", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool is_apply_trial(int articleId, int channelId, string companyName)
        {
            object[] results = this.Invoke("is_apply_trial", new object[] { articleId, channelId, companyName });
            return (bool)results[0];
        }

        /// <summary>
        /// Six values are sent in exactly this order.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/add_apply_trial", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool add_apply_trial(string channelName, int articleId, string companyName, string taxNo, string contactName, string mobile)
        {
            object[] results = this.Invoke("add_apply_trial", new object[] { channelName, articleId, companyName, taxNo, contactName, mobile });
            return (bool)results[0];
        }

        /// <summary>
        /// The reply is a DataSet rather than a DataTable, and the cast must match the return type.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetUserInfoByTaxNo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetUserInfoByTaxNo(string taxNo)
        {
            object[] results = this.Invoke("GetUserInfoByTaxNo", new object[] { taxNo });
            return (DataSet)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetCrmPersonInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet GetCrmPersonInfo(int crmUserId)
        {
            object[] results = this.Invoke("GetCrmPersonInfo", new object[] { crmUserId });
            return (DataSet)results[0];
        }

        /// <summary>
        /// Here the out value is named count and still comes from results[1].
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetUnReadMessage", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetUnReadMessage(string companyName, out int count)
        {
            object[] results = this.Invoke("GetUnReadMessage", new object[] { companyName });
            count = (int)results[1];
            return (DataTable)results[0];
        }

        /// <summary>
        /// The int in results[0] is returned as is.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetUnreadNoticeNumber", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int GetUnreadNoticeNumber(string taxNo)
        {
            object[] results = this.Invoke("GetUnreadNoticeNumber", new object[] { taxNo });
            return (int)results[0];
        }

        /// <summary>
        /// Operations without parameters pass an empty array.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetImportantNotice", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable GetImportantNotice()
        {
            object[] results = this.Invoke("GetImportantNotice", new object[0]);
            return (DataTable)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/get_manager_User_Info", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataTable get_manager_User_Info(string userName, string password)
        {
            object[] results = this.Invoke("get_manager_User_Info", new object[] { userName, password });
            return (DataTable)results[0];
        }

        /// <summary>
        /// The deserialized DateTime is returned with no conversion done here.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/GetServerDataTime", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public System.DateTime GetServerDataTime()
        {
            object[] results = this.Invoke("GetServerDataTime", new object[0]);
            return (System.DateTime)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetServiceCompanyInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetServiceCompanyInfo()
        {
            object[] results = this.Invoke("GetServiceCompanyInfo", new object[0]);
            return (string)results[0];
        }

        /// <summary>
        /// The version string is sent as given; the int reply is returned without interpretation.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/CheckUpdata", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int CheckUpdata(string version)
        {
            object[] results = this.Invoke("CheckUpdata", new object[] { version });
            return (int)results[0];
        }

        /// <summary>
        /// Unlike updatecrmusers, this blocking call also sends a time value as a string, second to
        /// last.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/updatecrmusers_new", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void updatecrmusers_new(string nsrmc, string swjgmc, string time, string version)
        {
            this.Invoke("updatecrmusers_new", new object[] { nsrmc, swjgmc, time, version });
        }

        /// <summary>
        /// 异步上报（不等待结果）
        /// </summary>
        public void updatecrmusersAsync(string taxNo, string swjgmc, string version)
        {
            // InvokeAsync returns at once and reads the SoapDocumentMethod attribute of the method
            // named updatecrmusers below, so that method must keep its name and signature; the
            // outcome is passed to the completion handler.
            this.InvokeAsync("updatecrmusers", new object[] { taxNo, swjgmc, version }, this.OnupdatecrmusersOperationCompleted);
        }

        /// <summary>
        /// Blocking form of the same operation; both forms send taxNo, swjgmc and version in that
        /// order.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/updatecrmusers", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void updatecrmusers(string taxNo, string swjgmc, string version)
        {
            this.Invoke("updatecrmusers", new object[] { taxNo, swjgmc, version });
        }

        /// <summary>
        /// Receives the completion data from InvokeAsync and does nothing with it, so callers of
        /// the async form get no result or error.
        /// </summary>
        private void OnupdatecrmusersOperationCompleted(object arg)
        {
        }

        /// <summary>
        /// is_order_payment and is_man_order_payment take the same two strings and differ only in
        /// the operation name.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/is_order_payment", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool is_order_payment(string orderNo, string companyName)
        {
            object[] results = this.Invoke("is_order_payment", new object[] { orderNo, companyName });
            return (bool)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/is_man_order_payment", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool is_man_order_payment(string orderNo, string companyName)
        {
            object[] results = this.Invoke("is_man_order_payment", new object[] { orderNo, companyName });
            return (bool)results[0];
        }

        /// <summary>
        /// The server's string reply is returned unchanged.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/SendMsg", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SendMsg(string mobile)
        {
            object[] results = this.Invoke("SendMsg", new object[] { mobile });
            return (string)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/UpdatePerson", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UpdatePerson(string code, int crmUserId, string name, string mobile, string qq)
        {
            object[] results = this.Invoke("UpdatePerson", new object[] { code, crmUserId, name, mobile, qq });
            return (string)results[0];
        }

        /// <summary>
        /// Sends five values in order; the reply carries no result.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/add_Backups", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void add_Backups(string filePath, int backupType, string fileName, string companyName, string taxNo)
        {
            this.Invoke("add_Backups", new object[] { filePath, backupType, fileName, companyName, taxNo });
        }

        [SoapDocumentMethod("http://tempuri.org/is_add_Backups", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool is_add_Backups(string companyName)
        {
            object[] results = this.Invoke("is_add_Backups", new object[] { companyName });
            return (bool)results[0];
        }

        /// <summary>
        /// base64Data travels as one string inside the SOAP body, so the whole encoded file is held
        /// in memory and sent in a single request.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UploadFileALL", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UploadFileALL(string base64Data, string fileName)
        {
            object[] results = this.Invoke("UploadFileALL", new object[] { base64Data, fileName });
            return (string)results[0];
        }
    }
}
