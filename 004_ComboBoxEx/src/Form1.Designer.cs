namespace ComboBoxEx
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemCheckState = new System.Windows.Forms.MenuItem();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.butSetWidthCB = new System.Windows.Forms.Button();
            this.butShowDrop = new System.Windows.Forms.Button();
            this.butHideDrop = new System.Windows.Forms.Button();
            this.lbInfo = new System.Windows.Forms.Label();
            this.txtTest = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItemExit);
            this.mainMenu1.MenuItems.Add(this.menuItemCheckState);
            // 
            // menuItemExit
            // 
            this.menuItemExit.Text = "Выход";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            // 
            // menuItemCheckState
            // 
            this.menuItemCheckState.Text = "Состояние";
            this.menuItemCheckState.Click += new System.EventHandler(this.menuItemCheckState_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(22, 64);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(100, 22);
            this.comboBox1.TabIndex = 0;
            // 
            // butSetWidthCB
            // 
            this.butSetWidthCB.Location = new System.Drawing.Point(22, 18);
            this.butSetWidthCB.Name = "butSetWidthCB";
            this.butSetWidthCB.Size = new System.Drawing.Size(181, 26);
            this.butSetWidthCB.TabIndex = 1;
            this.butSetWidthCB.Text = "Установить ширину";
            this.butSetWidthCB.Click += new System.EventHandler(this.butSetWidthCB_Click);
            // 
            // butShowDrop
            // 
            this.butShowDrop.Location = new System.Drawing.Point(128, 174);
            this.butShowDrop.Name = "butShowDrop";
            this.butShowDrop.Size = new System.Drawing.Size(100, 22);
            this.butShowDrop.TabIndex = 2;
            this.butShowDrop.Text = "Показать";
            this.butShowDrop.Click += new System.EventHandler(this.butShowDrop_Click);
            // 
            // butHideDrop
            // 
            this.butHideDrop.Location = new System.Drawing.Point(128, 202);
            this.butHideDrop.Name = "butHideDrop";
            this.butHideDrop.Size = new System.Drawing.Size(100, 26);
            this.butHideDrop.TabIndex = 3;
            this.butHideDrop.Text = "Скрыть";
            this.butHideDrop.Click += new System.EventHandler(this.butHideDrop_Click);
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(129, 139);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(96, 26);
            this.lbInfo.Text = "Combobox";
            // 
            // txtTest
            // 
            this.txtTest.Location = new System.Drawing.Point(144, 64);
            this.txtTest.Name = "txtTest";
            this.txtTest.Size = new System.Drawing.Size(80, 21);
            this.txtTest.TabIndex = 4;
            this.txtTest.TextChanged += new System.EventHandler(this.txtTest_TextChanged);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtTest);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.butHideDrop);
            this.Controls.Add(this.butShowDrop);
            this.Controls.Add(this.butSetWidthCB);
            this.Controls.Add(this.comboBox1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "ComboboxDemo";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button butSetWidthCB;
        private System.Windows.Forms.Button butShowDrop;
        private System.Windows.Forms.Button butHideDrop;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemCheckState;
        private System.Windows.Forms.TextBox txtTest;
    }
}
