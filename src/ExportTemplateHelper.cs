/*
 * Builds export templates and their descriptive header text from an XML file and database lookups.
 * GetNodeByCustomField loads the template and picks the member or goods sheet. For each custom
 * field it appends an element to SheetTitle and adds a matching string column to the caller's
 * DataTable, then adds the introduction text with row-count attributes under SubTitle. The
 * Get...Introduce methods assemble that introduction from shop, member-level, goods-class and
 * custom-field rows queried through DbHelperOleDb. The XML changes stay in the loaded document,
 * are returned through the selected node and are not written back to the file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Xml;
using System.Xml.XPath;
using JiGuangPE.DBUtility;
using JiGuangPE.BLL;

namespace JiGuang.PersonalEdition.UC
{
    public class ExportTemplateHelper : IDisposable
    {
        /// <summary>
        /// bin\Debug\ is removed from the base directory, so a debug run reads the template from
        /// the project folder: X\bin\Debug\ becomes X\ExportTemplate.xml, while any other base
        /// directory is used unchanged.
        /// </summary>
        public static string TemplatePath = string.Format(@"{0}ExportTemplate.xml", AppDomain.CurrentDomain.BaseDirectory.Replace(@"bin\Debug\", ""));

        /// <summary>
        /// 动态获取模板XML数据
        /// </summary>
        /// <param name="type">0会员,1商品</param>
        /// <param name="dt">需要填充的数据表</param>
        /// <param name="Introduce">版面说明</param>
        /// <returns></returns>
        public static XmlNode GetNodeByCustomField(int type, ref DataTable dt, string Introduce)
        {
            // The template is reloaded on every call, so each call starts from the file's contents
            // and repeated calls do not pile up custom-field elements.
            XmlDocument doc = new XmlDocument();
            doc.Load(ExportTemplateHelper.TemplatePath);
            XmlNode onode;
            string xpath = string.Empty;
            #region 会员
            // Only types 0 and 1 set a path; any other type leaves xpath empty, and
            // SelectSingleNode then throws on the empty expression.
            if (type == 0)
            {
                xpath = @"/ExportTemplate/MemberSheet";
            }
            #endregion
            #region 商品
            else if (type == 1)
            {
                xpath = @"/ExportTemplate/GoodSheet";
            }
            #endregion

            onode = doc.DocumentElement.SelectSingleNode(xpath);

            // This table of non-deleted lookup rows of the same type supplies the IsDisplay flag
            // for each custom field below.
            DataTable tlookup = DbHelperOleDb.Query(string.Format(@"select DescriptionCode,DescriptionValue,IsDisplay from Tlookup where (Type={0} and IsDel=false)", type)).Tables[0];

            SortedList<string,string> sortedCustomFields = CustomField.GetCustomField(type);
            XmlNode sheetTitle=onode.SelectSingleNode("SheetTitle");
            
            // The existing SheetTitle children become the first DataTable columns in document
            // order, so template headings and columns line up before custom fields are appended;
            // dt must not already hold these names, or Columns.Add throws.
            foreach (XmlNode node in sheetTitle)
            {
                dt.Columns.Add(node.InnerText, typeof(string));
            }

            // Each custom-field element that is shown gets its own copy of this attribute, since an
            // attribute node belongs to one element only.
            XmlNode isShow = doc.CreateNode(XmlNodeType.Attribute, "IsShow", null); // 创建新节点必须有CreateNode     
            isShow.Value = "IsShow";

            // sortedCustomFields maps display name (Key) to DescriptionCode (Value); the Key becomes both
            // the element text and the DataTable column name, so duplicate names make Columns.Add
            // throw.
            if (sortedCustomFields.Count > 0)
            {
                foreach (KeyValuePair<string, string> kvp in sortedCustomFields)
                {
                        // Each custom field's code must match a non-deleted Tlookup row of this
                        // type; with no match, rows[0] throws IndexOutOfRangeException.
                        DataRow[] rows = tlookup.Select(string.Format("DescriptionCode='{0}'", kvp.Value));
                        XmlElement fieldElement = doc.CreateElement("e");

                        // IsDisplay is compared as the text "True", which is how a true boolean
                        // value converts to a string; only such fields receive the IsShow
                        // attribute.
                        if (rows[0]["IsDisplay"].ToString().Equals("True"))
                        {
                            fieldElement.Attributes.SetNamedItem(isShow.CloneNode(true));
                        }

                        fieldElement.InnerText = kvp.Key;
                        sheetTitle.AppendChild(fieldElement);
                        dt.Columns.Add(kvp.Key, typeof(string));
                }            
            }

            XmlNode subTitle = onode.SelectSingleNode("SubTitle");
            XmlNode subShowRowNum = doc.CreateNode(XmlNodeType.Attribute, "SubShowRowNum", null);
            // SubShowRowNum is 16 per line break in Introduce: an introduction with two breaks
            // gives 32, and text without a break gives 0.
            subShowRowNum.Value = (GetStringLineNumber(Introduce) * 16).ToString();
            subTitle.Attributes.SetNamedItem(subShowRowNum);
            XmlElement introduceElement = doc.CreateElement("e");
            XmlNode showRowNum = doc.CreateNode(XmlNodeType.Attribute, "ShowRowNum", null); // 创建新节点必须有CreateNode     
            // ShowRowNum holds the bare line-break count from the same calculation.
            showRowNum.Value = GetStringLineNumber(Introduce).ToString();

            introduceElement.Attributes.SetNamedItem(showRowNum);introduceElement.InnerText =Introduce;
            subTitle.AppendChild(introduceElement);
            
            return onode;
        }

        /// <summary>
        /// 用来获取相容字符串在源字符串中出现的行数
        /// </summary>
        /// <param name="str">源字符串</param>
        /// <returns></returns>
        public static int GetStringLineNumber(string str)
        {
            int count = 0;
            // Occurrences of Environment.NewLine are counted by comparing lengths: for a\r\nb\r\nc
            // the length 7 drops to 3 once the breaks are removed, and (7-3)/2 gives 2. The result
            // counts breaks, one less than the number of lines, and a null str throws
            // NullReferenceException.
            if (str.IndexOf(Environment.NewLine) != -1)
            {
                int length = str.Length;
                int otherstrlength = str.Replace(Environment.NewLine, "").Length;
                count = (length - otherstrlength) / Environment.NewLine.Length;
            }

            return count;

        }
        #region 获取动态模版信息
        /// <summary>
        /// 获取会员报表模版说明
        /// </summary>
        public static string GetMemberExportTemplateIntroduce()
        {
            string customstr = GetCustomFieldStr(0);
            string validmemberlevel = GetValidMemberLevel();
            string validshopname = GetValidShopName();

            // Member levels and shops are separated by two spaces, and the custom-field text comes
            // last, possibly ending with the list of displayed fields.
            string introduce = string.Format("报表范围：{0}  {1}  {2}", validmemberlevel, validshopname, customstr);
            return introduce;
        }

        /// <summary>
        /// 获取商品报表模版说明
        /// </summary>
        /// <returns></returns>
        public static string GetGoodExportTemplateIntroduce()
        {
            string validgoodsclassid = GetValidGoodsClassID();
            string goodscustomfield = GetCustomFieldStr(1);
            string validshopname = GetValidShopName();
            string introduce = string.Format(@"报表范围：{0}  类别：{1}  {2}", validshopname, validgoodsclassid, goodscustomfield);
            return introduce;
        }
        /// <summary>
        /// 获取有效的商品类别
        /// </summary>
        /// <returns></returns>
        public static string GetValidGoodsClassID()
        {
            // Class entries are joined without a separator, for example [01-Food][02-Drink]; an
            // empty table yields an empty string.
            StringBuilder newstr = new StringBuilder();
            DataSet ds = DbHelperOleDb.Query("select * from GoodsClass where IsDel=0");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                newstr.AppendFormat("[{0}-{1}]", dr["GoodsClassCode"].ToString(), dr["GoodsClassName"].ToString());
            }
            return newstr.ToString();
        }
        /// <summary>
        /// 获取有效的会员等级
        /// </summary>
        /// <returns></returns>
        public static string GetValidMemberLevel()
        {
            StringBuilder newstr = new StringBuilder();
            DataSet ds = DbHelperOleDb.Query("select * from MemberLevel where IsDel=0");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                // The separator goes before every entry except the first, giving for example
                // [Gold]、[Silver].
                if (!string.IsNullOrEmpty(newstr.ToString()))
                    newstr.Append("、");
                newstr.AppendFormat("[{0}]", dr["LevelName"].ToString());
            }
            return newstr.ToString();
        }
        /// <summary>
        /// 获取有效的商场名称
        /// </summary>
        /// <returns></returns>
        public static string GetValidShopName()
        {
            StringBuilder newstr = new StringBuilder();
            DataSet ds = DbHelperOleDb.Query("select * from Shop where IsDel=0");
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (!string.IsNullOrEmpty(newstr.ToString()))
                    newstr.Append("、");
                newstr.AppendFormat("[{0}]", dr["ShopName"].ToString());
            }
            return newstr.ToString();
        }
        /// <summary>
        /// 获取自定义字段
        /// </summary>
        /// <returns></returns>
        public static string GetCustomFieldStr(int ctype)
        {
            StringBuilder newstr = new StringBuilder();
            string displayName = "";
            // This query reads deleted rows as well; only rows with IsDel False are listed, in
            // brackets and among the displayed fields.
            DataSet ds = DbHelperOleDb.Query("select * from Tlookup where Type=" + ctype);
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                if (dr["IsDisplay"].ToString().Equals("True") && dr["IsDel"].ToString().Equals("False"))
                {
                    if (!string.IsNullOrEmpty(displayName))
                        displayName += "、";
                    displayName += dr["DescriptionValue"].ToString();
                }
                if (dr["IsDel"].ToString().Equals("False"))
                {
                    // Each slash in a value is replaced, so code C1 with value A/B is listed as
                    // [C1-A）、（B].
                    newstr.AppendFormat("[{0}-{1}]", dr["DescriptionCode"].ToString(), dr["DescriptionValue"].ToString().Replace("/", "）、（"));
                }
            }
            // The displayed-field list is appended only when at least one non-deleted row has
            // IsDisplay True.
            if (!string.IsNullOrEmpty(displayName))
                newstr.AppendFormat("  显示字段：{0}", displayName);
            return newstr.ToString();
        }
        #endregion

        /// <summary>
        /// Dispose releases nothing, since the class holds no instance state and every other member
        /// is static.
        /// </summary>
        public void Dispose()
        { }
    }
}
