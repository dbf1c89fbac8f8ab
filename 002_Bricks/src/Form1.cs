/*
 * Shows one form whose combo box lists queries. Choosing one runs the matching switch case, which
 * writes system or application details into the text box or opens a file. The constructor builds
 * the controls first, then shows a message when the program is not running on Windows CE.
 */
using System;
using System.IO;
using System.Reflection;
using System.Net;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;

namespace Bricks
{
    public class Form1 : Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.ComboBox cboList;
        private System.Windows.Forms.TextBox txtInfo;
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            // Creates and wires cboList and txtInfo, so it must run before anything else uses
            // them.
            InitializeComponent();
            //Запрет на свертывание формы
            MinimizeBox = false;
            if (IsDesktopWindows)
            {
                MessageBox.Show("Программа запущена на настольном компьютере");
            }
        }

        private void cboList_SelectedValueChanged(object sender, EventArgs e)
        {
            // Each case label must match an item string from InitializeComponent exactly, double
            // space included. An unmatched selection leaves txtInfo unchanged.
            switch (cboList.SelectedItem.ToString())
            {
                case "Версия  .NET Compact Framework":
                    txtInfo.Text = Environment.Version.ToString();
                    break;
                case "Версия операционной системы":
                    txtInfo.Text = Environment.OSVersion.ToString();
                    break;
                case "Получить путь запущенного приложения (1 способ)":
                    // Takes the full path of the first module and strips the file name, leaving
                    // the executable's folder.
                    txtInfo.Text = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].
                        FullyQualifiedName).ToString();
                    break;
                case "Получить путь запущенного приложения (2 способ)":
                    txtInfo.Text = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().
                        GetName().CodeBase);
                    break;
                case "Получить путь к специальной папке Start Up":
                    txtInfo.Text = Environment.GetFolderPath(Environment.SpecialFolder.Startup).ToString();
                    break;
                case "Узнать имя устройства":
                    txtInfo.Text = Dns.GetHostName().ToString();
                    break;
                case "Открыть файл программой по умолчанию":
                    // This is the only case that does not write to txtInfo. It starts a process
                    // for a fixed device path with no arguments.
                    Process.Start(@"\Windows\default_0419.htm", null);
                    break;
            }
        }

        public static bool IsDesktopWindows
        {
            get
            {
                // Any platform other than WinCE counts as desktop.
                return !(Environment.OSVersion.Platform == PlatformID.WinCE);
            }
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the items here sets the order in the combo box.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.cboList = new System.Windows.Forms.ComboBox();
            this.txtInfo = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cboList
            // 
            this.cboList.Items.Add("Версия  .NET Compact Framework");
            this.cboList.Items.Add("Версия операционной системы");
            this.cboList.Items.Add("Получить путь запущенного приложения (1 способ)");
            this.cboList.Items.Add("Получить путь запущенного приложения (2 способ)");
            this.cboList.Items.Add("Получить путь к специальной папке Start Up");
            this.cboList.Items.Add("Узнать имя устройства");
            this.cboList.Items.Add("Открыть файл программой по умолчанию");
            this.cboList.Location = new System.Drawing.Point(15, 217);
            this.cboList.Name = "cboList";
            this.cboList.Size = new System.Drawing.Size(213, 22);
            this.cboList.TabIndex = 0;
            this.cboList.SelectedValueChanged += new System.EventHandler(this.cboList_SelectedValueChanged);
            // 
            // txtInfo
            // 
            this.txtInfo.Location = new System.Drawing.Point(21, 22);
            this.txtInfo.Name = "txtInfo";
            this.txtInfo.Size = new System.Drawing.Size(206, 21);
            this.txtInfo.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.txtInfo);
            this.Controls.Add(this.cboList);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Кирпичики";
            this.ResumeLayout(false);

        }

    }
}
