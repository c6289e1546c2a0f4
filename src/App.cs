using System;
using System.Windows;

namespace RadioChem
{
    /// <summary>
    /// Точка входа: окно образцов в приложении WPF.
    /// </summary>
    public static class App
    {
        [STAThread]
        public static void Main()
        {
            new Application().Run(new MainWindow());
        }
    }
}
