/*
 * Produces outputs of the sample data held by the main window: a plain-text report of the current
 * sample in a separate window, a semicolon-separated export of all loaded samples, a QR code of
 * the passport fields typed into the form, and a spectrum classification of a chosen CNF file. The
 * report reads actualSample and the export loops over samples, whereas the QR text comes straight
 * from the form controls. createQR runs on each change of the code box and after the date picker's
 * calendar closes or a key is released in it. It keeps the rendered bitmap in qrImage, which the
 * save button later writes to a BMP file, and it shows a copy made through BitmapToImageSource.
 * Exceptions in the report, export, QR and save paths are caught and shown as message boxes.
 */
namespace RadioChem
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media.Imaging;
    using ZXing;
    using ZXing.Common;
    using ZXing.QrCode;

    public partial class MainWindow : Window
    {
        /// <summary>
        /// Opens the report window before filling it, then builds one text block from actualSample
        /// in fixed sections: passport, drying, ashing, radiochemical analysis, then the Cs-137, Pu
        /// and Am activities. Tabs line the values up in a column. If reading any property throws,
        /// the window that is already shown stays empty and the error box appears.
        /// </summary>
        private void buttonOneReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ReportWindow report = new ReportWindow();
                report.Show();
                string value = string.Empty;

                // Dates are written as day.month.year with no zero padding, so 5 March 2021
                // becomes 5.3.2021. Numbers use the default formatting of the current culture.
                // Each activity section lists three parallel results with their errors, followed
                // by the average with its uncertainty.
                value += $"Шифр:\t\t\t{this.actualSample.Code}" +
                        $"\n--------------------------------------------" +
                        $"\n                   Паспорт                  " +
                        $"\n--------------------------------------------" +
                        $"\nНазвание:\t\t{this.actualSample.Name}" +
                        $"\nТип:\t\t\t{this.actualSample.Type}" +
                        $"\nДата отбора:\t\t{this.actualSample.SelectionDate.Date.Day}.{this.actualSample.SelectionDate.Date.Month}.{this.actualSample.SelectionDate.Date.Year}" +
                        $"\nМесто отбора:\t\t{this.actualSample.Site}" +
                        $"\nКем отобран:\t\t{this.actualSample.Person}" +
                        $"\nСырая масса, г:\t{this.actualSample.FullRawWeight} ± {this.actualSample.ErrFullRawWeight}" +
                        $"\nОписание:\t\t{this.actualSample.Description}" +
                        $"\n--------------------------------------------" +
                        $"\n                    Сушка                   " +
                        $"\n--------------------------------------------" +
                        $"\nДата постановки:\t{this.actualSample.DryingDate.Date.Day}.{this.actualSample.DryingDate.Date.Month}.{this.actualSample.DryingDate.Date.Year}" +
                        $"\nСырая масса, г:\t{this.actualSample.RawWeight}" +
                        $"\nСухая масса, г:\t{this.actualSample.DryWeight}" +
                        $"\nКоэфф. усушки:\t{this.actualSample.DryingCoefficient}" +
                        $"\n--------------------------------------------" +
                        $"\n                   Озоление                 " +
                        $"\n--------------------------------------------" +
                        $"\nДата постановки:\t{this.actualSample.AshingDate.Date.Day}.{this.actualSample.AshingDate.Date.Month}.{this.actualSample.AshingDate.Date.Year}" +
                        $"\nСухая масса, г:\t{this.actualSample.AshingDryWeight}" +
                        $"\nМасса золы, г:\t{this.actualSample.AshWeight}" +
                        $"\nКоэфф. озоления:\t{this.actualSample.AshingCoefficient}" +
                        $"\n--------------------------------------------" +
                        $"\n            Радиохимический анализ          " +
                        $"\n--------------------------------------------" +
                        $"\nДата постановки:\t{this.actualSample.AnalysisDate.Date.Day}.{this.actualSample.AnalysisDate.Date.Month}.{this.actualSample.AnalysisDate.Date.Year}" +
                        $"\nМасса золы, г:\t{this.actualSample.AnalysisAshWeight}" +
                        $"\nСухая масса, г:\t{this.actualSample.AnalysisDryWeight}" +
                        $"\nА(Cs-137), Бк:\t{this.actualSample.AnalysisACs137}" +
                        $"\nМетка 1:" +
                        $"\nОРР:\t\t\t{this.actualSample.Tracer1Name}" +
                        $"\nАктивность, Бк:\t{this.actualSample.ActivityTracer1}" +
                        $"\nАоб., Бк/мл:\t\t{this.actualSample.ActivityVolumeTracer1}" +
                        $"\nОбъем, мл:\t\t{this.actualSample.VolumeTracer1}" +
                        $"\nМетка 2:" +
                        $"\nОРР:\t\t\t{this.actualSample.Tracer2Name}" +
                        $"\nАктивность, Бк:\t{this.actualSample.ActivityTracer2}" +
                        $"\nАоб., Бк/мл:\t\t{this.actualSample.ActivityVolumeTracer2}" +
                        $"\nОбъем, мл:\t\t{this.actualSample.VolumeTracer2}" +
                        $"\n--------------------------------------------" +
                        $"\n                    Cs-137                  " +
                        $"\n--------------------------------------------" +
                        $"\nАуд.(Cs-137)_1:\t{this.actualSample.ACs137_1} ± {this.actualSample.ErrACs137_1} Бк/кг" +
                        $"\nАуд.(Cs-137)_2:\t{this.actualSample.ACs137_2} ± {this.actualSample.ErrACs137_2} Бк/кг" +
                        $"\nАуд.(Cs-137)_3:\t{this.actualSample.ACs137_3} ± {this.actualSample.ErrACs137_3} Бк/кг" +
                        $"\nАуд.(Cs-137):\t\t{this.actualSample.AverageCs137} ± {this.actualSample.UCs137} Бк/кг" +
                        $"\n--------------------------------------------" +
                        $"\n                    Pu                      " +
                        $"\n--------------------------------------------" +
                        $"\nАуд.(Pu-238)_1:\t{this.actualSample.APu238_1} ± {this.actualSample.ErrAPu238_1} Бк/кг" +
                        $"\nАуд.(Pu-238)_2:\t{this.actualSample.APu238_2} ± {this.actualSample.ErrAPu238_2} Бк/кг" +
                        $"\nАуд.(Pu-238)_3:\t{this.actualSample.APu238_3} ± {this.actualSample.ErrAPu238_3} Бк/кг" +
                        $"\nАуд.(Pu-238):\t\t{this.actualSample.AveragePu238} ± {this.actualSample.UPu238} Бк/кг" +
                        $"\n--------------------------------------------" +
                        $"\nАуд.(Pu-239,240)_1:\t{this.actualSample.APu239240_1} ± {this.actualSample.ErrAPu239240_1} Бк/кг" +
                        $"\nАуд.(Pu-239,240)_2:\t{this.actualSample.APu239240_2} ± {this.actualSample.ErrAPu239240_2} Бк/кг" +
                        $"\nАуд.(Pu-239,240)_3:\t{this.actualSample.APu239240_3} ± {this.actualSample.ErrAPu239240_3} Бк/кг" +
                        $"\nАуд.(Pu-239,240):\t{this.actualSample.AveragePu239240} ± {this.actualSample.UPu239240} Бк/кг" +
                        $"\n--------------------------------------------" +
                        $"\n                    Am                      " +
                        $"\n--------------------------------------------" +
                        $"\nАуд.(Am-241)_1:\t{this.actualSample.AAm241_1} ± {this.actualSample.ErrAAm241_1} Бк/кг" +
                        $"\nАуд.(Am-241)_2:\t{this.actualSample.AAm241_2} ± {this.actualSample.ErrAAm241_2} Бк/кг" +
                        $"\nАуд.(Am-241)_3:\t{this.actualSample.AAm241_3} ± {this.actualSample.ErrAAm241_3} Бк/кг" +
                        $"\nАуд.(Am-241):\t\t{this.actualSample.AverageAm241} ± {this.actualSample.UAm241} Бк/кг";

                // Show is not modal and returns at once, so the text only appears once this
                // assignment runs.
                report.textBlockReport.Text = value;
            }
            catch
            {
                MessageBox.Show("Ошибка при формировании отчета.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Export to CSV file.
        /// </summary>
        private void buttonExport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The header has thirteen columns and ends with a semicolon. Each row below
                // supplies the same thirteen values in the same order. With semicolons as
                // separators, decimal commas from the current culture stay inside one field.
                string value = $"Шифр;Дата отбора;Образец;Коэфф. усушки;Коэфф. озоления;Ауд.(Cs-137), Бк/кг;UАуд.(Cs-137), Бк/кг;Ауд.(Pu-238), Бк/кг;UАуд.(Pu-238), Бк/кг;Ауд.(Pu-239+240), Бк/кг;UАуд.(Pu-239+240), Бк/кг;Ауд.(Am-241), Бк/кг;UАуд.(Am-241), Бк/кг;";
                // The whole file is built in memory before the dialog opens, and with no samples
                // it holds only the header. Rows are joined by a bare line feed, and the last row
                // has no line end.
                foreach (Sample sample in this.samples)
                {
                    // Fields are separated by semicolons; the code and the name are quoted, with
                    // their quotes doubled, since they may hold a semicolon or a line break.
                    // SelectionDate uses its full DateTime text in the current culture.
                    value += $"\n\"{sample.Code.Replace("\"", "\"\"")}\";{sample.SelectionDate};\"{sample.Name.Replace("\"", "\"\"")}\";{sample.DryingCoefficient};{sample.AshingCoefficient};{sample.AverageCs137};{sample.UCs137};{sample.AveragePu238};{sample.UPu238};{sample.AveragePu239240};{sample.UPu239240};{sample.AverageAm241};{sample.UAm241}";
                }

                // The first argument writes a UTF-8 byte order mark at the start of the file. The
                // second makes characters that cannot be encoded, such as a lone surrogate, throw
                // instead of being replaced, and that exception reaches the catch below.
                System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding(true, true);

                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                saveFileDialog.Filter = "Файл Excel (*.csv)|*.csv";
                // ShowDialog returns a nullable bool, so comparing with true skips both a cancel
                // (false) and null. WriteAllText replaces any existing file at that path.
                if (saveFileDialog.ShowDialog() == true)
                {
                    System.IO.File.WriteAllText(saveFileDialog.FileName, value, encoding);
                }
            }
            catch
            {
                MessageBox.Show("Ошибка при экспорте данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void createQR()
        {
            try
            {
                // When the code box is empty, no QR code is made and the displayed image keeps its
                // previous content.
                if (this.textBoxCode.Text != string.Empty)
                {
                    QRCodeWriter qrWriter = new QRCodeWriter();
                    // The text comes from the form controls rather than from actualSample, so the
                    // code reflects edits that have not been saved. The date is the picker's
                    // display text.
                    string value = $"Шифр: {this.textBoxCode.Text}\n" +
                        $"Название: {this.textBoxName.Text}\n" +
                        $"Тип: {this.textBoxType.Text}\n" +
                        $"Дата отбора: {this.datePickerSelectionDate.Text}\n" +
                        $"Место отбора: {this.textBoxSite.Text}\n" +
                        $"Кем отобран: {this.textBoxPerson.Text}\n" +
                        $"Сырая масса, г: {this.textBoxFullRawWeight.Text} ± {this.textBoxErrFullRawWeight.Text}\n" +
                        $"Описание: {this.textBoxDescription.Text}";

                    // The Cyrillic labels need a character set that can hold them, and this hint
                    // asks the encoder for UTF-8.
                    Dictionary<EncodeHintType, object> options =
                        new Dictionary<EncodeHintType, object>()
                    {
                        { EncodeHintType.CHARACTER_SET, "utf-8" }
                    };

                    // encode returns a bit matrix of 300 by 300 pixels, and BarcodeWriter renders
                    // it into a System.Drawing bitmap.
                    var bm = qrWriter.encode(value, BarcodeFormat.QR_CODE, 300, 300, options);
                    var writer = new BarcodeWriter();
                    // The previous bitmap is released before it is replaced.
                    this.qrImage?.Dispose();
                    // qrImage keeps the rendered bitmap so that buttonSaveAsQR_Click can write it
                    // later, while the Image control only receives a converted copy.
                    this.qrImage = writer.Write(bm);

                    this.imageQR.Source = this.BitmapToImageSource(this.qrImage);
                }
            }
            catch
            {
                MessageBox.Show("Ошибка создания QR кода.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Converts a GDI+ bitmap into a WPF image by saving it as BMP into a memory stream and
        /// then decoding that stream.
        /// </summary>
        private BitmapImage BitmapToImageSource(System.Drawing.Bitmap bitmap)
        {
            using (System.IO.MemoryStream memory = new System.IO.MemoryStream())
            {
                bitmap.Save(memory, System.Drawing.Imaging.ImageFormat.Bmp);
                // Save leaves the stream position at the end, so without this rewind the decoder
                // would start reading past the data.
                memory.Position = 0;
                BitmapImage bitmapimage = new BitmapImage();
                bitmapimage.BeginInit();
                bitmapimage.StreamSource = memory;
                // OnLoad makes EndInit read the whole stream at once, and that is what allows the
                // using block to dispose the stream before the image is displayed.
                bitmapimage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapimage.EndInit();

                return bitmapimage;
            }
        }

        /// <summary>
        /// Offers the sample code as the default file name and writes the bitmap last stored in
        /// qrImage by createQR as a BMP file. Any exception, including one from an absent image,
        /// shows the error box.
        /// </summary>
        private void buttonSaveAsQR_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Microsoft.Win32.SaveFileDialog saveFileDialog = new Microsoft.Win32.SaveFileDialog();
                saveFileDialog.FileName = this.textBoxCode.Text;
                saveFileDialog.Filter = "Изображение (*.bmp)|*.bmp";
                if (saveFileDialog.ShowDialog() == true)
                {
                    this.qrImage.Save(saveFileDialog.FileName, System.Drawing.Imaging.ImageFormat.Bmp);
                }
            }
            catch
            {
                MessageBox.Show("Ошибка сохранения QR кода.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Each keystroke in the code box rebuilds the QR code, so the code follows the text as it
        /// is typed.
        /// </summary>
        private void textBoxCode_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            this.createQR();
        }

        /// <summary>
        /// CalendarClosed covers a date picked with the mouse, and the KeyUp handler below covers a
        /// date typed into the picker's text box.
        /// </summary>
        private void datePickerSelectionDate_CalendarClosed(object sender, RoutedEventArgs e)
        {
            this.createQR();
        }

        private void datePickerSelectionDate_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            this.createQR();
        }

        private void buttonNN_Click(object sender, RoutedEventArgs e)
        {
            // Only Canberra CNF spectrum files are offered.
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();
            openFileDialog.Filter = "Canberra CNF|*.CNF";

            string fileName = string.Empty;
            string inFile = string.Empty;
            if (openFileDialog.ShowDialog() == true)
            {
                // GetResult puts the path in quotes itself.
                fileName = openFileDialog.FileName;
                // The displayed name is the part after the last backslash, so C:\data\spec1.CNF
                // gives spec1.CNF.
                inFile = openFileDialog.FileName.Split('\\').Last();
            }

            // A cancelled dialog leaves fileName empty, so nothing on the window changes.
            if (fileName != string.Empty)
            {
                this.labelNNDef.Content = "Для распознавания спектра Pu / Am, выберите файл формата .cnf:\n" + inFile;
                (string, string) result = this.GetResult(fileName);
                // GetResult returns the spectrum name and the confidence as text. The confidence
                // is parsed with the current culture and rounded to four digits, so 0.987654 shows
                // as 0.9877. No try block surrounds this code, so an exception from GetResult or
                // double.Parse propagates out of the handler.
                this.labelElement.Content = $"Спектр: {result.Item1} | Коэффициент доверия: {Math.Round(double.Parse(result.Item2), 4)}";
            }
        }

    }
}
