/*
 * Finds mounted storage cards by scanning the root directory for subfolders flagged Temporary,
 * then writes a test file to a card. The card search stores the last match in cardName, and the
 * write handler reads it, so the search should run before writing.
 */
using System;
using System.IO;
using System.Windows.Forms;
namespace FindStorageCards
{
    public partial class Form1 : Form
    {
        DirectoryInfo rootInfo = new DirectoryInfo("\\");
        string cardName = "";
        public Form1()
        {
            InitializeComponent();
            MinimizeBox = false;
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuWriteFile_Click(object sender, EventArgs e)
        {
            // The file goes in the card's top folder, so a card at "\SD" gives "\SD\test.txt".
            string fileName = Path.Combine(cardName, "test.txt");
            // The using block closes the writer, and the file is written before the message
            // appears.
            using (StreamWriter writer = new StreamWriter(fileName))
                writer.Write("Этот текст был записан на карточку памяти");
            MessageBox.Show("Создан файл: "+fileName);
        }

        private void menuFindCards_Click(object sender, EventArgs e)
        {
            // Число флеш- и SD-карт.
            int nCards = 0;
            // Обход корневого каталога и поиск каталогов,
            // объекты которых имеют атрибут FileAttributes.Temporary,
            // т. е. временных. Такими каталогами в
            // Pocket PС являются замаунченные карты памяти.
            foreach (DirectoryInfo dirInfo in rootInfo.GetDirectories())
                if ((dirInfo.Attributes & FileAttributes.Temporary) != 0)
                {
                    MessageBox.Show("Название флэш-карточки: " + dirInfo.FullName);
                    // When several cards match, each one overwrites cardName, so the last one
                    // listed is used.
                    cardName = dirInfo.FullName;
                    nCards++;
                }
            string text = string.Format("Число флэш-карточек: {0}", nCards.ToString());
            MessageBox.Show(text);
        }
    }           

}
