/*
 * Lets the user pick a BMP or JPG file through the Windows Mobile picture dialog, then shows its
 * path in a label and the image in a picture box. Main runs Form1 until it closes. The button's
 * click handler sets up the dialog, reads the chosen file name and swaps the new bitmap into the
 * picture box. Dispose releases the component container before the base form.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.WindowsMobile.Forms;

namespace SelectPictureDialogDemo
{
    static class Program
    {
        [MTAThread]
        static void Main()
        {
            // Application.Run blocks until Form1 closes, so Main returns only then.
            Application.Run(new Form1());
        }
    }

	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label lblSelectedPicture;
        private System.Windows.Forms.PictureBox picSelectedImage;
        private System.Windows.Forms.Button butSelectPicture;
        private System.ComponentModel.IContainer components = null;

        public Form1()
		{
			InitializeComponent();
            // With MinimizeBox false, the title bar shows an OK button that closes the form
            // instead of one that only hides it.
            MinimizeBox = false;        
		}

        private void butSelectPicture_Click(object sender, EventArgs e)
        {
            //Создаем экземпляр класия SelectPictureDialog и задаем
            //значения его обязательных свойств Filter и InitialDirectory,
            SelectPictureDialog  dlgSelectPicture = new SelectPictureDialog();
            // The filter has a description, then a bar, then patterns separated by semicolons.
            dlgSelectPicture.Filter = "Рисунки(*.BMP;*.JPG)|*.BMP;*.JPG";
            dlgSelectPicture.InitialDirectory = @"\Windows";
            dlgSelectPicture.Title = "Выберите рисунок";

            //Отобажаем диалоговое окно для выбора изображения
            //если открылось окно Образец и пользователь выбрал
            //файл с изображением
            if (dlgSelectPicture.ShowDialog() == DialogResult.OK && 
                 dlgSelectPicture.FileName.Length > 0)
            {
                //Выбранный файл найден проверяем расширение
                string strExt = System.IO.Path.GetExtension(dlgSelectPicture.FileName);
                
                
                //Отображаем имя и путь выбранного файла и его рисунок
                lblSelectedPicture.Text = "Выбранный файл: " + dlgSelectPicture.FileName;

                //Выбранный файл найден проверяем расширение

                if (strExt.ToLower() == ".jpg" || strExt.ToLower() == ".bmp")
                {
                    // The picture shown before is released once the new one replaces it.
                    Image shown = picSelectedImage.Image;
                    // The old image is read before the new bitmap is assigned and disposed only
                    // after, so the picture box never holds a disposed image.
                    picSelectedImage.Image = new Bitmap(dlgSelectPicture.FileName);
                    if (shown != null) shown.Dispose();
                }
            }
        }
    
		/// <summary>
		/// Components are released only when disposing is true; the base form always gets the call.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.lblSelectedPicture = new System.Windows.Forms.Label();
            this.picSelectedImage = new System.Windows.Forms.PictureBox();
            this.butSelectPicture = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSelectedPicture
            // 
            this.lblSelectedPicture.Location = new System.Drawing.Point(25, 18);
            this.lblSelectedPicture.Name = "lblSelectedPicture";
            this.lblSelectedPicture.Size = new System.Drawing.Size(196, 56);
            this.lblSelectedPicture.Text = "label1";
            // 
            // picSelectedImage
            // 
            this.picSelectedImage.Location = new System.Drawing.Point(25, 104);
            this.picSelectedImage.Name = "picSelectedImage";
            this.picSelectedImage.Size = new System.Drawing.Size(196, 125);
            // 
            // butSelectPicture
            // 
            this.butSelectPicture.Location = new System.Drawing.Point(45, 235);
            this.butSelectPicture.Name = "butSelectPicture";
            this.butSelectPicture.Size = new System.Drawing.Size(151, 20);
            this.butSelectPicture.TabIndex = 2;
            this.butSelectPicture.Text = "Выбрать рисунок";
            this.butSelectPicture.Click += new System.EventHandler(this.butSelectPicture_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.butSelectPicture);
            this.Controls.Add(this.picSelectedImage);
            this.Controls.Add(this.lblSelectedPicture);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "SelectPictureDialogDemo";
            this.ResumeLayout(false);

        }
		#endregion

	}
}
