/*
 * Event handlers that turn typed laboratory figures into computed sample values and keep the
 * sample's stage in step with a group of check boxes. Most calculation buttons parse one or more
 * text boxes into properties of actualSample, call one of its Get... methods, then read the result
 * back from a property into a read-only style text box. A few buttons parse nothing and work only
 * on values an earlier button already stored on actualSample, so the usual order follows the form
 * from top to bottom. Every calculation handler catches any exception, from parsing or from the
 * calculation, and shows one shared error dialog instead. The stage check boxes behave as a single
 * choice that writes a status string into actualSample.Status.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using LiveCharts;
using LiveCharts.Wpf;
using ZXing;

namespace RadioChem
{
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Puts the window into its idle state: ClearAll runs first, then the tab control and the
        /// per-sample buttons for delete, report and QR are disabled so no handler below can act
        /// until they are enabled again.
        /// </summary>
        public void OffAll()
        {
            ClearAll();
            tabControl.IsEnabled = false;
            buttonDeleteSample.IsEnabled = false;
            buttonOneReport.IsEnabled = false;
            buttonSaveAsQR.IsEnabled = false;
        }

        /// <summary>
        /// Stores both container weights on actualSample, then asks it for the raw weight and shows
        /// it.
        /// </summary>
        private void buttonRawWeight_Click(object sender, RoutedEventArgs e)
        {
            // Assignments happen one by one, so if the second parse fails the first weight has
            // already been written to actualSample and stays there after the error dialog.
            try
            {
                // Replacing ',' with '.' and parsing in the invariant culture lets either separator
                // be typed, whatever the current culture is.
                actualSample.ContainerRawWeight = Double.Parse(textBoxContainerRawWeight.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                // Thousands separators are not supported: "1,234.5" becomes "1.234.5", which fails
                // to parse and ends in the error dialog.
                actualSample.ContainerWeight = Double.Parse(textBoxContainerWeight.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                // Called only after both weights are assigned, so it works on the values just
                // typed.
                actualSample.GetRawWeight();
                // ToString uses the current culture, so the shown number may contain a comma; the
                // replace-and-invariant parsing used elsewhere still reads such text back.
                textBoxRawWeight.Text = actualSample.RawWeight.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Only the dry container weight is read from the form; anything else GetDryWeight needs
        /// must already be on actualSample.
        /// </summary>
        private void buttonDryWeight_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.ContainerDryWeight = Double.Parse(textBoxContainerDryWeight.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.GetDryWeight();
                textBoxDryWeight.Text = actualSample.DryWeight.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Parses nothing, so the coefficient is computed purely from values earlier buttons left
        /// on actualSample; the catch also covers any exception thrown by that calculation.
        /// </summary>
        private void buttonDryingCoefficient_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.GetDryingCoefficient();
                textBoxDryingCoefficient.Text = actualSample.DryingCoefficient.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Takes the three Cs-137 readings; the average and its uncertainty UCs137 are both
        /// produced by GetAvgCs137 and shown in two boxes.
        /// </summary>
        private void buttonAverageCs_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // All three boxes must hold numbers, for example "12,5", "12.7" and "12,6"; an
                // empty box makes Double.Parse throw and no average is computed.
                actualSample.ACs137_1 = Double.Parse(textBoxACs1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ACs137_2 = Double.Parse(textBoxACs2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ACs137_3 = Double.Parse(textBoxACs3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.GetAvgCs137();
                textBoxAverageCs.Text = actualSample.AverageCs137.ToString();
                textBoxErrAverageCs.Text = actualSample.UCs137.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);} 
        }
        /// <summary>
        /// Stores the crucible weights with the dried sample and empty, then shows the computed
        /// ashing dry weight.
        /// </summary>
        private void buttonAshingDryWeight_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.CrucibleDryWeight = Double.Parse(textBoxCrucibleDryWeight.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.CrucibleWeight = Double.Parse(textBoxCrucibleWeight.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.GetAshingDryWeight();
                textBoxAshingDryWeight.Text = actualSample.AshingDryWeight.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Only the crucible-with-ash weight is parsed; other inputs of GetAshWeight come from what
        /// actualSample already holds.
        /// </summary>
        private void buttonAshWeight_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.CrucibleAshWeight = Double.Parse(textBoxCrucibleAshWeight.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.GetAshWeight();
                textBoxAshWeight.Text = actualSample.AshWeight.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Like the drying coefficient, this reads no text boxes and relies on state stored by the
        /// previous ashing buttons.
        /// </summary>
        private void buttonAshingCoefficient_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.GetAshingCoefficient();
                textBoxAshingCoefficient.Text = actualSample.AshingCoefficient.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// The ash weight taken for analysis is the only input read here before
        /// GetAnalysisDryWeight runs.
        /// </summary>
        private void buttonAnalysisDryWeight_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.AnalysisAshWeight = Double.Parse(textBoxAnalysisAshWeight.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.GetAnalysisDryWeight();
                textBoxAnalysisDryWeight.Text = actualSample.AnalysisDryWeight.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Uses only stored sample state; the result is written to AnalysisACs137 and displayed.
        /// </summary>
        private void buttonAnalysisACs_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.GetAnalysisACs137();
                textBoxAnalysisACs.Text = actualSample.AnalysisACs137.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Parses the first tracer's activity and its activity per volume, then derives the volume
        /// to take.
        /// </summary>
        private void buttonTracer1V_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.ActivityTracer1 = Double.Parse(textBoxTracer1A.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ActivityVolumeTracer1 = Double.Parse(textBoxTracer1AV.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                // Unlike the other Get methods, GetVolume receives its inputs as arguments and
                // returns the value, so the handler itself stores the result in VolumeTracer1.
                actualSample.VolumeTracer1 = actualSample.GetVolume(actualSample.ActivityTracer1, actualSample.ActivityVolumeTracer1);
                textBoxTracer1V.Text = actualSample.VolumeTracer1.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Same flow as the first tracer, using the second tracer's boxes and properties.
        /// </summary>
        private void buttonTracer2V_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.ActivityTracer2 = Double.Parse(textBoxTracer2A.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ActivityVolumeTracer2 = Double.Parse(textBoxTracer2AV.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.VolumeTracer2 = actualSample.GetVolume(actualSample.ActivityTracer2, actualSample.ActivityVolumeTracer2);
                textBoxTracer2V.Text = actualSample.VolumeTracer2.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }

        /// <summary>
        /// Parses three tracer-1 activities with their errors and three Pu-238 activities with
        /// their errors, twelve fields in all, before averaging.
        /// </summary>
        private void buttonAveragePu238_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tracer-1 boxes are parsed again in the Pu-239+240 handler, so each of the
                // two buttons works on its own without depending on which was pressed first.
                actualSample.ATracer1_1 = Double.Parse(textBoxATracer1_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ATracer1_2 = Double.Parse(textBoxATracer1_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ATracer1_3 = Double.Parse(textBoxATracer1_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrATracer1_1 = Double.Parse(textBoxErrATracer1_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrATracer1_2 = Double.Parse(textBoxErrATracer1_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrATracer1_3 = Double.Parse(textBoxErrATracer1_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.APu238_1 = Double.Parse(textBoxAPu238_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.APu238_2 = Double.Parse(textBoxAPu238_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.APu238_3 = Double.Parse(textBoxAPu238_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrAPu238_1 = Double.Parse(textBoxErrAPu238_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrAPu238_2 = Double.Parse(textBoxErrAPu238_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrAPu238_3 = Double.Parse(textBoxErrAPu238_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                // Runs only if all twelve parses succeeded; a single bad box skips the average and
                // leaves earlier displayed results unchanged.
                actualSample.GetAvgPu238();
                textBoxAveragePu238.Text = actualSample.AveragePu238.ToString();
                textBoxErrAveragePu238.Text = actualSample.UPu238.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Same pattern as the Pu-238 button, pairing tracer 1 with the Pu-239+240 readings.
        /// </summary>
        private void buttonAveragePu239240_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.ATracer1_1 = Double.Parse(textBoxATracer1_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ATracer1_2 = Double.Parse(textBoxATracer1_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ATracer1_3 = Double.Parse(textBoxATracer1_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrATracer1_1 = Double.Parse(textBoxErrATracer1_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrATracer1_2 = Double.Parse(textBoxErrATracer1_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrATracer1_3 = Double.Parse(textBoxErrATracer1_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.APu239240_1 = Double.Parse(textBoxAPu239240_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.APu239240_2 = Double.Parse(textBoxAPu239240_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.APu239240_3 = Double.Parse(textBoxAPu239240_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrAPu239240_1 = Double.Parse(textBoxErrAPu239240_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrAPu239240_2 = Double.Parse(textBoxErrAPu239240_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrAPu239240_3 = Double.Parse(textBoxErrAPu239240_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                // AveragePu239240 and its uncertainty UPu239240 are read from actualSample after
                // this call.
                actualSample.GetAvgPu239240();
                textBoxAveragePu239240.Text = actualSample.AveragePu239240.ToString();
                textBoxErrAveragePu239240.Text = actualSample.UPu239240.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }
        /// <summary>
        /// Am-241 is paired with tracer 2 rather than tracer 1, so it reads the second set of
        /// tracer activity and error boxes.
        /// </summary>
        private void buttonAverageAm241_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.ATracer2_1 = Double.Parse(textBoxATracer2_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ATracer2_2 = Double.Parse(textBoxATracer2_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ATracer2_3 = Double.Parse(textBoxATracer2_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrATracer2_1 = Double.Parse(textBoxErrATracer2_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrATracer2_2 = Double.Parse(textBoxErrATracer2_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrATracer2_3 = Double.Parse(textBoxErrATracer2_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.AAm241_1 = Double.Parse(textBoxAAm241_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.AAm241_2 = Double.Parse(textBoxAAm241_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.AAm241_3 = Double.Parse(textBoxAAm241_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrAAm241_1 = Double.Parse(textBoxErrAAm241_1.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrAAm241_2 = Double.Parse(textBoxErrAAm241_2.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                actualSample.ErrAAm241_3 = Double.Parse(textBoxErrAAm241_3.Text.Replace(',', '.'), CultureInfo.InvariantCulture);
                // Average and uncertainty are shown side by side in the two Am-241 result boxes.
                actualSample.GetAvgAm241();
                textBoxAverageAm241.Text = actualSample.AverageAm241.ToString();
                textBoxErrAverageAm241.Text = actualSample.UAm241.ToString();
            }
            catch { MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }

        /// <summary>
        /// Clears every stage box including the description stage; actualSample.Status is not
        /// touched here.
        /// </summary>
        private void UnCheckAll()
        {
            checkBoxPassport.IsChecked = false;
            checkBoxDry.IsChecked = false;
            checkBoxCs.IsChecked = false;
            checkBoxAsh.IsChecked = false;
            checkBoxAnalysis.IsChecked = false;
            checkBoxTue.IsChecked = false;
            checkBoxDone.IsChecked = false;
        }
        /// <summary>
        /// Selecting the description stage clears every other stage box.
        /// </summary>
        private void checkBoxPassport_Click(object sender, RoutedEventArgs e)
        {
            // If the click unchecks this box, nothing happens, so all seven boxes can end up
            // unchecked while Status keeps its last value.
            if (checkBoxPassport.IsChecked == true)
            {
                actualSample.Status = "Образец на стадии описания.";
                // Setting IsChecked from code does not raise Click in WPF, so these assignments do
                // not re-enter the other handlers.
                checkBoxDry.IsChecked = false;
                checkBoxCs.IsChecked = false;
                checkBoxAsh.IsChecked = false;
                checkBoxAnalysis.IsChecked = false;
                checkBoxTue.IsChecked = false;
                checkBoxDone.IsChecked = false;

            }
        }
        /// <summary>
        /// Each later stage box follows one rule: checking it sets its own status and clears all
        /// other boxes.
        /// </summary>
        private void checkBoxDry_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxDry.IsChecked == true)
            {
                actualSample.Status = "Образец на стадии сушки.";
                checkBoxPassport.IsChecked = false;
                checkBoxCs.IsChecked = false;
                checkBoxAsh.IsChecked = false;
                checkBoxAnalysis.IsChecked = false;
                checkBoxTue.IsChecked = false;
                checkBoxDone.IsChecked = false;
            }
            else
            {
                // Unchecking a stage falls back to the description stage, both on screen and in
                // Status, so a stage is always shown after this path.
                checkBoxPassport.IsChecked = true;
                actualSample.Status = "Образец на стадии описания.";
            }
        }
        /// <summary>
        /// Cs-137 measurement stage; same selection and fallback rule as the drying stage.
        /// </summary>
        private void checkBoxCs_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxCs.IsChecked == true)
            {
                actualSample.Status = "Образец на стадии измерения Cs-137.";
                checkBoxPassport.IsChecked = false;
                checkBoxDry.IsChecked = false;
                checkBoxAsh.IsChecked = false;
                checkBoxAnalysis.IsChecked = false;
                checkBoxTue.IsChecked = false;
                checkBoxDone.IsChecked = false;
            }
            else
            {
                checkBoxPassport.IsChecked = true;
                actualSample.Status = "Образец на стадии описания.";
            }
        }
        /// <summary>
        /// Ashing stage, handled with the same exclusive selection and fallback.
        /// </summary>
        private void checkBoxAsh_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxAsh.IsChecked == true)
            {
                actualSample.Status = "Образец на стадии озоления.";
                checkBoxPassport.IsChecked = false;
                checkBoxDry.IsChecked = false;
                checkBoxCs.IsChecked = false;
                checkBoxAnalysis.IsChecked = false;
                checkBoxTue.IsChecked = false;
                checkBoxDone.IsChecked = false;
            }
            else
            {
                checkBoxPassport.IsChecked = true;
                actualSample.Status = "Образец на стадии описания.";
            }
        }
        /// <summary>
        /// Radiochemical analysis stage, same rule.
        /// </summary>
        private void checkBoxAnalysis_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxAnalysis.IsChecked == true)
            {
                actualSample.Status = "Образец на стадии радиохимического анализа.";
                checkBoxPassport.IsChecked = false;
                checkBoxDry.IsChecked = false;
                checkBoxCs.IsChecked = false;
                checkBoxAsh.IsChecked = false;
                checkBoxTue.IsChecked = false;
                checkBoxDone.IsChecked = false;
            }
            else
            {
                checkBoxPassport.IsChecked = true;
                actualSample.Status = "Образец на стадии описания.";
            }
        }
        /// <summary>
        /// Stage for the Tue measurement, same rule.
        /// </summary>
        private void checkBoxTue_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxTue.IsChecked == true)
            {
                actualSample.Status = "Образец на стадии измерения ТУЭ.";
                checkBoxPassport.IsChecked = false;
                checkBoxDry.IsChecked = false;
                checkBoxCs.IsChecked = false;
                checkBoxAsh.IsChecked = false;
                checkBoxAnalysis.IsChecked = false;
                checkBoxDone.IsChecked = false;
            }
            else
            {
                checkBoxPassport.IsChecked = true;
                actualSample.Status = "Образец на стадии описания.";
            }
        }
        /// <summary>
        /// Final stage; unchecking it returns the sample to the description stage like the others.
        /// </summary>
        private void checkBoxDone_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxDone.IsChecked == true)
            {
                actualSample.Status = "Образец готов.";
                checkBoxPassport.IsChecked = false;
                checkBoxDry.IsChecked = false;
                checkBoxCs.IsChecked = false;
                checkBoxAsh.IsChecked = false;
                checkBoxAnalysis.IsChecked = false;
                checkBoxTue.IsChecked = false;
            }
            else
            {
                checkBoxPassport.IsChecked = true;
                actualSample.Status = "Образец на стадии описания.";
            }
        }

        /// <summary>
        /// Starting a new sample is delegated entirely to NewSample.
        /// </summary>
        private void buttonAddSample_Click(object sender, RoutedEventArgs e)
        {
            NewSample();
        }
    }
}
