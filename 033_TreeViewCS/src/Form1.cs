/*
 * Builds a fixed window holding a tree view with three top-level nodes, the second of which has
 * two children, plus an empty main menu.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TreeView_CS {
	public class Form1: Form {
		public Form1() {
			InitializeComponent();
			this.MinimizeBox = false;
		}
		MainMenu mainMenu1;
		/// <summary>
		/// Layout stays suspended while sizes and nodes are set, then resumes once at the end.
		/// </summary>
		private void InitializeComponent() {
			this.mainMenu1 = new MainMenu();
			this.treeView1 = new TreeView();
			this.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.Indent = 20;
			this.treeView1.Location = new Point(3, 19);
			this.treeView1.Name = "treeView1";
			TreeNode treeNode1 = new TreeNode("Главное дерево");
			TreeNode treeNode2 = new TreeNode("Узел с дочерними узлами");
			TreeNode treeNode3 = new TreeNode("дочерний узел");
			TreeNode treeNode4 = new TreeNode("дочерний узел");
			TreeNode treeNode5 = new TreeNode("Просто узел");
			this.treeView1.Nodes.AddRange(new TreeNode[] { treeNode1, treeNode2, treeNode5 });
			this.treeView1.Size = new Size(234, 200);
			this.treeView1.TabIndex = 0;
			treeNode3.Text = "дочерний узел";
			treeNode4.Text = "дочерний узел";
			treeNode2.Nodes.AddRange(new TreeNode[] { treeNode3, treeNode4 });
			treeNode2.Text = "Узел с дочерними узлами";
			treeNode5.Text = "Просто узел";
			treeNode1.Text = "Главное дерево";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new SizeF(96, 96);
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new Size(240, 268);
			this.Controls.Add(this.treeView1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "TreeView";
			this.ResumeLayout(false);

		}
		private IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private TreeView treeView1;
	}
}
