/*
 * Dialog that turns the filled-in fields into a SQL condition fragment for member searches. On
 * load it fills the level and state lists and clears their selection, so an untouched list adds no
 * filter. Clicking the button builds the fragment, closes the dialog, then raises
 * GetConditionHandle with it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Paway.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.Member
{
    /// <summary>
    /// 会员高级查询：由各项条件拼出会员列表（ViewMember）的查询条件，通过 GetConditionHandle 返回
    /// </summary>
    public class Form_HighQuery : QQForm
    {
        /// <summary>返回查询条件</summary>
        public event UCHelper.ReturnObjectToParentForm GetConditionHandle;

        private QQTextBoxEx txtCardID;
        private QQTextBoxEx txtName;
        private QQTextBoxEx txtMobile;
        private ComboBox cmbLevel;
        private ComboBox cmbState;
        private QQButton btnOk;

        public Form_HighQuery()
        {
            InitializeComponent();
            UCHelper.DefaultQQFormStyle(this);
        }

        private void Form_HighQuery_Load(object sender, EventArgs e)
        {
            JiGuangPE.BLL.MemberLevel.FillDropDownList(cmbLevel);
            JiGuangPE.BLL.MemberState.FillDropDownList(cmbState);
            // With nothing selected, SelectedValue is null, and GetCondition reads that as "no
            // filter".
            cmbLevel.SelectedIndex = -1;
            cmbState.SelectedIndex = -1;
        }

        /// <summary>由填写的各项拼出条件，空白项不作条件</summary>
        public string GetCondition()
        {
            // Starting with 1=1 keeps the result valid when nothing is filled in, giving just
            // "1=1". With card 123 and level 2 selected, the result is "1=1 and CardID like
            // '%123%' and MemberLevelId = 2".
            List<string> list = new List<string> { "1=1" };
            // Quotes in the typed text are doubled so they stay inside the literal; % or _ typed
            // by the user still act as LIKE wildcards.
            if (txtCardID.Text.Trim().Length > 0) list.Add(string.Format("CardID like '%{0}%'", txtCardID.Text.Trim().Replace("'", "''")));
            if (txtName.Text.Trim().Length > 0) list.Add(string.Format("MemberName like '%{0}%'", txtName.Text.Trim().Replace("'", "''")));
            if (txtMobile.Text.Trim().Length > 0) list.Add(string.Format("MobilePhone like '%{0}%'", txtMobile.Text.Trim().Replace("'", "''")));
            // int.Parse makes the inserted value numeric; a selected value that is not an integer
            // throws FormatException.
            if (cmbLevel.SelectedValue != null) list.Add(string.Format("MemberLevelId = {0}", int.Parse(cmbLevel.SelectedValue.ToString())));
            if (cmbState.SelectedValue != null) list.Add(string.Format("State = {0}", int.Parse(cmbState.SelectedValue.ToString())));
            return string.Join(" and ", list.ToArray());
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string condition = GetCondition();
            // The dialog closes before the event fires, so handlers receive the condition after it
            // is gone.
            Close();
            if (GetConditionHandle != null) GetConditionHandle(condition);
        }

        private void InitializeComponent()
        {
            string[] captions = { "卡号：", "姓名：", "手机：", "会员等级：", "状态：" };
            for (int i = 0; i < captions.Length; i++)
                Controls.Add(new Label { AutoSize = true, Location = new Point(20, 44 + i * 34), Text = captions[i] });
            txtCardID = new QQTextBoxEx { Location = new Point(100, 40), Size = new Size(180, 24) };
            txtName = new QQTextBoxEx { Location = new Point(100, 74), Size = new Size(180, 24) };
            txtMobile = new QQTextBoxEx { Location = new Point(100, 108), Size = new Size(180, 24) };
            cmbLevel = new ComboBox { Location = new Point(100, 142), Size = new Size(180, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            cmbState = new ComboBox { Location = new Point(100, 176), Size = new Size(180, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            btnOk = new QQButton { Location = new Point(190, 215), Size = new Size(90, 30), Text = "查询" };
            btnOk.Click += btnOk_Click;
            Load += Form_HighQuery_Load;
            ClientSize = new Size(300, 260);
            Controls.AddRange(new Control[] { txtCardID, txtName, txtMobile, cmbLevel, cmbState, btnOk });
            Text = "高级查询";
        }
    }
}
