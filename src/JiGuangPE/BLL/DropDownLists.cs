/*
 * Fills WinForms combo boxes from lookup queries. Each filler hands its SQL and column names to
 * MemberState.Bind, which sets the DataSource to the first result table and then names the display
 * and value columns.
 */
using System.Data;
using System.Windows.Forms;
using JiGuangPE.DBUtility;

namespace JiGuangPE.BLL
{
    /// <summary>
    /// 会员状态
    /// </summary>
    public class MemberState
    {
        /// <summary>绑定会员状态下拉框（值为 State）</summary>
        public static void FillDropDownList(ComboBox comobox)
        {
            Bind(comobox, "SELECT State, StateName FROM MemberState ORDER BY State", "StateName", "State");
        }

        /// <summary>
        /// MemberLevel also calls this method. The combo box's previous data source is replaced.
        /// </summary>
        internal static void Bind(ComboBox comobox, string sql, string displayMember, string valueMember)
        {
            comobox.DataSource = DbHelperOleDb.Query(sql).Tables[0];
            comobox.DisplayMember = displayMember;
            comobox.ValueMember = valueMember;
        }
    }

    /// <summary>
    /// 员工（即操作员）
    /// </summary>
    public class Employee
    {
        /// <summary>绑定员工下拉框（值为 ID）</summary>
        public static void FillDropDownList(ComboBox comobox)
        {
            MemberState.Bind(comobox, "SELECT ID, Name FROM Employee ORDER BY ID", "Name", "ID");
        }
    }
}
