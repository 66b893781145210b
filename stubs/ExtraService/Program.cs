// Stand-in for the SMS provider's web service (ExtraService.asmx), which can't be had here.
// A small SOAP server on loopback that answers the four operations the program calls:
// SmsBalance, IsValidateCustomKey, SendSalesSms_MVM and SendSalesSms_MVO. Keys and balances
// live in its data file; a key is valid when the file lists it, and every key starts unpaid
// (balance 0). Nothing is sent: each accepted message is recorded in sent.txt beside the data
// file, and the balance is lowered by what it costs. Only POST /balance (key=..&balance=..),
// which the tests call, sets the balance of a listed key.
//   mono ExtraService.exe [port] [data folder]     (defaults: 8733, ./sms-data)
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;
using System.Xml.Serialization;

namespace ExtraService
{
    public static class Program
    {
        private const string Ns = "http://tempuri.org/";
        private static string keysFile;
        private static string sentFile;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8733;
            string folder = args.Length > 1 ? args[1] : "sms-data";
            Directory.CreateDirectory(folder);
            keysFile = Path.Combine(folder, "keys.txt");
            sentFile = Path.Combine(folder, "sent.txt");
            if (!File.Exists(keysFile)) File.WriteAllText(keysFile, "");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            listener.Start();
            Console.WriteLine("ExtraService stand-in on http://127.0.0.1:{0}/ExtraService.asmx, data in {1}", port, Path.GetFullPath(folder));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    Handle(context);
                }
                catch (Exception err)
                {
                    Console.Error.WriteLine(err);
                    context.Response.StatusCode = 500;
                }
                context.Response.Close();
            }
        }

        private static void Handle(HttpListenerContext context)
        {
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            if (context.Request.Url.AbsolutePath == "/balance")
            {
                var form = HttpUtility.ParseQueryString(body);
                lock (keysFile)
                {
                    bool listed = ReadKeys().ContainsKey(form["key"]);
                    if (listed) SetBalance(form["key"], int.Parse(form["balance"]));
                    Write(context, "text/plain", listed ? "ok" : "unknown key");
                }
                return;
            }
            XmlDocument request = new XmlDocument();
            request.LoadXml(body);
            XmlNamespaceManager ns = new XmlNamespaceManager(request.NameTable);
            ns.AddNamespace("t", Ns);
            XmlElement call = (XmlElement)request.DocumentElement.SelectSingleNode("*[local-name()='Body']/*");
            string key = call.SelectSingleNode("t:customKey", ns) == null ? "" : call.SelectSingleNode("t:customKey", ns).InnerText;
            string result;
            lock (keysFile)
            {
                Dictionary<string, int> keys = ReadKeys();
                switch (call.LocalName)
                {
                    case "SmsBalance":
                        result = Element("SmsBalanceResult", keys.ContainsKey(key) ? keys[key].ToString() : "0");
                        break;
                    case "IsValidateCustomKey":
                        result = Element("IsValidateCustomKeyResult", keys.ContainsKey(key) ? "true" : "false");
                        break;
                    case "SendSalesSms_MVM":
                    case "SendSalesSms_MVO":
                        result = Send(call, ns, key, keys);
                        break;
                    default:
                        throw new InvalidOperationException("unknown operation " + call.LocalName);
                }
            }
            Write(context, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body>"
                + string.Format("<{0}Response xmlns=\"{1}\">{2}</{0}Response>", call.LocalName, Ns, result) + "</soap:Body></soap:Envelope>");
        }

        /// <summary>Sends each message whose number is a mobile number while the balance lasts: records it, charges it and lists it in the detail table.</summary>
        private static string Send(XmlElement call, XmlNamespaceManager ns, string key, Dictionary<string, int> keys)
        {
            DataTable detail = new DataTable("Detail");
            foreach (string column in new[] { "MemberID", "Mobiles", "SmsContent", "NumForSend", "MasterID", "Remark", "ActionType", "CreateTime", "SmsLogType" })
                detail.Columns.Add(column);
            int balance = keys.ContainsKey(key) ? keys[key] : 0;
            int success = 0, unsuccess = 0, deduct = 0;
            StringBuilder sent = new StringBuilder();
            foreach (XmlNode info in call.SelectNodes("t:list/t:SendInfo", ns))
            {
                string mobile = Text(info, "Mobiles", ns), content = Text(info, "SmsContent", ns);
                int parts = Math.Max(1, (content.Length + 69) / 70);
                DateTime time;
                if (!DateTime.TryParseExact(Text(info, "CreateTime", ns), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out time)) time = DateTime.Now;
                string remark;
                if (!keys.ContainsKey(key)) remark = "密钥无效";
                else if (!Regex.IsMatch(mobile, @"^1\d{10}$")) remark = "号码错误";
                else if (balance < parts) remark = "余额不足";
                else remark = "发送成功";
                if (remark == "发送成功")
                {
                    balance -= parts;
                    deduct += parts;
                    success++;
                    sent.AppendFormat("{0}\t{1}\t{2}\t{3}\t{4}\n", time.ToString("yyyy-MM-dd HH:mm:ss"), key, Text(info, "MemberID", ns), mobile, content.Replace("\n", " "));
                }
                else unsuccess++;
                detail.Rows.Add(Text(info, "MemberID", ns), mobile, content, remark == "发送成功" ? parts : 0, Text(info, "MasterID", ns), remark,
                    call.LocalName == "SendSalesSms_MVM" ? "会员短信" : "非会员短信", (int)(time - new DateTime(1970, 1, 1)).TotalSeconds, Text(info, "SmsLogType", ns));
            }
            if (keys.ContainsKey(key)) SetBalance(key, balance);
            File.AppendAllText(sentFile, sent.ToString());
            DataSet set = new DataSet("Details");
            set.Tables.Add(detail);
            StringWriter xml = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new XmlSerializer(typeof(DataSet), new XmlRootAttribute("detail") { Namespace = Ns }).Serialize(writer, set);
            return string.Format("<{0}Result><Success>{1}</Success><Unsuccess>{2}</Unsuccess><Deduct>{3}</Deduct></{0}Result>{4}",
                call.LocalName, success, unsuccess, deduct, xml);
        }

        private static string Text(XmlNode node, string name, XmlNamespaceManager ns)
        {
            XmlNode child = node.SelectSingleNode("t:" + name, ns);
            return child == null ? "" : child.InnerText;
        }

        private static string Element(string name, string value)
        {
            return string.Format("<{0}>{1}</{0}>", name, value);
        }

        /// <summary>keys.txt: one key a line, then a tab and its balance</summary>
        private static Dictionary<string, int> ReadKeys()
        {
            Dictionary<string, int> keys = new Dictionary<string, int>();
            foreach (string line in File.ReadAllLines(keysFile))
            {
                string[] parts = line.Split('\t');
                if (parts[0].Length > 0) keys[parts[0]] = parts.Length > 1 ? int.Parse(parts[1]) : 0;
            }
            return keys;
        }

        private static void SetBalance(string key, int balance)
        {
            Dictionary<string, int> keys = ReadKeys();
            keys[key] = balance;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, int> pair in keys) text.AppendFormat("{0}\t{1}\n", pair.Key, pair.Value);
            File.WriteAllText(keysFile, text.ToString());
        }

        private static void Write(HttpListenerContext context, string type, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            context.Response.ContentType = type;
            context.Response.ContentLength64 = data.Length;
            context.Response.OutputStream.Write(data, 0, data.Length);
        }
    }
}
