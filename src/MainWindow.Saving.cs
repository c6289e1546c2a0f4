/*
 * Edits, stores and reports radiochemistry sample records for the main window. The handlers copy
 * form control text into the currently selected sample `actualSample`, one group of fields per
 * stage: passport, drying, Cs-137, ashing, analysis setup, and Pu/Am measurements. After each of
 * these, the list view is rebuilt from the shared `samples` collection. These edits change only
 * objects in memory; the XML save handler writes the whole `samples` collection to `MainDB.xml`,
 * and the report handler turns it into plain text shown in a new Word document through COM
 * interop. Every handler catches all exceptions and shows a Russian error message box instead of
 * letting the exception escape.
 */
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Xml.Linq;
using System.Xml.XPath;
using ZXing;
using ZXing.Common;
using Word = Microsoft.Office.Interop.Word;

namespace RadioChem
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Rewrites `MainDB.xml` from scratch with one `sample` element per item in `samples`, in
        /// collection order, so a sample removed from the collection disappears from the file on
        /// the next save. The whole document is built in memory before `Save`, so an exception
        /// while reading a sample property happens before the file is touched.
        /// </summary>
        private void buttonSaveSamples_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The root element `samples` is created empty, and each loop pass appends one
                // child to it.
                XDocument document = new XDocument(new XElement("samples"));
                foreach (Sample sample in samples)
                {
                    // The element names and their order make up the file format, so renaming one
                    // changes what is stored. Numbers go through `ToString()` with the current
                    // culture, so the decimal separator in the file follows the machine's locale.
                    // Each date is written as the `DateTime` from `DateTimeOffset.Date`, which
                    // drops the time of day and the offset and prints in the culture's default
                    // format with a midnight time. A string property that is null produces an
                    // empty element, because `XElement` ignores null content.
                    XElement element = new XElement("sample", new XElement("sampleId", sample.SampleId.ToString()),
                        new XElement("status", sample.Status),
                        new XElement("code", sample.Code),
                        new XElement("name", sample.Name),
                        new XElement("type", sample.Type),
                        new XElement("selectionDate", sample.SelectionDate.Date.ToString()),
                        new XElement("site", sample.Site),
                        new XElement("person", sample.Person),
                        new XElement("fullRawWeight", sample.FullRawWeight.ToString()),
                        new XElement("errFullRawWeight", sample.ErrFullRawWeight.ToString()),
                        new XElement("description", sample.Description),
                        new XElement("dryingDate", sample.DryingDate.Date.ToString()),
                        new XElement("containerCode", sample.ContainerCode),
                        new XElement("containerWeight", sample.ContainerWeight.ToString()),
                        new XElement("errContainerWeight", sample.ErrContainerWeight.ToString()),
                        new XElement("containerRawWeight", sample.ContainerRawWeight.ToString()),
                        new XElement("errContainerRawWeight", sample.ErrContainerRawWeight.ToString()),
                        new XElement("rawWeight", sample.RawWeight.ToString()),
                        new XElement("errRawWeight", sample.ErrRawWeight.ToString()),
                        new XElement("containerDryWeight", sample.ContainerDryWeight.ToString()),
                        new XElement("errContainerDryWeight", sample.ErrContainerDryWeight.ToString()),
                        new XElement("dryWeight", sample.DryWeight.ToString()),
                        new XElement("errDryWeight", sample.ErrDryWeight.ToString()),
                        new XElement("dryingCoefficient", sample.DryingCoefficient.ToString()),
                        new XElement("errDryingCoefficient", sample.ErrDryingCoefficient.ToString()),
                        new XElement("dateCs137_1", sample.DateCs137_1.Date.ToString()),
                        new XElement("dateCs137_2", sample.DateCs137_2.Date.ToString()),
                        new XElement("dateCs137_3", sample.DateCs137_3.Date.ToString()),
                        new XElement("cs137Weight_1", sample.Cs137Weight_1.ToString()),
                        new XElement("cs137Weight_2", sample.Cs137Weight_2.ToString()),
                        new XElement("cs137Weight_3", sample.Cs137Weight_3.ToString()),
                        new XElement("errCs137Weight_1", sample.ErrCs137Weight_1.ToString()),
                        new XElement("errCs137Weight_2", sample.ErrCs137Weight_2.ToString()),
                        new XElement("errCs137Weight_3", sample.ErrCs137Weight_3.ToString()),
                        new XElement("aCs137_1", sample.ACs137_1.ToString()),
                        new XElement("aCs137_2", sample.ACs137_2.ToString()),
                        new XElement("aCs137_3", sample.ACs137_3.ToString()),
                        new XElement("errACs137_1", sample.ErrACs137_1.ToString()),
                        new XElement("errACs137_2", sample.ErrACs137_2.ToString()),
                        new XElement("errACs137_3", sample.ErrACs137_3.ToString()),
                        new XElement("averageCs137", sample.AverageCs137.ToString()),
                        new XElement("uCs137", sample.UCs137.ToString()),
                        new XElement("ashingDate", sample.AshingDate.Date.ToString()),
                        new XElement("crucibleCode", sample.CrucibleCode),
                        new XElement("crucibleWeight", sample.CrucibleWeight.ToString()),
                        new XElement("errCrucibleWeight", sample.ErrCrucibleWeight.ToString()),
                        new XElement("crucibleDryWeight", sample.CrucibleDryWeight.ToString()),
                        new XElement("errCrucibleDryWeight", sample.ErrCrucibleDryWeight.ToString()),
                        new XElement("ashingDryWeight", sample.AshingDryWeight.ToString()),
                        new XElement("errAshingDryWeight", sample.ErrAshingDryWeight.ToString()),
                        new XElement("crucibleAshWeight", sample.CrucibleAshWeight.ToString()),
                        new XElement("errCrucibleAshWeight", sample.ErrCrucibleAshWeight.ToString()),
                        new XElement("ashWeight", sample.AshWeight.ToString()),
                        new XElement("errAshWeight", sample.ErrAshWeight.ToString()),
                        new XElement("ashingCoefficient", sample.AshingCoefficient.ToString()),
                        new XElement("errAshingCoefficient", sample.ErrAshingCoefficient.ToString()),
                        new XElement("analysisDate", sample.AnalysisDate.Date.ToString()),
                        new XElement("analysisAshWeight", sample.AnalysisAshWeight.ToString()),
                        new XElement("errAnalysisAshWeight", sample.ErrAnalysisAshWeight.ToString()),
                        new XElement("analysisDryWeight", sample.AnalysisDryWeight.ToString()),
                        new XElement("errAnalysisDryWeight", sample.ErrAnalysisDryWeight.ToString()),
                        new XElement("analysisACs137", sample.AnalysisACs137.ToString()),
                        new XElement("errAnalysisACs137", sample.ErrAnalysisACs137.ToString()),
                        new XElement("tracer1Name", sample.Tracer1Name),
                        new XElement("tracer2Name", sample.Tracer2Name),
                        new XElement("activityTracer1", sample.ActivityTracer1.ToString()),
                        new XElement("activityTracer2", sample.ActivityTracer2.ToString()),
                        new XElement("activityVolumeTracer1", sample.ActivityVolumeTracer1.ToString()),
                        new XElement("activityVolumeTracer2", sample.ActivityVolumeTracer2.ToString()),
                        new XElement("volumeTracer1", sample.VolumeTracer1.ToString()),
                        new XElement("volumeTracer2", sample.VolumeTracer2.ToString()),
                        new XElement("datePu_1", sample.DatePu_1.Date.ToString()),
                        new XElement("datePu_2", sample.DatePu_2.Date.ToString()),
                        new XElement("datePu_3", sample.DatePu_3.Date.ToString()),
                        new XElement("aPu238_1", sample.APu238_1.ToString()),
                        new XElement("aPu238_2", sample.APu238_2.ToString()),
                        new XElement("aPu238_3", sample.APu238_3.ToString()),
                        new XElement("errAPu238_1", sample.ErrAPu238_1.ToString()),
                        new XElement("errAPu238_2", sample.ErrAPu238_2.ToString()),
                        new XElement("errAPu238_3", sample.ErrAPu238_3.ToString()),
                        new XElement("aPu239240_1", sample.APu239240_1.ToString()),
                        new XElement("aPu239240_2", sample.APu239240_2.ToString()),
                        new XElement("aPu239240_3", sample.APu239240_3.ToString()),
                        new XElement("errAPu239240_1", sample.ErrAPu239240_1.ToString()),
                        new XElement("errAPu239240_2", sample.ErrAPu239240_2.ToString()),
                        new XElement("errAPu239240_3", sample.ErrAPu239240_3.ToString()),
                        new XElement("aTracer1_1", sample.ATracer1_1.ToString()),
                        new XElement("aTracer1_2", sample.ATracer1_2.ToString()),
                        new XElement("aTracer1_3", sample.ATracer1_3.ToString()),
                        new XElement("errATracer1_1", sample.ErrATracer1_1.ToString()),
                        new XElement("errATracer1_2", sample.ErrATracer1_2.ToString()),
                        new XElement("errATracer1_3", sample.ErrATracer1_3.ToString()),
                        new XElement("averagePu238", sample.AveragePu238.ToString()),
                        new XElement("uPu238", sample.UPu238.ToString()),
                        new XElement("averagePu239240", sample.AveragePu239240.ToString()),
                        new XElement("uPu239240", sample.UPu239240.ToString()),
                        new XElement("dateAm241_1", sample.DateAm241_1.Date.ToString()),
                        new XElement("dateAm241_2", sample.DateAm241_2.Date.ToString()),
                        new XElement("dateAm241_3", sample.DateAm241_3.Date.ToString()),
                        new XElement("aAm241_1", sample.AAm241_1.ToString()),
                        new XElement("aAm241_2", sample.AAm241_2.ToString()),
                        new XElement("aAm241_3", sample.AAm241_3.ToString()),
                        new XElement("errAAm241_1", sample.ErrAAm241_1.ToString()),
                        new XElement("errAAm241_2", sample.ErrAAm241_2.ToString()),
                        new XElement("errAAm241_3", sample.ErrAAm241_3.ToString()),
                        new XElement("aTracer2_1", sample.ATracer2_1.ToString()),
                        new XElement("aTracer2_2", sample.ATracer2_2.ToString()),
                        new XElement("aTracer2_3", sample.ATracer2_3.ToString()),
                        new XElement("errATracer2_1", sample.ErrATracer2_1.ToString()),
                        new XElement("errATracer2_2", sample.ErrATracer2_2.ToString()),
                        new XElement("errATracer2_3", sample.ErrATracer2_3.ToString()),
                        new XElement("averageAm241", sample.AverageAm241.ToString()),
                        new XElement("uAm241", sample.UAm241.ToString()));

                    // The element is attached only after all of its children are built, so a
                    // failing property getter leaves no half-filled `sample` element in the
                    // document.
                    document.Root.Add(element);
                }
                // The relative file name is resolved against the process's current working
                // directory, not the executable's folder, and an existing file is overwritten.
                document.Save("MainDB.xml");
            }
            catch
            {
                // The bare catch also covers write failures such as a locked or read-only file,
                // and they all produce this same message.
                MessageBox.Show("Ошибка при сохранении файла базы данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Refills the list view by clearing it and adding every object in `samples` again, so row
        /// text is re-read from the sample objects. Each stage handler calls it after copying
        /// values, so edits to `actualSample` show up in the list.
        /// </summary>
        public void UpdateTheListViewSamples()
        {
            try
            {
                // `Items.Clear` and `Items.Add` only work while the list is filled directly; if an
                // `ItemsSource` were assigned, WPF would throw here and the catch would show the
                // update error.
                TheListViewSamples.Items.Clear();
                foreach (Sample sample in samples)
                {
                    // The list holds the same objects as `samples`, not copies, so the view and
                    // the collection point at the same records.
                    TheListViewSamples.Items.Add(sample);
                }
            }
            catch
            {
                MessageBox.Show("Ошибка при обновлении списка.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Copies the passport fields (code, name, type, selection date, site, person, full raw
        /// weight and its error, description) into `actualSample`. Assignments run top to bottom,
        /// so if a parse fails partway, the fields before it already hold the new values and the
        /// later ones keep the old ones. A null `actualSample` fails on the first assignment and
        /// ends up in the same message box.
        /// </summary>
        private void buttonSavePassport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                actualSample.Code = textBoxCode.Text;
                actualSample.Name = textBoxName.Text;
                actualSample.Type = textBoxType.Text;
                // `DatePicker.Text` is the displayed date string, which is parsed back with the
                // current culture; an empty picker throws `FormatException`. Because the text
                // carries no offset, the local time zone offset is assumed.
                actualSample.SelectionDate = DateTimeOffset.Parse(datePickerSelectionDate.Text);
                actualSample.Site = textBoxSite.Text;
                actualSample.Person = textBoxPerson.Text;
                // `double.Parse` uses the current culture, so with a comma-decimal culture the
                // text "12,5" becomes 12.5 and text that does not match throws, and the catch
                // reports it.
                actualSample.FullRawWeight = double.Parse(textBoxFullRawWeight.Text);
                actualSample.ErrFullRawWeight = double.Parse(textBoxErrFullRawWeight.Text);
                actualSample.Description = textBoxDescription.Text;
            }
            catch
            {
                MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            // This runs outside the try, so the list is refreshed even when parsing failed,
            // showing any fields that were assigned before the failure.
            UpdateTheListViewSamples();
        }

        /// <summary>
        /// Copies the drying-stage values: drying date, container code, container weights before
        /// and after drying with their errors, and the raw and dry sample weights.
        /// `DryingCoefficient` is stored exactly as typed; nothing in this method derives it from
        /// the weights.
        /// </summary>
        private void buttonSaveDry_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same culture-dependent date parsing as in the passport handler, so a cleared
                // date picker stops the copy at this first line and leaves every drying field
                // unchanged.
                actualSample.DryingDate = DateTimeOffset.Parse(datePickerDryingDate.Text);
                actualSample.ContainerCode = textBoxContainerCode.Text;
                actualSample.ContainerWeight = double.Parse(textBoxContainerWeight.Text);
                actualSample.ErrContainerWeight = double.Parse(textBoxErrContainerWeight.Text);
                actualSample.ContainerRawWeight = double.Parse(textBoxContainerRawWeight.Text);
                actualSample.ErrContainerRawWeight = double.Parse(textBoxErrContainerRawWeight.Text);
                actualSample.RawWeight = double.Parse(textBoxRawWeight.Text);
                actualSample.ContainerDryWeight = double.Parse(textBoxContainerDryWeight.Text);
                actualSample.ErrContainerDryWeight = double.Parse(textBoxErrContainerDryWeight.Text);
                actualSample.DryWeight = double.Parse(textBoxDryWeight.Text);
                // The coefficient is the last assignment, so any earlier parse failure leaves it
                // at its previous value.
                actualSample.DryingCoefficient = double.Parse(textBoxDryingCoefficient.Text);
            }
            catch
            {
                MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            UpdateTheListViewSamples();
        }

        /// <summary>
        /// Copies the three repeated Cs-137 measurements and their summary. Each repeat n sets a
        /// date, a weighed amount with its error, and an activity with its error. The average and
        /// its uncertainty are then read from their own text boxes rather than computed from the
        /// three repeats.
        /// </summary>
        private void buttonSaveCs_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The three measurement blocks are assigned one after another, so a bad value in
                // the second block leaves the first block updated and the third untouched.
                actualSample.DateCs137_1 = DateTimeOffset.Parse(datePickerDateCs1.Text);
                actualSample.Cs137Weight_1 = double.Parse(textBoxCsWeight1.Text);
                actualSample.ErrCs137Weight_1 = double.Parse(textBoxErrCsWeight1.Text);
                actualSample.ACs137_1 = double.Parse(textBoxACs1.Text);
                actualSample.ErrACs137_1 = double.Parse(textBoxErrACs1.Text);
                actualSample.DateCs137_2 = DateTimeOffset.Parse(datePickerDateCs2.Text);
                actualSample.Cs137Weight_2 = double.Parse(textBoxCsWeight2.Text);
                actualSample.ErrCs137Weight_2 = double.Parse(textBoxErrCsWeight2.Text);
                actualSample.ACs137_2 = double.Parse(textBoxACs2.Text);
                actualSample.ErrACs137_2 = double.Parse(textBoxErrACs2.Text);
                actualSample.DateCs137_3 = DateTimeOffset.Parse(datePickerDateCs3.Text);
                actualSample.Cs137Weight_3 = double.Parse(textBoxCsWeight3.Text);
                actualSample.ErrCs137Weight_3 = double.Parse(textBoxErrCsWeight3.Text);
                actualSample.ACs137_3 = double.Parse(textBoxACs3.Text);
                actualSample.ErrACs137_3 = double.Parse(textBoxErrACs3.Text);
                actualSample.AverageCs137 = double.Parse(textBoxAverageCs.Text);
                // `UCs137` is filled from the control whose text holds the error of the average.
                actualSample.UCs137 = double.Parse(textBoxErrAverageCs.Text);
            }
            catch
            {
                MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            UpdateTheListViewSamples();
        }

        /// <summary>
        /// Copies the ashing-stage values: date, crucible code, crucible weights empty, with dry
        /// sample and with ash, each with its error, plus the dry and ash sample weights and the
        /// ashing coefficient. Like the drying coefficient, the ashing coefficient is taken as
        /// typed and not derived here.
        /// </summary>
        private void buttonSaveAsh_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty or unreadable ashing date throws at once, so none of the ashing fields
                // change.
                actualSample.AshingDate = DateTimeOffset.Parse(datePickerAshingDate.Text);
                actualSample.CrucibleCode = textBoxCrucibleCode.Text;
                actualSample.CrucibleWeight = double.Parse(textBoxCrucibleWeight.Text);
                actualSample.ErrCrucibleWeight = double.Parse(textBoxErrCrucibleWeight.Text);
                actualSample.CrucibleDryWeight = double.Parse(textBoxCrucibleDryWeight.Text);
                actualSample.ErrCrucibleDryWeight = double.Parse(textBoxErrCrucibleDryWeight.Text);
                actualSample.AshingDryWeight = double.Parse(textBoxAshingDryWeight.Text);
                actualSample.CrucibleAshWeight = double.Parse(textBoxCrucibleAshWeight.Text);
                actualSample.ErrCrucibleAshWeight = double.Parse(textBoxErrCrucibleAshWeight.Text);
                actualSample.AshWeight = double.Parse(textBoxAshWeight.Text);
                actualSample.AshingCoefficient = double.Parse(textBoxAshingCoefficient.Text);
            }
            catch
            {
                MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            UpdateTheListViewSamples();
        }

        /// <summary>
        /// Copies the analysis setup: analysis date, the ash and dry weights taken for analysis,
        /// the Cs-137 activity used in the analysis, and two tracers. Each tracer has a name, an
        /// activity, an activity per volume and a volume added.
        /// </summary>
        private void buttonSaveAnalysis_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A date that fails to parse here also leaves both tracer blocks unchanged,
                // because they come after it.
                actualSample.AnalysisDate = DateTimeOffset.Parse(datePickerAnalysisDate.Text);
                actualSample.AnalysisAshWeight = double.Parse(textBoxAnalysisAshWeight.Text);
                actualSample.ErrAnalysisAshWeight = double.Parse(textBoxErrAnalysisAshWeight.Text);
                actualSample.AnalysisDryWeight = double.Parse(textBoxAnalysisDryWeight.Text);
                actualSample.AnalysisACs137 = double.Parse(textBoxAnalysisACs.Text);
                // Tracer names are plain text and cannot fail, but the numeric tracer fields after
                // them can, leaving the name updated and its numbers stale.
                actualSample.Tracer1Name = textBoxTracer1Name.Text;
                actualSample.ActivityTracer1 = double.Parse(textBoxTracer1A.Text);
                actualSample.ActivityVolumeTracer1 = double.Parse(textBoxTracer1AV.Text);
                actualSample.VolumeTracer1 = double.Parse(textBoxTracer1V.Text);
                actualSample.Tracer2Name = textBoxTracer2Name.Text;
                actualSample.ActivityTracer2 = double.Parse(textBoxTracer2A.Text);
                actualSample.ActivityVolumeTracer2 = double.Parse(textBoxTracer2AV.Text);
                actualSample.VolumeTracer2 = double.Parse(textBoxTracer2V.Text);
            }
            catch
            {
                MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            UpdateTheListViewSamples();
        }

        /// <summary>
        /// Copies the plutonium and americium results for the current sample. For Pu there are
        /// three repeats, each with a date, Pu-238 and Pu-239,240 activities, and a tracer 1
        /// activity, each with an error; the Pu averages and uncertainties follow. For Am-241 there
        /// are three repeats, each paired with a tracer 2 activity, followed by the Am average and
        /// uncertainty.
        /// </summary>
        private void buttonSaveTue_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // All Pu fields come before the Am fields, so an invalid value in the Pu section
                // leaves every Am field at its previous value.
                actualSample.DatePu_1 = DateTimeOffset.Parse(datePickerDatePu_1.Text);
                actualSample.APu238_1 = double.Parse(textBoxAPu238_1.Text);
                actualSample.ErrAPu238_1 = double.Parse(textBoxErrAPu238_1.Text);
                actualSample.APu239240_1 = double.Parse(textBoxAPu239240_1.Text);
                actualSample.ErrAPu239240_1 = double.Parse(textBoxErrAPu239240_1.Text);
                actualSample.ATracer1_1 = double.Parse(textBoxATracer1_1.Text);
                actualSample.ErrATracer1_1 = double.Parse(textBoxErrATracer1_1.Text);
                actualSample.DatePu_2 = DateTimeOffset.Parse(datePickerDatePu_2.Text);
                actualSample.APu238_2 = double.Parse(textBoxAPu238_2.Text);
                actualSample.ErrAPu238_2 = double.Parse(textBoxErrAPu238_2.Text);
                actualSample.APu239240_2 = double.Parse(textBoxAPu239240_2.Text);
                actualSample.ErrAPu239240_2 = double.Parse(textBoxErrAPu239240_2.Text);
                actualSample.ATracer1_2 = double.Parse(textBoxATracer1_2.Text);
                actualSample.ErrATracer1_2 = double.Parse(textBoxErrATracer1_2.Text);
                actualSample.DatePu_3 = DateTimeOffset.Parse(datePickerDatePu_3.Text);
                actualSample.APu238_3 = double.Parse(textBoxAPu238_3.Text);
                actualSample.ErrAPu238_3 = double.Parse(textBoxErrAPu238_3.Text);
                actualSample.APu239240_3 = double.Parse(textBoxAPu239240_3.Text);
                actualSample.ErrAPu239240_3 = double.Parse(textBoxErrAPu239240_3.Text);
                actualSample.ATracer1_3 = double.Parse(textBoxATracer1_3.Text);
                actualSample.ErrATracer1_3 = double.Parse(textBoxErrATracer1_3.Text);
                // The averages and uncertainties are taken from their own text boxes and are not
                // recomputed from the three repeats.
                actualSample.AveragePu238 = double.Parse(textBoxAveragePu238.Text);
                actualSample.UPu238 = double.Parse(textBoxErrAveragePu238.Text);
                actualSample.AveragePu239240 = double.Parse(textBoxAveragePu239240.Text);
                actualSample.UPu239240 = double.Parse(textBoxErrAveragePu239240.Text);
                // Tracer 2 readings are stored alongside the Am-241 repeats, just as tracer 1
                // readings are stored with the Pu repeats above.
                actualSample.DateAm241_1 = DateTimeOffset.Parse(datePickerDateAm_1.Text);
                actualSample.AAm241_1 = double.Parse(textBoxAAm241_1.Text);
                actualSample.ErrAAm241_1 = double.Parse(textBoxErrAAm241_1.Text);
                actualSample.ATracer2_1 = double.Parse(textBoxATracer2_1.Text);
                actualSample.ErrATracer2_1 = double.Parse(textBoxErrATracer2_1.Text);
                actualSample.DateAm241_2 = DateTimeOffset.Parse(datePickerDateAm_2.Text);
                actualSample.AAm241_2 = double.Parse(textBoxAAm241_2.Text);
                actualSample.ErrAAm241_2 = double.Parse(textBoxErrAAm241_2.Text);
                actualSample.ATracer2_2 = double.Parse(textBoxATracer2_2.Text);
                actualSample.ErrATracer2_2 = double.Parse(textBoxErrATracer2_2.Text);
                actualSample.DateAm241_3 = DateTimeOffset.Parse(datePickerDateAm_3.Text);
                actualSample.AAm241_3 = double.Parse(textBoxAAm241_3.Text);
                actualSample.ErrAAm241_3 = double.Parse(textBoxErrAAm241_3.Text);
                actualSample.ATracer2_3 = double.Parse(textBoxATracer2_3.Text);
                actualSample.ErrATracer2_3 = double.Parse(textBoxErrATracer2_3.Text);
                actualSample.AverageAm241 = double.Parse(textBoxAverageAm241.Text);
                actualSample.UAm241 = double.Parse(textBoxErrAverageAm241.Text);
            }
            catch
            {
                MessageBox.Show("Проверьте правильность введенных данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            // The refresh runs whether or not the try block finished, like the other stage
            // handlers.
            UpdateTheListViewSamples();
        }
        /// <summary>
        /// Builds a text summary of every sample and opens it in a new, visible Word document. Each
        /// sample gets a block with its code, selection date, name and the four average activities
        /// with their uncertainties in Bq/kg, followed by a dashed separator.
        /// </summary>
        private void buttonReport_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With an empty `samples` collection, the report stays an empty string and Word
                // opens with a blank document.
                string report = "";
                foreach (Sample sample in samples)
                {
                    // The date is built from its day, month and year without zero padding, so day
                    // 5 of month 3 prints as "5.3." followed by the year. Numbers use the default
                    // culture formatting, so 12.5 ± 0.8 prints as "12,5 ± 0,8" under a
                    // comma-decimal culture. The tabs after each label put the values in a column.
                    report += "Шифр:\t\t\t\t" + sample.Code + "\n" +
                    "Дата отбора:\t\t" + sample.SelectionDate.Date.Day + "." + sample.SelectionDate.Date.Month + "." + sample.SelectionDate.Date.Year + "\n" +
                    "Образец:\t\t\t" + sample.Name + "\n" +
                    "Ауд.(Cs-137):\t\t" + sample.AverageCs137 + " ± " + sample.UCs137 + " Бк/кг" + "\n" +
                    "Ауд.(Pu-238):\t\t" + sample.AveragePu238 + " ± " + sample.UPu238 + " Бк/кг" + "\n" +
                    "Ауд.(Pu-239,240):\t" + sample.AveragePu239240 + " ± " + sample.UPu239240 + " Бк/кг" + "\n" +
                    "Ауд.(Am-241):\t\t" + sample.AverageAm241 + " ± " + sample.UAm241 + " Бк/кг" + "\n" +
                    "--------------------------------------------\n";
                }
                // Starts a new Word instance through COM interop; if Word cannot be created, the
                // exception goes to the report error message.
                Word.Application word = new Word.Application();
                // A new blank document is added to that instance; it has one empty paragraph,
                // which is filled next.
                Word.Document doc = word.Application.Documents.Add();
                // The whole report goes into the first paragraph's range in one assignment, which
                // is faster than inserting line by line over COM.
                doc.Paragraphs[1].Range.Text = report;
                // The font is applied after the text is inserted, so every paragraph created by
                // the inserted text is covered. A monospaced font keeps the tab-separated values
                // lined up across samples.
                foreach (Word.Paragraph p in doc.Paragraphs)
                {
                    p.Range.Font.Name = "Courier New";
                }
                // Word is shown only after the text and font are set, and the instance is left
                // running for the user, with nothing here closing it.
                word.Visible = true;
            }

            catch
            {
                // Any failure while building the string, starting Word or formatting the document
                // ends up here, and a Word instance that was already started stays open.
                MessageBox.Show("Ошибка при формировании отчета.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
