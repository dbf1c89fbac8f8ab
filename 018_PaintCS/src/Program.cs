using System;
using System.Windows.Forms;

namespace Paint_CS {
   /// <summary>
   /// Главный класс приложения
   /// </summary>
   static class Program {
      /// <summary>
      /// The form runs on the thread that Main runs on.
      /// </summary>
      [MTAThread]
      static void Main() {
         Application.Run(new Form1());
      }
   }
}
