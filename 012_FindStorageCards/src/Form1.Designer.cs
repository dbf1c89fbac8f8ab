namespace FindStorageCards
{
    partial class Form1
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuExit;
        private System.Windows.Forms.MenuItem menuOptions;
        private System.Windows.Forms.MenuItem menuWriteFile;
        private System.Windows.Forms.MenuItem menuFindCards;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.menuOptions = new System.Windows.Forms.MenuItem();
            this.menuWriteFile = new System.Windows.Forms.MenuItem();
            this.menuFindCards = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();


            // Формирование меню формы
            // Кнопка меню ’Выход’;
            this.mainMenu1.MenuItems.Add(this.menuExit);
            menuExit.Text = "Выход";
            // Обработчик событий меню 'Выход'.
            menuExit.Click += new System.EventHandler(menuExit_Click);
			// Кнопка меню “Настройки”.
            mainMenu1.MenuItems.Add(this.menuOptions);
			// Подкнопка меню “Записать в файл”
            menuOptions.MenuItems.Add(this.menuWriteFile);
			// Подкнопка подменю “Карточки”
            menuOptions.MenuItems.Add(this.menuFindCards);
            menuOptions.Text = "Настройки";
            menuWriteFile.Text = "Записать в файл";
			// Обработчик событий подменю “Записать в файл”.
            this.menuWriteFile.Click += new System.EventHandler(this.menuWriteFile_Click);
			// Обработчик событий подменю “Карточки”.
            menuFindCards.Text = "Карточки";
            this.menuFindCards.Click += new System.EventHandler(this.menuFindCards_Click);
            // Формирование свойств формы
            //
            // Form1
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Карточки памяти";


            this.ResumeLayout(false);

        }

        #endregion
    }
}
