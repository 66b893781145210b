/*
 * Lets the user edit an existing member card. The caller sets CurrentDataRow and RefreshHandle
 * before showing the form. On Load, the level and state lists are filled, the row is copied into
 * the controls, and the custom-field editors are built and filled for the card. Save reloads the
 * stored member by MemberID and overwrites its fields from the controls and custom-field values.
 * On a successful update it writes a system log entry and calls RefreshHandle.
 */
using JiGuangPE.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.BLL;
using JiGuangPE.Model;
using Paway.Windows.Forms;

namespace JiGuang.PersonalEdition.UC.Member
{
	public class Form_MemberEdit : QQForm
	{
		/// <summary>
		/// Custom-field values collected at save time and passed to UpdateMember along with the
		/// model.
		/// </summary>
		public Dictionary<string, string> FieldValueList;

		/// <summary>
		/// Called with this form after a successful save, so it must be assigned before the user
		/// can save.
		/// </summary>
		public UCHelper.ParentFormRefreshHandle RefreshHandle;

		private IContainer components;

		private Panel addmemberPanel;

		private QQButton btnSave;

		private QQTabControl tabMemberOther;

		private TabPage tabCustomField;

		private TabPage tabMemberScale;

		private QQCheckBox ckbForever;

		private QQTextBoxEx tbxAddress;

		private Label lblAddress;

		private ComboBox cmbMemberStateName;

		private DateTimePicker dtmPastTime;

		private ComboBox cmbMemberLevelName;

		private QQTextBoxEx tbxMobile;

		private DateTimePicker dtmBirth;

		private QQTextBoxEx tbxMemberName;

		private QQTextBoxEx tbxCardID;

		private QQCheckBox ckbFemale;

		private QQCheckBox ckbMale;

		private Label lblMemberLevel;

		private Label lblMobile;

		private Label lblState;

		private Label lblPastTime;

		private Label lblBirth;

		private Label lblMemberSex;

		private Label lblMemberName;

		private Label lblCardID;

		/// <summary>
		/// Row being edited; its MemberID, CardID and the other columns read below must be present.
		/// </summary>
		private DataRowView currentDataRow;

		public DataRowView CurrentDataRow
		{
			get
			{
				return this.currentDataRow;
			}
			set
			{
				this.currentDataRow = value;
			}
		}

		public Form_MemberEdit()
		{
			this.FieldValueList = new Dictionary<string, string>();
			this.components = null;
			this.InitializeComponent();
			UCHelper.DefaultQQFormStyle(this);
			this.addmemberPanel.ForeColor = Color.Black;
			this.addmemberPanel.BackColor = Color.FromArgb(248, 253, 255);
			// Index 1 is tabMemberScale, the second page added in InitializeComponent, so only the
			// custom-field tab remains.
			this.tabMemberOther.TabPages.Remove(this.tabMemberOther.TabPages[1]);
		}

		private void Form_MemberEdit_Load(object sender, EventArgs e)
		{
			// The combo boxes are filled before BindData because SetCheckedItemByValue can only
			// select an item that already exists.
			JiGuangPE.BLL.MemberLevel.FillDropDownList(this.cmbMemberLevelName);
			JiGuangPE.BLL.MemberState.FillDropDownList(this.cmbMemberStateName);
			this.BindData();
			new UCHelper().LoadCustomField(this.tabCustomField);
			// Runs after BindData because it reads the card ID that BindData put into tbxCardID.
			new UCHelper().SetCustomFieldValue(this.tbxCardID.Text, this.tabCustomField);
		}

		/// <summary>
		/// Unchecking one sex box checks the other, so exactly one of the pair stays checked.
		/// </summary>
		private void ckbMale_Click(object sender, EventArgs e)
		{
			if (this.ckbMale.Checked)
			{
				this.ckbFemale.Checked = false;
			}
			else
			{
				this.ckbFemale.Checked = true;
			}
		}

		private void ckbFemale_Click(object sender, EventArgs e)
		{
			if (this.ckbFemale.Checked)
			{
				this.ckbMale.Checked = false;
			}
			else
			{
				this.ckbMale.Checked = true;
			}
		}

