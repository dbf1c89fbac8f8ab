/*
 * Runs a single form that shows the current time when a button is clicked, upper-cases letters
 * typed into the time box, and swaps a large label's font for one rendered with ClearType quality.
 * Main hands the form to the message loop. InitializeComponent builds and places the controls and
 * hooks up the three handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Controls_CS
{
    internal static class Program
    {
        [MTAThread]
        static void Main()
        {
            // Blocks until the form closes.
            Application.Run(new Form1());
        }
    }
}

namespace Controls_CS
{
    public class Form1 : System.Windows.Forms.Form
    {
        // Этот контейнер требуется Конструктору форм.
        private System.ComponentModel.IContainer components = null;
        private MainMenu mainMenu1;
        private Button butGetTime;
        private Label lblTime;
        private TextBox txtCurTime;
        private Label lblBigFont;
        private Button butClearType;
        // Явный конструктор требуется Конструктору форм.
        public Form1()
        {
            //
            // Требуется для поддержки Конструктора форм Windows Forms
            //
            InitializeComponent();
            MinimizeBox = false;
        }

        #region Код, созданный Конструктором компонентов

        /// <summary>
        ///		Required method for Designer support - do not modify
        ///		the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.butGetTime = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.txtCurTime = new System.Windows.Forms.TextBox();
            this.lblBigFont = new System.Windows.Forms.Label();
            this.butClearType = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // butGetTime
            // 
            this.butGetTime.Location = new System.Drawing.Point(3, 62);
            this.butGetTime.Name = "butGetTime";
            this.butGetTime.Size = new System.Drawing.Size(145, 27);
            this.butGetTime.TabIndex = 0;
            this.butGetTime.Text = "Узнать время";
            this.butGetTime.Click += new System.EventHandler(this.butGetTime_Click);
            // 
            // lblTime
            // 
            this.lblTime.Location = new System.Drawing.Point(3, 12);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(145, 20);
            this.lblTime.Text = "Текущее время";
            this.lblTime.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // txtCurTime
            // 
            this.txtCurTime.Location = new System.Drawing.Point(3, 35);
            this.txtCurTime.Name = "txtCurTime";
            this.txtCurTime.Size = new System.Drawing.Size(145, 21);
            this.txtCurTime.TabIndex = 2;
            this.txtCurTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCurTime_KeyPress);
            // 
            // lblBigFont
            // 
            this.lblBigFont.Font = new System.Drawing.Font("Tahoma", 72F, System.Drawing.FontStyle.Regular);
            this.lblBigFont.Location = new System.Drawing.Point(3, 126);
            this.lblBigFont.Name = "lblBigFont";
            this.lblBigFont.Size = new System.Drawing.Size(234, 122);
            this.lblBigFont.Text = "Тест";
            // 
            // butClearType
            // 
            this.butClearType.Location = new System.Drawing.Point(55, 95);
            this.butClearType.Name = "butClearType";
            this.butClearType.Size = new System.Drawing.Size(93, 28);
            this.butClearType.TabIndex = 5;
            this.butClearType.Text = "ClearType";
            this.butClearType.Click += new System.EventHandler(this.butClearType_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.butClearType);
            this.Controls.Add(this.lblBigFont);
            this.Controls.Add(this.txtCurTime);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.butGetTime);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Button, Textbox, Label";
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void butGetTime_Click(object sender, System.EventArgs e)
        {
            // Узнаём время и выводим.
            this.txtCurTime.Text = DateTime.Now.ToLongTimeString();
            return;
        }

        private void txtCurTime_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Меняем регистр.
            if (Char.IsLetter(e.KeyChar))
            {
                // Assigning Text moves the caret, so its position is saved first. Example: with
                // text "ab" and the caret at 1, typing 'c' gives "aCb" and the caret goes back to
                // 2.
                int tmpSel = this.txtCurTime.SelectionStart;
                this.txtCurTime.Text = this.txtCurTime.Text.Insert(this.txtCurTime.SelectionStart, Char.ToUpper(e.KeyChar).ToString());
                this.txtCurTime.SelectionStart = tmpSel+1;
                // Marks the key as handled so the original lower-case character is not inserted as
                // well.
                e.Handled = true;
            }
            return;
        }

        private void butClearType_Click(object sender, System.EventArgs e)
        {
            // Builds a Tahoma log font with ClearType quality and converts it with
            // Font.FromLogFont. It replaces the 72-point font set in InitializeComponent.
            Microsoft.WindowsCE.Forms.LogFont logFont = new Microsoft.WindowsCE.Forms.LogFont();
            logFont.FaceName = "Tahoma";
            logFont.Height = 116;
            logFont.Quality = Microsoft.WindowsCE.Forms.LogFontQuality.ClearType;
            this.lblBigFont.Font = Font.FromLogFont(logFont);
        }
    }
}
