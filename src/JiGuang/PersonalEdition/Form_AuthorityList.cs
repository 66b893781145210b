/*
 * Builds a checkbox tree from the line table, placing each row under the row whose cid equals its
 * pid, starting from rows with pid -1. Checking a box passes the state one level down to children
 * or, from a leaf, up to its parent. The first button gathers the cid tags of checked nodes below
 * the top level, joins them with commas, encrypts the string and shows the result in a message
 * box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using JiGuangPE.Common;
using DEncrypt = JiGuangPE.Common.DEncrypt;
using JiGuangPE.DBUtility;
using Paway.Windows.Forms;
using JiGuang.PersonalEdition.UC.UCControl;

namespace JiGuang.PersonalEdition
{
	public class Form_AuthorityList : Form
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        private void InitializeComponent()
		{
			this.treeView1 = new TreeView();
			this.qQButton1 = new QQButton();
			this.btnAbove = new Button();
			this.btnLst = new SkbButton();
			this.SuspendLayout();
			this.treeView1.CheckBoxes = true;
			this.treeView1.Location = new global::System.Drawing.Point(49, 31);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new global::System.Drawing.Size(176, 255);
			this.treeView1.TabIndex = 0;
			this.treeView1.AfterCheck += new TreeViewEventHandler(this.treeView1_AfterCheck);
			this.qQButton1.BackColor = System.Drawing.Color.Transparent;
			this.qQButton1.Cursor = Cursors.Hand;
			this.qQButton1.DownImage = global::JiGuang.PersonalEdition.Properties.Resources.登录2;
			this.qQButton1.FlatStyle = FlatStyle.Flat;
			this.qQButton1.Image = null;
			this.qQButton1.IsShowBorder = false;
			this.qQButton1.Location = new global::System.Drawing.Point(273, 31);
			this.qQButton1.MoveImage = global::JiGuang.PersonalEdition.Properties.Resources.登录1;
			this.qQButton1.Name = "qQButton1";
			this.qQButton1.NormalImage = global::JiGuang.PersonalEdition.Properties.Resources.登录2;
			this.qQButton1.Size = new global::System.Drawing.Size(108, 46);
			this.qQButton1.TabIndex = 1;
			this.qQButton1.Text = "";
			this.qQButton1.UseVisualStyleBackColor = false;
            this.qQButton1.Click += new EventHandler(this.qQButton1_Click);
            this.btnAbove.BackColor = System.Drawing.Color.Transparent;
			this.btnAbove.Cursor = Cursors.Hand;
			this.btnAbove.FlatAppearance.BorderColor = Color.FromArgb(44, 89, 150);
			this.btnAbove.FlatAppearance.BorderSize = 0;
			this.btnAbove.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnAbove.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnAbove.FlatStyle = FlatStyle.Flat;
			this.btnAbove.Image = global::JiGuang.PersonalEdition.Properties.Resources.登录2;
			this.btnAbove.Location = new global::System.Drawing.Point(273, 176);
			this.btnAbove.Name = "btnAbove";
			this.btnAbove.Size = new global::System.Drawing.Size(108, 46);
			this.btnAbove.TabIndex = 4;
			this.btnAbove.UseVisualStyleBackColor = false;
			this.btnAbove.Click += new EventHandler(this.btnAbove_Click);
			this.btnAbove.MouseDown += new MouseEventHandler(this.btnAbove_MouseDown);
			this.btnLst.BackColor = System.Drawing.Color.Transparent;
			this.btnLst.Cursor = Cursors.Hand;
			this.btnLst.FlatAppearance.BorderColor = Color.FromArgb(44, 89, 150);
			this.btnLst.FlatAppearance.BorderSize = 0;
			this.btnLst.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnLst.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnLst.FlatStyle = FlatStyle.Flat;
			this.btnLst.Image = global::JiGuang.PersonalEdition.Properties.Resources.登录2;
			this.btnLst.Location = new global::System.Drawing.Point(273, 102);
			this.btnLst.Name = "btnLst";
			this.btnLst.Size = new global::System.Drawing.Size(108, 46);
			this.btnLst.TabIndex = 3;
			this.btnLst.UseVisualStyleBackColor = false;
			this.btnLst.Click += new EventHandler(this.btnLst_Click);
			this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new global::System.Drawing.Size(699, 357);
			this.Controls.Add(this.btnAbove);
			this.Controls.Add(this.btnLst);
			this.Controls.Add(this.qQButton1);
			this.Controls.Add(this.treeView1);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Name = "Form_AuthorityList";
			this.Text = "尚科印码管理系统-添加生产线";
			this.Load += new EventHandler(this.Form_AuthorityList_Load);
			this.ResumeLayout(false);
		}

        public Form_AuthorityList()
		{
			this.components = null;
			this.InitializeComponent();
		}

        public Form_AuthorityList(string[] args)
		{
			this.components = null;
			this.InitializeComponent();
		}

		private void Form_AuthorityList_Load(object sender, EventArgs e)
		{
		    System.Data.DataTable allLine = DbHelperOleDb.Query("select line.pid,line.cid,line.position,line.model,line.FidEnum  from line ").Tables[0];
			TreeNode placeholder = new TreeNode();
			// The placeholder node is not used on this call, because a non-null tree view sends
			// rows with pid -1 straight into the tree's top-level Nodes.
			this.BindTreeView(allLine, this.treeView1, placeholder, "-1");
		}

		public void BindTreeView(System.Data.DataTable dt, TreeView tv, TreeNode node, string parentId)
		{
			// A non-null tv marks the top-level pass, and every recursive call passes null so that
			// children go under node instead. Each call filters the whole table again by pid.
			if (tv != null)
			{
				DataRow[] rows = dt.Select("PID=" + parentId);
				for (int i = 0; i < rows.Length; i++)
				{
					DataRow dataRow = rows[i];
					TreeNode rootNode = new TreeNode();
					rootNode.Text = dataRow["position"].ToString();
					// The Tag holds the row's cid (its menu number) as a string, and that string is
					// what the selection collects.
					rootNode.Tag = dataRow["cid"].ToString();
					tv.Nodes.Add(rootNode);
					this.BindTreeView(dt, null, rootNode, dataRow["cid"].ToString());
				}
				return;
			}
			DataRow[] childRows = dt.Select("PID=" + parentId);
			for (int j = 0; j < childRows.Length; j++)
			{
				DataRow childRow = childRows[j];
				TreeNode childNode = new TreeNode();
				childNode.Text = childRow["position"].ToString();
				childNode.Tag = childRow["cid"].ToString();
				node.Nodes.Add(childNode);
				this.BindTreeView(dt, null, childNode, childRow["cid"].ToString());
			}
		}

		private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
		{
			// Setting Checked in code raises AfterCheck with TreeViewAction.Unknown, so the Action
			// test stops re-entry. Checking a root ticks its children but not its grandchildren.
			if (e.Node.Nodes.Count > 0 && e.Action != TreeViewAction.Unknown)
			{
				foreach (TreeNode child in e.Node.Nodes)
				{
					if (e.Node.Checked)
					{
						child.Checked = true;
					}
					else
					{
						child.Checked = false;
					}
				}
			}
			// Only leaves update their parent. Unchecking a leaf clears the parent only when no
			// sibling is still checked. With two checked leaves, unchecking one leaves the parent
			// checked.
			if (e.Node.Nodes.Count == 0 && e.Action != TreeViewAction.Unknown && e.Node.Parent != null)
			{
				if (e.Node.Checked)
				{
					e.Node.Parent.Checked = true;
				}
				else
				{
					int checkedCount = 0;
					foreach (TreeNode sibling in e.Node.Parent.Nodes)
					{
						if (sibling.Checked)
						{
							checkedCount++;
						}
					}
					if (checkedCount == 0)
					{
						e.Node.Parent.Checked = false;
					}
				}
			}
		}

		private void qQButton1_Click(object sender, EventArgs e)
		{
			List<string> selectedNodes = new List<string>();
			// GetSelectedTreeNode walks only the children of each root, so top-level nodes are
			// never collected themselves, even when checked.
			foreach (TreeNode tn in this.treeView1.Nodes)
			{
				this.GetSelectedTreeNode(tn, selectedNodes);
			}
			// Order follows a depth-first walk: a parent's cid comes before its children's.
			string authority = StringPlus.GetArrayStr(selectedNodes, ",");
			MessageBox.Show(DEncrypt.DEncrypt.Encrypt(authority));
		}

		protected void GetSelectedTreeNode(TreeNode tn, List<string> selectedNodes)
		{
			foreach (TreeNode treeNode in tn.Nodes)
			{
				if (treeNode.Checked)
				{
					selectedNodes.Add(treeNode.Tag as string);
				}
				this.GetSelectedTreeNode(treeNode, selectedNodes);
			}
		}

		private void btnLst_Click(object sender, EventArgs e)
		{
			MessageBox.Show("请选择你要加入的生产线");
		}

		private void btnAbove_Click(object sender, EventArgs e)
		{
			MessageBox.Show("请选择权限！（选中根节点表示全选选中分支表示此分支全选）");
		}

		private void btnAbove_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private System.ComponentModel.IContainer components;

		private TreeView treeView1;

		private QQButton qQButton1;

		private SkbButton btnLst;

		private Button btnAbove;
	}
}