		/// <summary>
		/// 永久有效的卡没有有效期
		/// </summary>
		private void ckbForever_Click(object sender, EventArgs e)
		{
			this.dtmPastTime.Enabled = !this.ckbForever.Checked;
		}

		protected void BindData()
		{
			// With no row, the controls keep their designer defaults, such as male being checked.
			if (this.CurrentDataRow == null)
				return;
			this.tbxCardID.Text = CurrentDataRow["CardID"].ToString();
			this.tbxMemberName.Text = CurrentDataRow["Name"].ToString();
			this.tbxMobile.Text = CurrentDataRow["Mobile"].ToString();
			this.dtmBirth.Text = CurrentDataRow["Birth"].ToString();
			this.tbxAddress.Text = CurrentDataRow["Address"].ToString();
			UCHelper uCHelper = new UCHelper();
			uCHelper.SetCheckedItemByValue(this.cmbMemberLevelName, CurrentDataRow["LevelID"].ToString());
			uCHelper.SetCheckedItemByValue(this.cmbMemberStateName, CurrentDataRow["State"].ToString());
			// Only "1" means male; any other value, including an empty one, selects female.
			if (CurrentDataRow["Sex"].ToString().Equals("1"))
			{
				this.ckbMale.Checked = true;
				this.ckbFemale.Checked = false;
			}
			else
			{
				this.ckbMale.Checked = false;
				this.ckbFemale.Checked = true;
			}
			// This is a case-sensitive string test, so any value other than exactly "False" takes
			// the permanent branch and leaves the expiry picker disabled.
			if (CurrentDataRow["IsForEver"].ToString().Equals("False"))
			{
				this.dtmPastTime.Text = CurrentDataRow["PastTime"].ToString();
			}
			else
			{
				this.ckbForever.Checked = true;
				this.dtmPastTime.Enabled = false;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			using (JiGuangPE.BLL.Member member = new JiGuangPE.BLL.Member())
			{
				// Throws if CurrentDataRow is null or its MemberID is not an integer.
				int memberId = int.Parse(CurrentDataRow["MemberID"].ToString());
				JiGuangPE.Model.Member model = member.GetModel(memberId);
				model.Name = this.tbxMemberName.Text;
				model.Mobile = this.tbxMobile.Text;
				model.Address = tbxAddress.Text;
				model.Birth = this.dtmBirth.Text;
				// Both lists must have a selection; a null SelectedValue throws here.
				model.LevelID = short.Parse(this.cmbMemberLevelName.SelectedValue.ToString());
				model.State = short.Parse(this.cmbMemberStateName.SelectedValue.ToString());
				model.Sex = ((!this.ckbMale.Checked) ? "0" : "1");
				FieldValueList = new UCHelper().GetCustomFieldValue(this.tabCustomField);
				if (this.ckbForever.Checked)
				{
					// Stores "True" or "False", the same strings BindData compares against when
					// the form is reopened.
					model.IsForEver = bool.TrueString;
					model.PastTime = string.Empty;
				}
				else
				{
					model.IsForEver = bool.FalseString;
					model.PastTime = this.dtmPastTime.Text;
				}
				if (member.UpdateMember(model, this.FieldValueList))
				{
					ArrayList arrayList = new ArrayList();
					JiGuangPE.Model.SysLog sysLog = new JiGuangPE.Model.SysLog();
					sysLog.MasterID = MasterInfo.MasterID;
					sysLog.KeyWord = CommonEnumHelper.SysLogKeyWord.MemberUpdate.ToString();
					sysLog.Content = string.Format("修改会员卡：卡号{0}，姓名{1}", model.CardID, model.Name);
					sysLog.ShopID = MasterInfo.ShopID;
					sysLog.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
					// The log gets the card number and name from the reloaded model, since the
					// card ID box is read-only.
					JiGuangPE.BLL.SysLog.AddSysLog(arrayList, sysLog);
					MessageBox.Show("修改会员卡成功，正在返回会员列表……");
					RefreshHandle(this);
				}
				else
				{
					MessageBox.Show("修改会员卡失败。");
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Wires the Click handlers and the Load event. It also disables tbxCardID so the card
		/// number cannot be edited.
		/// </summary>
		private void InitializeComponent()
		{
			this.addmemberPanel = new Panel();
			this.btnSave = new QQButton();
			this.tabMemberOther = new QQTabControl();
			this.tabCustomField = new TabPage();
			this.tabMemberScale = new TabPage();
			this.ckbForever = new QQCheckBox();
			this.tbxAddress = new QQTextBoxEx();
			this.lblAddress = new Label();
			this.cmbMemberStateName = new ComboBox();
			this.dtmPastTime = new DateTimePicker();
			this.cmbMemberLevelName = new ComboBox();
			this.tbxMobile = new QQTextBoxEx();
			this.dtmBirth = new DateTimePicker();
			this.tbxMemberName = new QQTextBoxEx();
			this.tbxCardID = new QQTextBoxEx();
			this.ckbFemale = new QQCheckBox();
			this.ckbMale = new QQCheckBox();
			this.lblMemberLevel = new Label();
			this.lblMobile = new Label();
			this.lblState = new Label();
			this.lblPastTime = new Label();
			this.lblBirth = new Label();
			this.lblMemberSex = new Label();
			this.lblMemberName = new Label();
			this.lblCardID = new Label();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form_MemberEdit));
			this.addmemberPanel.SuspendLayout();
			this.tabMemberOther.SuspendLayout();
			base.SuspendLayout();
			this.addmemberPanel.BackColor = Color.White;
			this.addmemberPanel.Controls.Add(this.btnSave);
			this.addmemberPanel.Controls.Add(this.tabMemberOther);
			this.addmemberPanel.Controls.Add(this.ckbForever);
			this.addmemberPanel.Controls.Add(this.tbxAddress);
			this.addmemberPanel.Controls.Add(this.lblAddress);
			this.addmemberPanel.Controls.Add(this.cmbMemberStateName);
			this.addmemberPanel.Controls.Add(this.dtmPastTime);
			this.addmemberPanel.Controls.Add(this.cmbMemberLevelName);
			this.addmemberPanel.Controls.Add(this.tbxMobile);
			this.addmemberPanel.Controls.Add(this.dtmBirth);
			this.addmemberPanel.Controls.Add(this.tbxMemberName);
			this.addmemberPanel.Controls.Add(this.tbxCardID);
			this.addmemberPanel.Controls.Add(this.ckbFemale);
			this.addmemberPanel.Controls.Add(this.ckbMale);
			this.addmemberPanel.Controls.Add(this.lblMemberLevel);
			this.addmemberPanel.Controls.Add(this.lblMobile);
			this.addmemberPanel.Controls.Add(this.lblState);
			this.addmemberPanel.Controls.Add(this.lblPastTime);
			this.addmemberPanel.Controls.Add(this.lblBirth);
			this.addmemberPanel.Controls.Add(this.lblMemberSex);
			this.addmemberPanel.Controls.Add(this.lblMemberName);
			this.addmemberPanel.Controls.Add(this.lblCardID);
			this.addmemberPanel.Dock = DockStyle.Fill;
			this.addmemberPanel.Location = new Point(3, 26);
			this.addmemberPanel.Name = "addmemberPanel";
			this.addmemberPanel.Size = new Size(662, 546);
			this.addmemberPanel.TabIndex = 0;
			this.btnSave.BackColor = Color.Transparent;
			this.btnSave.DownImage = (Image)componentResourceManager.GetObject("btnaddmember.DownImage");
			this.btnSave.Image = null;
			this.btnSave.IsShowBorder = true;
			this.btnSave.Location = new Point(272, 436);
			this.btnSave.MoveImage = (Image)componentResourceManager.GetObject("btnaddmember.MoveImage");
			this.btnSave.Name = "btnbtnaddmember";
			this.btnSave.NormalImage = (Image)componentResourceManager.GetObject("btnaddmember.NormalImage");
			this.btnSave.Size = new Size(100, 28);
			this.btnSave.TabIndex = 87;
			this.btnSave.Text = "保存修改";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += this.btnSave_Click;
			this.tabMemberOther.BackColor = Color.Transparent;
			this.tabMemberOther.BaseColor = Color.Transparent;
			this.tabMemberOther.BorderColor = Color.Honeydew;
			this.tabMemberOther.Controls.Add(this.tabCustomField);
			this.tabMemberOther.Controls.Add(this.tabMemberScale);
			this.tabMemberOther.ItemSize = new Size(80, 32);
			this.tabMemberOther.Location = new Point(25, 244);
			this.tabMemberOther.Name = "tabMemberOther";
			this.tabMemberOther.PageColor = Color.Honeydew;
			this.tabMemberOther.SelectedIndex = 0;
			this.tabMemberOther.Size = new Size(595, 190);
			this.tabMemberOther.SizeMode = TabSizeMode.Fixed;
			this.tabMemberOther.TabIndex = 86;
			this.tabCustomField.BackColor = Color.Honeydew;
			this.tabCustomField.ForeColor = Color.Black;
			this.tabCustomField.Location = new Point(4, 36);
			this.tabCustomField.Name = "tabCustomField";
			this.tabCustomField.Padding = new Padding(3);
			this.tabCustomField.Size = new Size(587, 150);
			this.tabCustomField.TabIndex = 0;
			this.tabCustomField.Text = "自定义属性";
			this.tabMemberScale.BackColor = Color.Honeydew;
			this.tabMemberScale.ForeColor = Color.Black;
			this.tabMemberScale.Location = new Point(4, 36);
			this.tabMemberScale.Name = "tabMemberScale";
			this.tabMemberScale.Padding = new Padding(3);
			this.tabMemberScale.Size = new Size(587, 150);
			this.tabMemberScale.TabIndex = 1;
			this.tabMemberScale.Text = "会员积分";
			this.ckbForever.AutoSize = true;
			this.ckbForever.BackColor = Color.Transparent;
			this.ckbForever.Location = new Point(549, 154);
			this.ckbForever.Name = "checkBox2";
			this.ckbForever.Size = new Size(72, 16);
			this.ckbForever.TabIndex = 85;
			this.ckbForever.Text = "永久有效";
			this.ckbForever.UseVisualStyleBackColor = false;
			this.ckbForever.Click += new EventHandler(this.ckbForever_Click);
			this.tbxAddress.BackColor = Color.Transparent;
			this.tbxAddress.Icon = null;
			this.tbxAddress.IconIsButton = false;
			this.tbxAddress.IsPasswordChat = '\0';
			this.tbxAddress.IsSystemPasswordChar = false;
			this.tbxAddress.Lines = new string[0];
			this.tbxAddress.Location = new Point(86, 197);
			this.tbxAddress.MaxLength = 32767;
			this.tbxAddress.MinimumSize = new Size(20, 24);
			this.tbxAddress.Multiline = false;
			this.tbxAddress.Name = "tbxbtLevelName";
			this.tbxAddress.ReadOnly = false;
			this.tbxAddress.ScrollBars = ScrollBars.None;
			this.tbxAddress.Size = new Size(456, 24);
			this.tbxAddress.TabIndex = 84;
			this.tbxAddress.TextAlign = HorizontalAlignment.Left;
			this.tbxAddress.WaterColor = Color.DarkGray;
			this.tbxAddress.WaterText = "";
			this.tbxAddress.WordWrap = true;
			this.lblAddress.AutoSize = true;
			this.lblAddress.Location = new Point(24, 203);
			this.lblAddress.Name = "Label8";
			this.lblAddress.Size = new Size(65, 12);
			this.lblAddress.TabIndex = 83;
			this.lblAddress.Text = "卡       地址";
			this.cmbMemberStateName.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMemberStateName.FormattingEnabled = true;
			this.cmbMemberStateName.Location = new Point(364, 112);
			this.cmbMemberStateName.Name = "cmbMemberStateName";
			this.cmbMemberStateName.Size = new Size(178, 20);
			this.cmbMemberStateName.TabIndex = 82;
			this.dtmPastTime.CustomFormat = "yyyy-MM-dd";
			this.dtmPastTime.Format = DateTimePickerFormat.Custom;
			this.dtmPastTime.Location = new Point(364, 154);
			this.dtmPastTime.Name = "dtmPastTime";
			this.dtmPastTime.Size = new Size(178, 21);
			this.dtmPastTime.TabIndex = 81;
			this.cmbMemberLevelName.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbMemberLevelName.FormattingEnabled = true;
			this.cmbMemberLevelName.Location = new Point(86, 112);
			this.cmbMemberLevelName.Name = "cmbMemberLevelName";
			this.cmbMemberLevelName.Size = new Size(178, 20);
			this.cmbMemberLevelName.TabIndex = 80;
			this.tbxMobile.BackColor = Color.Transparent;
			this.tbxMobile.Icon = null;
			this.tbxMobile.IconIsButton = false;
			this.tbxMobile.IsPasswordChat = '\0';
			this.tbxMobile.IsSystemPasswordChar = false;
			this.tbxMobile.Lines = new string[0];
			this.tbxMobile.Location = new Point(86, 67);
			this.tbxMobile.MaxLength = 32767;
			this.tbxMobile.MinimumSize = new Size(20, 24);
			this.tbxMobile.Multiline = false;
			this.tbxMobile.Name = "tbxMobile";
			this.tbxMobile.ReadOnly = false;
			this.tbxMobile.ScrollBars = ScrollBars.None;
			this.tbxMobile.Size = new Size(178, 24);
			this.tbxMobile.TabIndex = 79;
			this.tbxMobile.TextAlign = HorizontalAlignment.Left;
			this.tbxMobile.WaterColor = Color.DarkGray;
			this.tbxMobile.WaterText = "";
			this.tbxMobile.WordWrap = true;
			this.dtmBirth.CustomFormat = "yyyy-MM-dd";
			this.dtmBirth.Format = DateTimePickerFormat.Custom;
			this.dtmBirth.Location = new Point(364, 67);
			this.dtmBirth.Name = "dtmBirth";
			this.dtmBirth.Size = new Size(178, 21);
			this.dtmBirth.TabIndex = 78;
			this.tbxMemberName.BackColor = Color.Transparent;
			this.tbxMemberName.Icon = null;
			this.tbxMemberName.IconIsButton = false;
			this.tbxMemberName.IsPasswordChat = '\0';
			this.tbxMemberName.IsSystemPasswordChar = false;
			this.tbxMemberName.Lines = new string[0];
			this.tbxMemberName.Location = new Point(364, 25);
			this.tbxMemberName.MaxLength = 32767;
			this.tbxMemberName.MinimumSize = new Size(20, 24);
			this.tbxMemberName.Multiline = false;
			this.tbxMemberName.Name = "tbxMemberName";
			this.tbxMemberName.ReadOnly = false;
			this.tbxMemberName.ScrollBars = ScrollBars.None;
			this.tbxMemberName.Size = new Size(178, 24);
			this.tbxMemberName.TabIndex = 77;
			this.tbxMemberName.TextAlign = HorizontalAlignment.Left;
			this.tbxMemberName.WaterColor = Color.DarkGray;
			this.tbxMemberName.WaterText = "";
			this.tbxMemberName.WordWrap = true;
			this.tbxCardID.BackColor = Color.Transparent;
			this.tbxCardID.Enabled = false;
			this.tbxCardID.Icon = null;
			this.tbxCardID.IconIsButton = false;
			this.tbxCardID.IsPasswordChat = '\0';
			this.tbxCardID.IsSystemPasswordChar = false;
			this.tbxCardID.Lines = new string[0];
			this.tbxCardID.Location = new Point(86, 25);
			this.tbxCardID.MaxLength = 32767;
			this.tbxCardID.MinimumSize = new Size(20, 24);
			this.tbxCardID.Multiline = false;
			this.tbxCardID.Name = "tbxCardID";
			this.tbxCardID.ReadOnly = false;
			this.tbxCardID.ScrollBars = ScrollBars.None;
			this.tbxCardID.Size = new Size(178, 24);
			this.tbxCardID.TabIndex = 76;
			this.tbxCardID.TextAlign = HorizontalAlignment.Left;
			this.tbxCardID.WaterColor = Color.DarkGray;
			this.tbxCardID.WaterText = "";
			this.tbxCardID.WordWrap = true;
			this.ckbFemale.AutoSize = true;
			this.ckbFemale.BackColor = Color.Transparent;
			this.ckbFemale.Location = new Point(128, 155);
			this.ckbFemale.Name = "ckbMale";
			this.ckbFemale.Size = new Size(36, 16);
			this.ckbFemale.TabIndex = 75;
			this.ckbFemale.Text = "女";
			this.ckbFemale.UseVisualStyleBackColor = false;
			this.ckbFemale.Click += this.ckbFemale_Click;
			this.ckbMale.AutoSize = true;
			this.ckbMale.BackColor = Color.Transparent;
			this.ckbMale.Checked = true;
			this.ckbMale.CheckState = CheckState.Checked;
			this.ckbMale.Location = new Point(86, 155);
			this.ckbMale.Name = "ckbFemale";
			this.ckbMale.Size = new Size(36, 16);
			this.ckbMale.TabIndex = 74;
			this.ckbMale.Text = "男";
			this.ckbMale.UseVisualStyleBackColor = false;
			this.ckbMale.Click += this.ckbMale_Click;
			this.lblMemberLevel.AutoSize = true;
			this.lblMemberLevel.Location = new Point(24, 117);
			this.lblMemberLevel.Name = "Label6";
			this.lblMemberLevel.Size = new Size(65, 12);
			this.lblMemberLevel.TabIndex = 73;
			this.lblMemberLevel.Text = "会 员 类 型";
			this.lblMobile.AutoSize = true;
			this.lblMobile.Location = new Point(24, 75);
			this.lblMobile.Name = "Label5";
			this.lblMobile.Size = new Size(65, 12);
			this.lblMobile.TabIndex = 72;
			this.lblMobile.Text = "手    机 号";
			this.lblState.AutoSize = true;
			this.lblState.Location = new Point(302, 116);
			this.lblState.Name = "Label4";
			this.lblState.Size = new Size(65, 12);
			this.lblState.TabIndex = 71;
			this.lblState.Text = "状       态";
			this.lblPastTime.AutoSize = true;
			this.lblPastTime.Location = new Point(302, 159);
			this.lblPastTime.Name = "Label3";
			this.lblPastTime.Size = new Size(65, 12);
			this.lblPastTime.TabIndex = 70;
			this.lblPastTime.Text = "有效日期";
			this.lblBirth.AutoSize = true;
			this.lblBirth.Location = new Point(302, 72);
			this.lblBirth.Name = "Label2";
			this.lblBirth.Size = new Size(65, 12);
			this.lblBirth.TabIndex = 69;
			this.lblBirth.Text = "生       日";
			this.lblMemberSex.AutoSize = true;
			this.lblMemberSex.Location = new Point(24, 159);
			this.lblMemberSex.Name = "lblMemberSex";
			this.lblMemberSex.Size = new Size(65, 12);
			this.lblMemberSex.TabIndex = 68;
			this.lblMemberSex.Text = "性                  别";
			this.lblMemberName.AutoSize = true;
			this.lblMemberName.Location = new Point(302, 33);
			this.lblMemberName.Name = "Label7";
			this.lblMemberName.Size = new Size(65, 12);
			this.lblMemberName.TabIndex = 67;
			this.lblMemberName.Text = "姓       名";
			this.lblCardID.AutoSize = true;
			this.lblCardID.Location = new Point(24, 33);
			this.lblCardID.Name = "Label1";
			this.lblCardID.Size = new Size(65, 12);
			this.lblCardID.TabIndex = 66;
			this.lblCardID.Text = "会  员  卡  号";
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.FromArgb(125, 204, 52);
			base.ClientSize = new Size(668, 575);
			base.Controls.Add(this.addmemberPanel);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.IsResize = false;
			base.Name = "Form_MemberEdit";
			base.Padding = new Padding(3, 26, 3, 3);
			base.StartPosition = FormStartPosition.CenterScreen;
			base.SysButton = ESysButton.Close;
			this.Text = "修改会员卡";
			base.Load += this.Form_MemberEdit_Load;
			this.addmemberPanel.ResumeLayout(false);
			this.addmemberPanel.PerformLayout();
			this.tabMemberOther.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
