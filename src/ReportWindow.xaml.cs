using System.Windows;
using System.Windows.Controls;

namespace RadioChem
{
    /// <summary>
    /// Logica di interazione per ReportWindow.xaml
    /// </summary>
    public partial class ReportWindow : Window
    {
        public ReportWindow()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Configura e mostra la finestra di dialogo per la stampa
            PrintDialog printDialog = new PrintDialog();
            // ShowDialog returns bool?, so cancel or close (false or null) prints nothing.
            if (printDialog.ShowDialog() == true)
            {
                // Imposta il margine desiderato (100 pixel)
                double marginSizePixels = 100;

                // Misura la dimensione della pagina di stampa
                Size printableSize = new Size(
                    printDialog.PrintableAreaWidth - (marginSizePixels * 2),
                    printDialog.PrintableAreaHeight - (marginSizePixels * 2)
                );

                // Measure must run before Arrange, or the layout size is not updated for printing.
                textBlockReport.Measure(printableSize);
                textBlockReport.Arrange(new Rect(
                    marginSizePixels,
                    marginSizePixels,
                    printableSize.Width,
                    printableSize.Height
                ));
                // PrintVisual prints the TextBox itself, not a copy, so the Measure and Arrange
                // above also resize it on screen. With a 100 DIP margin, a 816-wide printable area
                // leaves 616 for the text.
                printDialog.PrintVisual(textBlockReport, "RadioChem");
            }
        }
    }
}
