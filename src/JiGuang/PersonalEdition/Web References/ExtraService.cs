/*
 * Is a SOAP client for the SMS web service, built on SoapHttpClientProtocol. The constructor takes
 * the endpoint from application settings. Each method passes its operation name and arguments to
 * Invoke and casts the returned object array. The two send operations take SendInfo arrays and
 * return SendSmsResult counts, plus a DataSet of per-message detail through an out parameter.
 * SendInfo and SendSmsResult are plain serializable types in the same XML namespace as the
 * service.
 */
using System.ComponentModel;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace JiGuang.PersonalEdition.cn.lanrator.webservice
{
    /// <summary>
    /// 短信接口 Web 服务代理；地址取自设置 JiGuang_PersonalEdition_cn_lanrator_webservice_ExtraService
    /// </summary>
    [WebServiceBinding(Name = "ExtraServiceSoap", Namespace = "http://tempuri.org/")]
    [DesignerCategory("code")]
    public class ExtraService : SoapHttpClientProtocol
    {
        public ExtraService()
        {
            // Changing this setting redirects every call made by a new instance.
            Url = Properties.Settings.Default.JiGuang_PersonalEdition_cn_lanrator_webservice_ExtraService;
        }

        /// <summary>短信余额（条）</summary>
        [SoapDocumentMethod("http://tempuri.org/SmsBalance", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SmsBalance(string customKey)
        {
            // Invoke returns the response values in order, and the first element is the
            // operation's return value.
            return (int)Invoke("SmsBalance", new object[] { customKey })[0];
        }

        /// <summary>密钥是否有效</summary>
        [SoapDocumentMethod("http://tempuri.org/IsValidateCustomKey", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool IsValidateCustomKey(string customKey)
        {
            return (bool)Invoke("IsValidateCustomKey", new object[] { customKey })[0];
        }

        /// <summary>给会员发送短信（每人的内容可不同）</summary>
        [SoapDocumentMethod("http://tempuri.org/SendSalesSms_MVM", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SendSmsResult SendSalesSms_MVM(SendInfo[] list, string customKey, out DataSet detail)
        {
            // results[0] is the return value and results[1] fills the out parameter, matching the
            // parameter order in the response.
            object[] results = Invoke("SendSalesSms_MVM", new object[] { list, customKey });
            detail = (DataSet)results[1];
            return (SendSmsResult)results[0];
        }

        /// <summary>给非会员号码发送同一内容的短信</summary>
        [SoapDocumentMethod("http://tempuri.org/SendSalesSms_MVO", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SendSmsResult SendSalesSms_MVO(SendInfo[] list, string customKey, out DataSet detail)
        {
            // Has the same request and response shape as SendSalesSms_MVM; only the operation name
            // differs.
            object[] results = Invoke("SendSalesSms_MVO", new object[] { list, customKey });
            detail = (DataSet)results[1];
            return (SendSmsResult)results[0];
        }
    }

    /// <summary>
    /// 一条待发送的短信
    /// </summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public class SendInfo
    {
        /// <summary>
        /// Public read-write properties like these are what XmlSerializer writes into each request
        /// element.
        /// </summary>
        public int MemberID { get; set; }
        public string Mobiles { get; set; }
        public int MasterID { get; set; }
        public string CreateTime { get; set; }
        public string SmsLogType { get; set; }
        public string SmsContent { get; set; }
    }

    /// <summary>
    /// 发送结果（条数）
    /// </summary>
    [XmlType(Namespace = "http://tempuri.org/")]
    public class SendSmsResult
    {
        /// <summary>
        /// Each count is filled from the service's response.
        /// </summary>
        public int Success { get; set; }
        public int Unsuccess { get; set; }
        public int Deduct { get; set; }
    }
}
