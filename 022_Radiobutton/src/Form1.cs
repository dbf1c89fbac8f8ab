/*
 * Shows a quiz question with four answer radio buttons and reports the result in a message box.
 * InitializeComponent builds the controls and wires each button's CheckedChanged to its own
 * handler. radClub4 alone produces the winning message; the other three show a losing one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Radiobutton
{
	/// <summary>
	/// Исходное окно программы.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		/// <summary>
		/// Holds all four radio buttons, making them one group where checking one clears the
		/// others.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radClub4;
		private System.Windows.Forms.RadioButton radClub3;
		private System.Windows.Forms.RadioButton radClub2;
		private System.Windows.Forms.RadioButton radClub1;
		private System.Windows.Forms.Label lblQuestion;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True for an explicit Dispose call, so components is released before the base form's
			// cleanup.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Код, автоматически созданный конструктором форм Windows
		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radClub4 = new System.Windows.Forms.RadioButton();
			this.radClub3 = new System.Windows.Forms.RadioButton();
			this.radClub2 = new System.Windows.Forms.RadioButton();
			this.radClub1 = new System.Windows.Forms.RadioButton();
			this.lblQuestion = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radClub4);
			this.panel1.Controls.Add(this.radClub3);
			this.panel1.Controls.Add(this.radClub2);
			this.panel1.Controls.Add(this.radClub1);
			this.panel1.Location = new System.Drawing.Point(13, 109);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(155, 133);
			// 
			// radClub4
			// 
			this.radClub4.Location = new System.Drawing.Point(3, 95);
			this.radClub4.Name = "radClub4";
			this.radClub4.Size = new System.Drawing.Size(100, 19);
			this.radClub4.TabIndex = 4;
			this.radClub4.Text = "Зенит";
			this.radClub4.CheckedChanged += new System.EventHandler(this.radClub4_CheckedChanged);
			// 
			// radClub3
			// 
			this.radClub3.Location = new System.Drawing.Point(3, 69);
			this.radClub3.Name = "radClub3";
			this.radClub3.Size = new System.Drawing.Size(100, 20);
			this.radClub3.TabIndex = 3;
			this.radClub3.Text = "Спартак";
			this.radClub3.CheckedChanged += new System.EventHandler(this.radClub3_CheckedChanged);
			// 
			// radClub2
			// 
			this.radClub2.Location = new System.Drawing.Point(3, 43);
			this.radClub2.Name = "radClub2";
			this.radClub2.Size = new System.Drawing.Size(100, 20);
			this.radClub2.TabIndex = 2;
			this.radClub2.Text = "ЦСКА";
			this.radClub2.CheckedChanged += new System.EventHandler(this.radClub2_CheckedChanged);
			// 
			// radClub1
			// 
			this.radClub1.Location = new System.Drawing.Point(3, 17);
			this.radClub1.Name = "radClub1";
			this.radClub1.Size = new System.Drawing.Size(149, 20);
			this.radClub1.TabIndex = 1;
			this.radClub1.Text = "Локомотив";
			this.radClub1.CheckedChanged += new System.EventHandler(this.radClub1_CheckedChanged);
			// 
			// lblQuestion
			// 
			this.lblQuestion.Location = new System.Drawing.Point(13, 24);
			this.lblQuestion.Name = "lblQuestion";
			this.lblQuestion.Size = new System.Drawing.Size(155, 66);
			this.lblQuestion.Text = "Кто стал чемпионом России по футболу в 2007 году?";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.lblQuestion);
			this.Controls.Add(this.panel1);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "RadioButton";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Конец области, созданной конструктором форм Windows.

		private System.ComponentModel.IContainer components = null;

		public Form1()
		{
			InitializeComponent();
			// Hides the form's minimize box, after the designer code has built the form.
			MinimizeBox = false;
		}

		// Обработка отметки переключателя club1
		private void radClub1_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires both for the newly checked button and for the one being
			// cleared, so testing Checked shows a message only for the new choice.
			if (radClub1.Checked)  MessageBox.Show("Увы, вы проиграли", "Ошибка!");
		}

		// Обработка отметки переключателя club2
		private void radClub2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radClub2.Checked)  MessageBox.Show("Увы, вы проиграли", "Ошибка!");
		}
				
		// Обработка отметки переключателя club3
		private void radClub3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radClub3.Checked)  MessageBox.Show("Увы, вы проиграли", "Ошибка!");
		}

		// Обработка отметки переключателя club4
		private void radClub4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (radClub4.Checked)  MessageBox.Show("Поздравляю! Вы выиграли миллион!", "Миллион!");
		}
	}
}
