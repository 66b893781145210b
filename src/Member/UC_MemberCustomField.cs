/*
 * A WinForms user control for managing member custom fields: it lists them in a grid and adds,
 * edits or deletes them through a form above the grid. On Load, LoadData styles the grid, fills
 * the type drop-down, resets the form to add mode and binds the list. The grid's right-click menu
 * switches the form to add mode, loads the selected row for editing, or deletes that row.
 * btn_save_Click reads CurrentState to pick add or update, and the hidden lbl_fieldID label
 * carries the ID of the row being edited. Each successful add, update or delete writes a system
 * log entry and rebinds the grid.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using JiGuangPE.Common;
using System.Collections;
using System.Collections.Generic;
using System.Data;//添加引用命名空间
using JiGuangPE.BLL;//添加引用命名空间
using JiGuangPE.Model;//添加引用命名空间

namespace JiGuang.PersonalEdition.UC.Member
{
	public class UC_MemberCustomField : UserControl
	{
		
		public UC_MemberCustomField()
		{
			this.components = null;
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Holds "添加" for add mode or "修改" for edit mode; Reset and the UPDATE menu item write it
		/// directly, while btn_save_Click reads it through CurrentState.
		/// </summary>
		private string currentState;
        private IContainer components;
        private Label label1;
        private Paway.Windows.Forms.QQTextBoxEx tb_fieldName;
        private Label label2;
        private Label label3;
        private Label label4;
        private Paway.Windows.Forms.QQTextBoxEx tb_fieldValue;
        private Label label5;
        private Paway.Windows.Forms.QQCheckBox cbx_isMust;
        private ComboBox drp_type;
        private GroupBox groupBox1;
        private Paway.Windows.Forms.QQButton btn_save;
        private Paway.Windows.Forms.QQTextBoxEx tb_field;
        private Label label6;
        private Label label7;
        private DataGridView dgv_field;
        private ContextMenuStrip cms_eventSetting;
        private ToolStripMenuItem tsmi_reset;
        private ToolStripMenuItem tsmi_update;
        private ToolStripMenuItem tsmi_delete;
        private Label lbl_fieldID;
        private DataGridViewTextBoxColumn col_id;
        private DataGridViewTextBoxColumn col_fieldName;
        private DataGridViewTextBoxColumn col_field;
        private DataGridViewTextBoxColumn col_fieldType;
        private DataGridViewTextBoxColumn col_isNull;
        private Panel panel1;
        private Panel panel3;
		
		public string CurrentText
		{
			get
			{
				return "会员自定义字段";
			}
		}
		
		/// <summary>
		/// A null or empty state reads as "添加", so a save before any mode is set is treated as an
		/// add.
		/// </summary>
		public string CurrentState
		{
			get
			{
				if (string.IsNullOrEmpty(this.currentState))
				{
					this.currentState = "添加";
				}
				return this.currentState;
			}
			set
			{
				this.currentState = value;
			}
		}
		
		/// <summary>
		/// Runs on the control's Load event. The drop-down is filled before Reset, so Reset's
		/// Items.Count check finds entries to select. BindData then loads the grid last.
		/// </summary>
		private void LoadData(object sender, EventArgs e)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			dictionary.Add("ID", "ID");
			dictionary.Add("FieldName", "自定义字段名");
			UCHelper.DefaultDataGridViewStyle(this.dgv_field, dictionary);
			this.Dock = DockStyle.Fill;
			base.ForeColor = Color.Black;
			UCHelper ucHelper = new UCHelper();
			ucHelper.SetMainFormCurrentPosition(this, this.CurrentText);
			ucHelper.FillDropDownList_CustomFieldType(this.drp_type);
			ucHelper.SetCheckedItemByValue(this.drp_type, "STRING");
			this.Reset();
			this.BindData();
		}
		
		private void drp_type_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only single-choice ("LIST") fields take option values, so the options box is
			// enabled only for them.
			if (this.drp_type.SelectedValue.ToString() == "LIST")
			{
				this.tb_fieldValue.Enabled =true;
			}
			else
			{
				this.tb_fieldValue.Enabled =false;
			}
		}
		
		/// <summary>
		/// Builds one model from the form, validates it, then adds or updates depending on
		/// CurrentState. A failed check shows a message, focuses the field at fault and saves
		/// nothing.
		/// </summary>
		private void btn_save_Click(object sender, EventArgs e)
		{
			using (JiGuangPE.BLL.CustomField customFieldBLL = new JiGuangPE.BLL.CustomField())
			{
				JiGuangPE.Model.CustomField customFieldModel = new JiGuangPE.Model.CustomField();
				customFieldModel.FieldName = this.tb_fieldName.Text;
				// In add mode the box holds only a number, so entering 1 stores "Field1".
				customFieldModel.Field = string.Format("Field{0}", this.tb_field.Text);
				customFieldModel.FieldType = this.drp_type.SelectedValue.ToString();
				// A checked box means the field is required, which is stored as IsNull 0;
				// unchecked stores 1.
				customFieldModel.IsNull = (short)(this.cbx_isMust.Checked ? 0 : 1);
				customFieldModel.Remark = this.tb_fieldValue.Text;
				// Type 0 is the same value BindData filters on, so saved fields appear in this
				// grid.
				customFieldModel.Type = 0;
				if (string.IsNullOrEmpty(customFieldModel.FieldName))
				{
					MessageBox.Show("请输入自定义字段名");
					this.tb_fieldName.Focus();
				}
				else if (string.IsNullOrEmpty(this.tb_field.Text))
				{
					MessageBox.Show("请输入自定义字段名");
					this.tb_field.Focus();
				}
				else
				{
					// A LIST field must have option text; the label beside the box shows options
					// separated by "|", as in a|b|c.
					if (this.drp_type.SelectedValue.ToString().Equals("LIST"))
					{
						if (string.IsNullOrEmpty(this.tb_fieldValue.Text))
						{
							MessageBox.Show("请先输入[单选项内容]");
							this.tb_fieldValue.Focus();
							return;
						}
					}
					ArrayList arrayList = new ArrayList();
					if (this.CurrentState == "添加")
					{
						if (customFieldBLL.AddCustomField(customFieldModel))
						{
							JiGuangPE.Model.SysLog sysLog = new JiGuangPE.Model.SysLog();
							sysLog.MasterID = MasterInfo.MasterID;
							sysLog.KeyWord = CommonEnumHelper.SysLogKeyWord.MemberCustomFieldAdd.ToString();
							sysLog.Content = string.Format("添加了会员自定义字段:{0}={1}", customFieldModel.FieldName, customFieldModel.Field);
							sysLog.ShopID = MasterInfo.ShopID;
							sysLog.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
							JiGuangPE.BLL.SysLog.AddSysLog(arrayList, sysLog);
							MessageBox.Show("添加成功");
							this.BindData();
						}
						else
						{
							MessageBox.Show("添加失败");
						}
					}
					else if (this.CurrentState == "修改")
					{
						// An empty hidden ID gives 0; otherwise the ID written by SetValue is
						// parsed, e.g. "12" gives 12.
						int fieldID = string.IsNullOrEmpty(this.lbl_fieldID.Text) ? 0 : int.Parse(this.lbl_fieldID.Text);
						// In edit mode the box already holds the stored column name such as
						// "Field1", which SetValue loaded. Adding the prefix again would give
						// "FieldField1", so the raw text is used.
						customFieldModel.Field = this.tb_field.Text;
						if (this.drp_type.SelectedValue.ToString() != "LIST")
						{
							// Clears the options when the type is no longer LIST, so an old option
							// list is not kept.
							customFieldModel.Remark = string.Empty;
						}
						if (customFieldBLL.UpdateCustomField(customFieldModel, fieldID))
						{
							JiGuangPE.Model.SysLog sysLog = new JiGuangPE.Model.SysLog();
							sysLog.MasterID = MasterInfo.MasterID;
							sysLog.KeyWord = CommonEnumHelper.SysLogKeyWord.MemberCustomFieldUpdate.ToString();
							sysLog.Content = string.Format("修改了会员自定义字段:{0}={1}", customFieldModel.FieldName, customFieldModel.Field);
							sysLog.ShopID = MasterInfo.ShopID;
							sysLog.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
							JiGuangPE.BLL.SysLog.AddSysLog(arrayList, sysLog);
							MessageBox.Show("修改成功");
							this.BindData();
						}
						else
						{
							MessageBox.Show("修改失败");
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Binds only rows with Type=0. Because AutoGenerateColumns is off, only the five designer
		/// columns show, each matched to a table column by its DataPropertyName.
		/// </summary>
		protected void BindData()
		{
			using (JiGuangPE.BLL.CustomField customFieldBLL = new JiGuangPE.BLL.CustomField())
			{
				DataTable customData = customFieldBLL.GetList(" Type=0 ").Tables[0];
				this.dgv_field.AutoGenerateColumns = false;
				this.dgv_field.DataSource = customData;
			}
		}
		
		/// <summary>
		/// Returns the form to add mode. The column box is enabled again, the required box is
		/// checked and the first type is selected. Clearing lbl_fieldID means a later update cannot
		/// reuse an old ID.
		/// </summary>
		protected void Reset()
		{
			this.currentState = "添加";
			this.groupBox1.Text = "添加";
			this.lbl_fieldID.Text = string.Empty;
			this.tb_fieldName.Text = string.Empty;
			this.tb_field.Text = string.Empty;
			this.tb_field.Enabled =true;
			this.cbx_isMust.Checked =true;
			this.tb_fieldValue.Text = string.Empty;
			if (this.drp_type.Items.Count > 0)
			{
				this.drp_type.SelectedItem =this.drp_type.Items[0];
			}
		}
		
		/// <summary>
		/// Copies a grid row into the form and stores its ID for the update. The type is selected
		/// last, so the options box is enabled or disabled to match the row's type through
		/// drp_type_SelectedIndexChanged.
		/// </summary>
		protected void SetValue(DataRowView drv)
		{
			this.lbl_fieldID.Text = drv["ID"].ToString();
			// The column of a saved field is not changed; only a new field takes one.
			this.tb_field.Enabled =false;
			this.tb_fieldName.Text = drv["FieldName"].ToString();
			this.tb_field.Text = drv["Field"].ToString();
			this.tb_fieldValue.Text = drv["Remark"].ToString();
			// IsNull "0" means required, the reverse of the mapping btn_save_Click uses.
			if (drv["IsNull"].ToString().Equals("0"))
			{
				this.cbx_isMust.Checked =true;
			}
			else
			{
				this.cbx_isMust.Checked =false;
			}
			UCHelper ucHelper = new UCHelper();
			ucHelper.SetCheckedItemByValue(this.drp_type, drv["FieldType"].ToString());
		}
		
		/// <summary>
		/// Items are told apart by the Name values "RESET", "UPDATE" and "DELETE" set in
		/// InitializeComponent. Edit and delete act only when exactly one row is selected.
		/// </summary>
		private void cms_eventSetting_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			this.cms_eventSetting.Visible =false;
			string text = e.ClickedItem.Name;
			DataRowView drv;
			switch (text)
			{
				case "RESET":
					this.Reset();
					break;
				case "UPDATE":
					if (this.dgv_field.SelectedRows.Count == 1)
					{
						this.currentState = "修改";
						this.tb_field.Enabled =false;
						this.groupBox1.Text = "修改";
						drv = (this.dgv_field.SelectedRows[0].DataBoundItem as DataRowView);
						this.SetValue(drv);
					}
					break;
				case "DELETE":
					// Delete needs a Yes answer in the confirmation dialog; the dialog warns that
					// data already entered in the field may no longer read correctly.
					if (this.dgv_field.SelectedRows.Count == 1 && MessageBox.Show("确认永久删除这条自定义字段吗？如果该字段数据已经被输入后续操作会影响数据的读取。", "删除提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						using (JiGuangPE.BLL.CustomField customFieldBLL = new JiGuangPE.BLL.CustomField())
						{
							drv = (this.dgv_field.SelectedRows[0].DataBoundItem as DataRowView);
							if (customFieldBLL.DeleteCustomField(drv["FieldName"].ToString(), int.Parse(drv["ID"].ToString())))
							{
								ArrayList arrayList = new ArrayList();
								JiGuangPE.Model.SysLog sysLog = new JiGuangPE.Model.SysLog();
								sysLog.MasterID = MasterInfo.MasterID;
								sysLog.KeyWord = CommonEnumHelper.SysLogKeyWord.MemberCustomFieldDelete.ToString();
								sysLog.Content = string.Format("删除了会员自定义字段:{0}={1}", drv["FieldName"].ToString(), drv["Field"].ToString());
								sysLog.ShopID = MasterInfo.ShopID;
								sysLog.CreateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
								JiGuangPE.BLL.SysLog.AddSysLog(arrayList, sysLog);
								MessageBox.Show("删除成功");
								this.BindData();
								// Reset runs after the rebind, so the form cannot still hold the
								// deleted row's ID.
								this.Reset();
							}
							else
							{
								MessageBox.Show("删除失败");
							}
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// A right-click moves the selection and current cell to the clicked row, so the context
		/// menu acts on that row. RowIndex -1, the header, is ignored.
		/// </summary>
		private void dgv_field_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
			{
				this.dgv_field.ClearSelection();
				this.dgv_field.Rows[e.RowIndex].Selected =true;
				this.dgv_field.CurrentCell =this.dgv_field.Rows[e.RowIndex].Cells[e.ColumnIndex];
			}
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Designer-style layout. tb_fieldValue starts disabled to match the default type, and the
		/// grid's context menu is cms_eventSetting. The panel holding the form is docked to the top
		/// and the grid panel fills the rest. The event handlers and LoadData are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(UC_MemberCustomField));
			DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
			this.label1 = new Label();
			this.tb_fieldName = new Paway.Windows.Forms.QQTextBoxEx();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.tb_fieldValue = new Paway.Windows.Forms.QQTextBoxEx();
			this.label5 = new Label();
			this.cbx_isMust = new Paway.Windows.Forms.QQCheckBox();
			this.drp_type = new ComboBox();
			this.groupBox1 = new GroupBox();
			this.lbl_fieldID = new Label();
			this.label7 = new Label();
			this.tb_field = new Paway.Windows.Forms.QQTextBoxEx();
			this.label6 = new Label();
			this.btn_save = new Paway.Windows.Forms.QQButton();
			this.dgv_field = new DataGridView();
			this.col_id = new DataGridViewTextBoxColumn();
			this.col_fieldName = new DataGridViewTextBoxColumn();
			this.col_field = new DataGridViewTextBoxColumn();
			this.col_fieldType = new DataGridViewTextBoxColumn();
			this.col_isNull = new DataGridViewTextBoxColumn();
			this.cms_eventSetting = new ContextMenuStrip(this.components);
			this.tsmi_reset = new ToolStripMenuItem();
			this.tsmi_update = new ToolStripMenuItem();
			this.tsmi_delete = new ToolStripMenuItem();
			this.panel1 = new Panel();
			this.panel3 = new Panel();
			this.groupBox1.SuspendLayout();
			((ISupportInitialize)this.dgv_field).BeginInit();
			this.cms_eventSetting.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel3.SuspendLayout();
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(18, 36);
			this.label1.Name = "label1";
			this.label1.Size = new Size(77, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "字段名称：";
			this.tb_fieldName.BackColor = Color.Transparent;
			this.tb_fieldName.Icon = null;
			this.tb_fieldName.IconIsButton = false;
			this.tb_fieldName.IsPasswordChat = '\0';
			this.tb_fieldName.IsSystemPasswordChar = false;
			this.tb_fieldName.Lines = new string[0];
			this.tb_fieldName.Location = new Point(101, 27);
			this.tb_fieldName.MaxLength = 32767;
			this.tb_fieldName.MinimumSize = new Size(20, 24);
			this.tb_fieldName.Multiline = false;
			this.tb_fieldName.Name = "tb_fieldName";
			this.tb_fieldName.ReadOnly = false;
			this.tb_fieldName.ScrollBars = ScrollBars.None;
			this.tb_fieldName.Size = new Size(178, 24);
			this.tb_fieldName.TabIndex = 1;
			this.tb_fieldName.TextAlign = HorizontalAlignment.Left;
			this.tb_fieldName.WaterColor = Color.DarkGray;
			this.tb_fieldName.WaterText = "";
			this.tb_fieldName.WordWrap = true;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(6, 106);
			this.label2.Name = "label2";
			this.label2.Size = new Size(89, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "是否必须输入";
			this.label3.AutoSize = true;
			this.label3.Location = new Point(30, 141);
			this.label3.Name = "label3";
			this.label3.Size = new Size(65, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "字段类型";
			this.label4.AutoSize = true;
			this.label4.Location = new Point(42, 181);
			this.label4.Name = "label4";
			this.label4.Size = new Size(53, 12);
			this.label4.TabIndex = 8;
			this.label4.Text = "单选内容";
			this.tb_fieldValue.BackColor = Color.Transparent;
			this.tb_fieldValue.Enabled = false;
			this.tb_fieldValue.Icon = null;
			this.tb_fieldValue.IconIsButton = false;
			this.tb_fieldValue.IsPasswordChat = '\0';
			this.tb_fieldValue.IsSystemPasswordChar = false;
			this.tb_fieldValue.Lines = new string[0];
			this.tb_fieldValue.Location = new Point(101, 172);
			this.tb_fieldValue.MaxLength = 32767;
			this.tb_fieldValue.MinimumSize = new Size(20, 24);
			this.tb_fieldValue.Multiline = false;
			this.tb_fieldValue.Name = "tb_fieldValue";
			this.tb_fieldValue.ReadOnly = false;
			this.tb_fieldValue.ScrollBars = ScrollBars.None;
			this.tb_fieldValue.Size = new Size(178, 24);
			this.tb_fieldValue.TabIndex = 9;
			this.tb_fieldValue.TextAlign = HorizontalAlignment.Left;
			this.tb_fieldValue.WaterColor = Color.DarkGray;
			this.tb_fieldValue.WaterText = "";
			this.tb_fieldValue.WordWrap = true;
			this.label5.AutoSize = true;
			this.label5.Location = new Point(285, 181);
			this.label5.Name = "label5";
			this.label5.Size = new Size(335, 12);
			this.label5.TabIndex = 10;
			this.label5.Text = "单选字段方便程序设计人调用，字段之间用[|]号分隔开来  例:a|b|c";
			this.cbx_isMust.AutoSize = true;
			this.cbx_isMust.BackColor = Color.Transparent;
			this.cbx_isMust.Checked =true;
			this.cbx_isMust.CheckState = CheckState.Checked;
			this.cbx_isMust.Location = new Point(101, 104);
			this.cbx_isMust.Name = "cbx_isMust";
			this.cbx_isMust.Size = new Size(132, 16);
			this.cbx_isMust.TabIndex = 11;
			this.cbx_isMust.Text = "必须输入";
			this.cbx_isMust.UseVisualStyleBackColor = false;
			this.drp_type.DropDownStyle = ComboBoxStyle.DropDownList;
			this.drp_type.FormattingEnabled = true;
			this.drp_type.Location = new Point(102, 136);
			this.drp_type.Name = "drp_type";
			this.drp_type.Size = new Size(121, 20);
			this.drp_type.TabIndex = 12;
			this.drp_type.SelectedIndexChanged += this.drp_type_SelectedIndexChanged;
			this.groupBox1.Controls.Add(this.lbl_fieldID);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.tb_field);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.btn_save);
			this.groupBox1.Controls.Add(this.tb_fieldName);
			this.groupBox1.Controls.Add(this.drp_type);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cbx_isMust);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.tb_fieldValue);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Location = new Point(3, 2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(636, 250);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "添加";
			this.lbl_fieldID.AutoSize = true;
			this.lbl_fieldID.Location = new Point(375, 223);
			this.lbl_fieldID.Name = "lbl_fieldID";
			this.lbl_fieldID.Size = new Size(0, 12);
			this.lbl_fieldID.TabIndex = 17;
			this.lbl_fieldID.Visible = false;
			this.label7.AutoSize = true;
			this.label7.Location = new Point(285, 76);
			this.label7.Name = "label7";
			this.label7.Size = new Size(125, 12);
			this.label7.TabIndex = 16;
			this.label7.Text = "(例:输入1代表Field1)";
			this.tb_field.BackColor = Color.Transparent;
			this.tb_field.Icon = null;
			this.tb_field.IconIsButton = false;
			this.tb_field.IsPasswordChat = '\0';
			this.tb_field.IsSystemPasswordChar = false;
			this.tb_field.Lines = new string[0];
			this.tb_field.Location = new Point(101, 67);
			this.tb_field.MaxLength = 32767;
			this.tb_field.MinimumSize = new Size(20, 24);
			this.tb_field.Multiline = false;
			this.tb_field.Name = "tb_field";
			this.tb_field.ReadOnly = false;
			this.tb_field.ScrollBars = ScrollBars.None;
			this.tb_field.Size = new Size(178, 24);
			this.tb_field.TabIndex = 15;
			this.tb_field.TextAlign = HorizontalAlignment.Left;
			this.tb_field.WaterColor = Color.DarkGray;
			this.tb_field.WaterText = "";
			this.tb_field.WordWrap = true;
			this.label6.AutoSize = true;
			this.label6.Location = new Point(30, 76);
			this.label6.Name = "label6";
			this.label6.Size = new Size(65, 12);
			this.label6.TabIndex = 14;
			this.label6.Text = "数据库字段：";
			this.btn_save.BackColor = Color.Transparent;
			this.btn_save.DownImage = (Image)componentResourceManager.GetObject("btn_save.DownImage");
			this.btn_save.Image = null;
			this.btn_save.IsShowBorder =true;
			this.btn_save.Location = new Point(294, 207);
			this.btn_save.MoveImage = (Image)componentResourceManager.GetObject("btn_save.MoveImage");
			this.btn_save.Name = "btn_save";
			this.btn_save.NormalImage = (Image)componentResourceManager.GetObject("btn_save.NormalImage");
			this.btn_save.Size = new Size(75, 28);
			this.btn_save.TabIndex = 13;
			this.btn_save.Text = "保存(&E)";
			this.btn_save.UseVisualStyleBackColor = false;
			this.btn_save.Click += this.btn_save_Click;
			this.dgv_field.AllowUserToAddRows = false;
			this.dgv_field.AllowUserToDeleteRows = false;
			this.dgv_field.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_field.Columns.AddRange(new DataGridViewColumn[]
			{
				this.col_id,
				this.col_fieldName,
				this.col_field,
				this.col_fieldType,
				this.col_isNull
			});
			this.dgv_field.ContextMenuStrip = this.cms_eventSetting;
			dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle.BackColor = SystemColors.Window;
			dataGridViewCellStyle.Font = new Font("Verdana", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle.SelectionBackColor = Color.FromArgb(115, 200, 36);
			dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
			this.dgv_field.DefaultCellStyle = dataGridViewCellStyle;
			this.dgv_field.Dock = DockStyle.Fill;
			this.dgv_field.Location = new Point(0, 0);
			this.dgv_field.Name = "dgv_field";
			this.dgv_field.RowHeadersVisible = false;
			this.dgv_field.RowTemplate.Height = 23;
			this.dgv_field.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dgv_field.Size = new Size(1100, 195);
			this.dgv_field.TabIndex = 0;
			this.dgv_field.CellMouseDown += this.dgv_field_CellMouseDown;
			this.col_id.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.col_id.DataPropertyName = "ID";
			this.col_id.HeaderText = "ID";
			this.col_id.Name = "field_ID";
			this.col_fieldName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.col_fieldName.DataPropertyName = "FieldName";
			this.col_fieldName.HeaderText = "自定义名称";
			this.col_fieldName.Name = "FieldName";
			this.col_field.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.col_field.DataPropertyName = "Field";
			this.col_field.HeaderText = "数据库字段";
			this.col_field.Name = "Field";
			this.col_fieldType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.col_fieldType.DataPropertyName = "FieldType";
			this.col_fieldType.HeaderText = "字段类型";
			this.col_fieldType.Name = "FieldType";
			this.col_isNull.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.col_isNull.DataPropertyName = "IsNull";
			this.col_isNull.HeaderText = "必须输入";
			this.col_isNull.Name = "IsNull";
			this.cms_eventSetting.Items.AddRange(new ToolStripItem[]
			{
				this.tsmi_reset,
				this.tsmi_update,
				this.tsmi_delete
			});
			this.cms_eventSetting.Name = "cms_eventSetting";
			this.cms_eventSetting.RenderMode = ToolStripRenderMode.Professional;
			this.cms_eventSetting.ShowItemToolTips = false;
			this.cms_eventSetting.Size = new Size(119, 70);
			this.cms_eventSetting.ItemClicked += this.cms_eventSetting_ItemClicked;
			this.tsmi_reset.Name = "RESET";
			this.tsmi_reset.Size = new Size(118, 22);
			this.tsmi_reset.Text = "添加信息";
			this.tsmi_update.Name = "UPDATE";
			this.tsmi_update.Size = new Size(118, 22);
			this.tsmi_update.Text = "修改信息";
			this.tsmi_delete.Name = "DELETE";
			this.tsmi_delete.Size = new Size(118, 22);
			this.tsmi_delete.Text = "删除自定义";
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(1100, 255);
			this.panel1.TabIndex = 15;
			this.panel3.Controls.Add(this.dgv_field);
			this.panel3.Dock = DockStyle.Fill;
			this.panel3.Location = new Point(3, 258);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(1100, 195);
			this.panel3.TabIndex = 16;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.panel3);
			base.Controls.Add(this.panel1);
			base.Name = nameof(UC_MemberCustomField);
			base.Padding = new Padding(3);
			base.Size = new Size(1106, 456);
			base.Load += LoadData;
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((ISupportInitialize)this.dgv_field).EndInit();
			this.cms_eventSetting.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			base.ResumeLayout(false);
		}
	}
}
