/*
 * Builds a window holding a single DoubleClickButton. InitializeComponent wires the button's
 * DoubleClick event to butDoubleClick_DoubleClick, which answers every double click with a message
 * box. The constructor turns off the minimize box after the designer code has run.
 */
using System;
using System.Windows.Forms;

namespace DoubleClickDemo
{
    /// <summary>
    /// Shows a DoubleClickButton and reports each of its double clicks.
    /// </summary>
    public class Form1 : Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private DoubleClickButton butDoubleClick;

        public Form1()
        {
            InitializeComponent();
            this.MinimizeBox = false;
        }

        private void butDoubleClick_DoubleClick(object sender, EventArgs e)
        {
            MessageBox.Show("Двойной щелчок!", "DoubleClick");
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.butDoubleClick = new DoubleClickButton();
            this.SuspendLayout();
            // 
            // butDoubleClick
            // 
            this.butDoubleClick.Location = new System.Drawing.Point(48, 100);
            this.butDoubleClick.Name = "butDoubleClick";
            this.butDoubleClick.Size = new System.Drawing.Size(144, 40);
            this.butDoubleClick.TabIndex = 0;
            this.butDoubleClick.Text = "Щелкните дважды";
            this.butDoubleClick.DoubleClick += new System.EventHandler(this.butDoubleClick_DoubleClick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.butDoubleClick);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "DoubleClick";
            this.ResumeLayout(false);
        }
    }
}
