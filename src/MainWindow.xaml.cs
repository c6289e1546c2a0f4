/*
 * Main WPF window that keeps a list of samples in the XML file MainDB.xml and shows one sample at
 * a time across a set of stage tabs. On construction it creates the controls, calls OffAll and
 * reads every child of the file's root into a Sample. Each Sample is added both to the samples
 * list and to the list view. Selecting a list item makes it actualSample, ticks the stage checkbox
 * whose status text matches, copies each property into its control as text and calls createQR.
 * NewSample and ClearAll reset the form to fixed default text, and the delete handler drops every
 * sample whose id matches actualSample. The three chart properties raise PropertyChanged so that
 * bindings to them refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Xml;
using System.Windows.Controls;
using System.IO;
using System.Runtime.CompilerServices;
using ZXing;
using LiveCharts;

namespace RadioChem
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// In-memory copy of the loaded and added samples. LoadDB and NewSample append to this list
        /// and to TheListViewSamples in the same step, so the two hold the samples in the same
        /// order. The delete handler removes entries from this list only and then calls
        /// UpdateTheListViewSamples.
        /// </summary>
        private List<Sample> samples = new List<Sample>(); // Образцы из базы данных
        /// <summary>
        /// Null until the first selection, and replaced on each selection after that. The delete
        /// handler reads its SampleId, so deleting while it is null and samples is not empty throws
        /// inside that handler's try and shows its error message.
        /// </summary>
        private Sample actualSample; // Выбранный образец
        private System.Drawing.Bitmap qrImage; // QR-код паспорта для сохранения

        /// <summary>
        /// Raised by OnPropertyChanged from the three chart property setters below; it stays null
        /// until something subscribes, which the null-conditional call in OnPropertyChanged allows
        /// for.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        // Данные графика спектра, их задает GetResult
        private SeriesCollection seriesCollection;
        /// <summary>
        /// Backing field for Labels; writing this field directly skips the change notification, so
        /// code that wants a binding to refresh has to assign through the property.
        /// </summary>
        private string[] labels;
        /// <summary>
        /// Backing field for YFormatter, a function that turns a double into display text; the same
        /// rule about assigning through the property applies.
        /// </summary>
        private Func<double, string> yFormatter;

        /// <summary>
        /// The setter stores the value and then raises PropertyChanged with its own name, so
        /// assigning a new collection updates what a binding shows. Changes made inside the
        /// existing collection do not pass through this setter.
        /// </summary>
        public SeriesCollection SeriesCollection
        {
            get => seriesCollection;
            // OnPropertyChanged receives the name SeriesCollection through CallerMemberName,
            // because it is called from this setter with no argument.
            set { seriesCollection = value; OnPropertyChanged(); }
        }

        public string[] Labels
        {
            get => labels;
            // Same pattern as SeriesCollection: there is no equality check, so assigning the same
            // array again still raises the event.
            set { labels = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// Assignment stores the new formatter and notifies, even when the new value is the same
        /// one already held.
        /// </summary>
        public Func<double, string> YFormatter
        {
            get => yFormatter;
            set { yFormatter = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// CallerMemberName makes the compiler pass the calling member's name, so a call from the
        /// Labels setter sends "Labels"; passing an explicit name overrides it.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call does nothing when no handler is attached, so the setters
            // can be used before any binding exists.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        // Элементы окна, их создает InitializeComponent
        private ListView TheListViewSamples;
        /// <summary>
        /// Holds the stage tabs; the selection handler enables it at the start of each selection,
        /// before the sample is even read.
        /// </summary>
        private TabControl tabControl;
        // Passport
        private TabItem passport;
        /// <summary>
        /// One of seven stage checkboxes. The selection handler ticks at most one of them: the one
        /// whose fixed status string equals the sample's Status.
        /// </summary>
        private CheckBox checkBoxPassport;
        /// <summary>
        /// Caption labels are declared for every input, but none of the methods below read or write
        /// them.
        /// </summary>
        private Label labelCode, labelName, labelType, labelSelectionDate, labelSite, labelPerson,
                      labelFullRawWeight, labelErrFullRawWeight, labelDescription;
        /// <summary>
        /// The selection handler fills these passport boxes from the Sample. ClearAll empties the
        /// text boxes and sets the two weight boxes to "0,0".
        /// </summary>
        private TextBox textBoxCode, textBoxName, textBoxType, textBoxSite, textBoxPerson,
                        textBoxFullRawWeight, textBoxErrFullRawWeight, textBoxDescription;
        /// <summary>
        /// On selection its Text is set from SelectionDate.Date.ToString(), so it relies on the
        /// DatePicker reading the current culture's date text back into a date.
        /// </summary>
        private DatePicker datePickerSelectionDate;
        /// <summary>
        /// The selection handler enables buttonSaveAsQR near the end of a selection, just before
        /// createQR is called.
        /// </summary>
        private Button buttonSavePassport, buttonSaveAsQR;
        /// <summary>
        /// ClearAll sets its Source to null, so a cleared form never keeps the previous sample's
        /// picture.
        /// </summary>
        private Image imageQR;
        // Drying
        private CheckBox checkBoxDry;
        private Label labelDryingDate, labelContainerCode, labelContainerWeight, labelErrContainerWeight,
                      labelContainerRawWeight, labelErrContainerRawWeight, labelRawWeight,
                      labelContainerDryWeight, labelErrContainerDryWeight, labelDryWeight,
                      labelDryingCoefficient;
        private DatePicker datePickerDryingDate;
        /// <summary>
        /// Drying boxes hold container weights with their Err partners, plus the raw weight, dry
        /// weight and coefficient. The Err values of those last three have no box; they stay only
        /// in the Sample.
        /// </summary>
        private TextBox textBoxContainerCode, textBoxContainerWeight, textBoxErrContainerWeight,
                        textBoxContainerRawWeight, textBoxErrContainerRawWeight, textBoxRawWeight,
                        textBoxContainerDryWeight, textBoxErrContainerDryWeight, textBoxDryWeight,
                        textBoxDryingCoefficient;
        private Button buttonRawWeight, buttonDryWeight, buttonDryingCoefficient, buttonSaveDry;
        // Cs
        private CheckBox checkBoxCs;
        /// <summary>
        /// Three repeated Cs groups, numbered 1 to 3 to match the _1, _2 and _3 Sample properties
        /// they display.
        /// </summary>
        private GroupBox groupBoxCs1, groupBoxCs2, groupBoxCs3;
        private Label labelDateCs1, labelCsWeight1, labelErrCsWeight1, labelACs1, labelErrACs1, labelDateCs2,
                      labelCsWeight2, labelErrCsWeight2, labelACs2, labelErrACs2, labelDateCs3,
                      labelCsWeight3, labelErrCsWeight3, labelACs3, labelErrACs3, labelAverageCs,
                      labelErrAverageCs;
        private DatePicker datePickerDateCs1, datePickerDateCs2, datePickerDateCs3;
        /// <summary>
        /// textBoxAverageCs shows AverageCs137 and textBoxErrAverageCs shows UCs137; the Pu and Am
        /// averages follow the same pattern with U-prefixed properties.
        /// </summary>
        private TextBox textBoxCsWeight1, textBoxErrCsWeight1, textBoxACs1, textBoxErrACs1, textBoxCsWeight2,
                        textBoxErrCsWeight2, textBoxACs2, textBoxErrACs2, textBoxCsWeight3,
                        textBoxErrCsWeight3, textBoxACs3, textBoxErrACs3, textBoxAverageCs,
                        textBoxErrAverageCs;
        private Button buttonAverageCs, buttonSaveCs;
        // Ashing
        private CheckBox checkBoxAsh;
        private Label labelAshingDate, labelCrucibleCode, labelCrucibleWeight, labelErrCrucibleWeight,
                      labelCrucibleDryWeight, labelErrCrucibleDryWeight, labelAshingDryWeight,
                      labelCrucibleAshWeight, labelErrCrucibleAshWeight, labelAshWeight,
                      labelAshingCoefficient;
        private DatePicker datePickerAshingDate;
        /// <summary>
        /// Ashing boxes mirror the drying layout, with a crucible in place of the container. As
        /// with drying, the Err values of the ashing dry weight, ash weight and coefficient are
        /// loaded into the Sample but are shown in no box.
        /// </summary>
        private TextBox textBoxCrucibleCode, textBoxCrucibleWeight, textBoxErrCrucibleWeight,
                        textBoxCrucibleDryWeight, textBoxErrCrucibleDryWeight, textBoxAshingDryWeight,
                        textBoxCrucibleAshWeight, textBoxErrCrucibleAshWeight, textBoxAshWeight,
                        textBoxAshingCoefficient;
        private Button buttonAshingDryWeight, buttonAshWeight, buttonAshingCoefficient, buttonSaveAsh;
        // Analysis
        private CheckBox checkBoxAnalysis;
        private Label labelAnalysisDate, labelAnalysisAshWeight, labelErrAnalysisAshWeight,
                      labelAnalysisDryWeight, labelAnalysisACs, labelTracer1Name, labelTracer1A,
                      labelTracer1AV, labelTracer1V, labelTracer2Name, labelTracer2A, labelTracer2AV,
                      labelTracer2V;
        private DatePicker datePickerAnalysisDate;
        /// <summary>
        /// AnalysisAshWeight has its own Err box. AnalysisDryWeight and AnalysisACs137 are shown
        /// alone, and their Err values stay in the Sample.
        /// </summary>
        private TextBox textBoxAnalysisAshWeight, textBoxErrAnalysisAshWeight, textBoxAnalysisDryWeight,
                        textBoxAnalysisACs, textBoxTracer1Name, textBoxTracer1A, textBoxTracer1AV,
                        textBoxTracer1V, textBoxTracer2Name, textBoxTracer2A, textBoxTracer2AV,
                        textBoxTracer2V;
        private Button buttonAnalysisDryWeight, buttonAnalysisACs, buttonTracer1V, buttonTracer2V,
                       buttonSaveAnalysis;
        private GroupBox groupBoxTracer1, groupBoxTracer2;
        // Transuranium elements
        private CheckBox checkBoxTue, checkBoxDone;
        private TabControl tabControlTUE;
        /// <summary>
        /// Three Pu groups and three Am groups, numbered like the Cs groups; each Pu group also
        /// carries a tracer 1 value and each Am group a tracer 2 value, each with its Err.
        /// </summary>
        private GroupBox groupBoxPu1, groupBoxPu2, groupBoxPu3, groupBoxAm1, groupBoxAm2, groupBoxAm3;
        private Label labelDatePu_1, labelAPu238_1, labelErrAPu238_1, labelAPu239240_1, labelErrAPu239240_1,
                      labelATracer1_1, labelErrATracer1_1, labelDatePu_2, labelAPu238_2, labelErrAPu238_2,
                      labelAPu239240_2, labelErrAPu239240_2, labelATracer1_2, labelErrATracer1_2,
                      labelDatePu_3, labelAPu238_3, labelErrAPu238_3, labelAPu239240_3, labelErrAPu239240_3,
                      labelATracer1_3, labelErrATracer1_3, labelAveragePu, labelErrAveragePu238,
                      labelErrAveragePu239240, labelDateAm_1, labelAAm241_1, labelErrAAm241_1,
                      labelATracer2_1, labelErrATracer2_1, labelDateAm_2, labelAAm241_2, labelErrAAm241_2,
                      labelATracer2_2, labelErrATracer2_2, labelDateAm_3, labelAAm241_3, labelErrAAm241_3,
                      labelATracer2_3, labelErrATracer2_3, labelAverageAm, labelErrAverageAm241;
        private DatePicker datePickerDatePu_1, datePickerDatePu_2, datePickerDatePu_3, datePickerDateAm_1,
                           datePickerDateAm_2, datePickerDateAm_3;
        /// <summary>
        /// The Pu averages are kept separately for Pu238 and Pu239240, each with its Err box fed
        /// from a U-prefixed property. Am has a single average, for Am241.
        /// </summary>
        private TextBox textBoxAPu238_1, textBoxErrAPu238_1, textBoxAPu239240_1, textBoxErrAPu239240_1,
                        textBoxATracer1_1, textBoxErrATracer1_1, textBoxAPu238_2, textBoxErrAPu238_2,
                        textBoxAPu239240_2, textBoxErrAPu239240_2, textBoxATracer1_2, textBoxErrATracer1_2,
                        textBoxAPu238_3, textBoxErrAPu238_3, textBoxAPu239240_3, textBoxErrAPu239240_3,
                        textBoxATracer1_3, textBoxErrATracer1_3, textBoxAveragePu238, textBoxErrAveragePu238,
                        textBoxAveragePu239240, textBoxErrAveragePu239240, textBoxAAm241_1,
                        textBoxErrAAm241_1, textBoxATracer2_1, textBoxErrATracer2_1, textBoxAAm241_2,
                        textBoxErrAAm241_2, textBoxATracer2_2, textBoxErrATracer2_2, textBoxAAm241_3,
                        textBoxErrAAm241_3, textBoxATracer2_3, textBoxErrATracer2_3, textBoxAverageAm241,
                        textBoxErrAverageAm241;
        private Button buttonAveragePu238, buttonAveragePu239240, buttonAverageAm241, buttonSaveTue;
        // Bottom bar
        private Label labelNN, labelNNDef, labelElement;
        /// <summary>
        /// The selection handler enables buttonDeleteSample, buttonOneReport and buttonSaveAsQR;
        /// the methods below leave the other buttons untouched.
        /// </summary>
        private Button buttonNN, buttonAddSample, buttonDeleteSample, buttonSaveSamples, buttonOneReport,
                       buttonOtherReport, buttonExport;

        /// <summary>
        /// InitializeComponent must run before OffAll and LoadDB, because both use controls it
        /// creates. The title is set before that call.
        /// </summary>
        public MainWindow()
        {
            Title = "RadioChem";
            InitializeComponent();
            OffAll(); // Пока образец не выбран
            // Loading happens during construction, so the list view is filled before the window is
            // shown. A failed load keeps whatever samples were read before the error.
            LoadDB();
        }

        /// <summary>
        /// Reads MainDB.xml from the current working directory and turns each child of the root
        /// element into a Sample. For every child element of a sample node, its name is compared
        /// with each known tag, and a match parses InnerText into the matching property. Unknown
        /// names are ignored, and a repeated name overwrites the earlier value. Any exception, from
        /// malformed XML to one unparsable number, stops the whole load at that point and shows a
        /// single error box.
        /// </summary>
        public void LoadDB()
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();

                // A missing file is created holding only an empty samples root, so the first run
                // loads zero samples instead of failing on Load.
                if (!File.Exists("MainDB.xml"))
                {
                    File.WriteAllText("MainDB.xml" , "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<samples></samples>");
                }

                // Load throws on malformed XML, which goes straight to the catch with no samples
                // added.
                xDoc.Load("MainDB.xml");
                // Every child node of the root becomes a Sample whatever its name; the loop does
                // not check for a particular element name.
                foreach (XmlNode node in xDoc.DocumentElement)
                {
                    // A new Sample for each node, so any property whose tag is absent keeps the
                    // value a new Sample starts with.
                    Sample temp = new Sample();

                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        // Int32.Parse throws on empty or non-integer text. Ids are not checked for
                        // uniqueness here, so duplicates in the file load as separate samples that
                        // share an id.
                        if (childNode.Name == "sampleId") 
                        { temp.SampleId = Int32.Parse(childNode.InnerText); }

                        // Status is kept as raw text. The selection handler compares it with fixed
                        // strings, so any other spelling ticks no checkbox.
                        if (childNode.Name == "status")
                        { temp.Status = childNode.InnerText; }

                        if (childNode.Name == "code")
                        { temp.Code = childNode.InnerText; }

                        if (childNode.Name == "name")
                        { temp.Name = childNode.InnerText; }

                        if (childNode.Name == "type")
                        { temp.Type = childNode.InnerText; }

                        // DateTimeOffset.Parse reads the text with the current culture; when the
                        // text carries no offset, the local time zone's offset is assumed.
                        if (childNode.Name == "selectionDate")
                        { temp.SelectionDate = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "site")
                        { temp.Site = childNode.InnerText; }

                        if (childNode.Name == "person")
                        { temp.Person = childNode.InnerText; }

                        // Double.Parse uses the current culture. For example, "12,5" is twelve and
                        // a half where the comma is the decimal separator, but 125 where the comma
                        // separates digit groups, because group separators are allowed and
                        // skipped.
                        if (childNode.Name == "fullRawWeight")
                        { temp.FullRawWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errFullRawWeight")
                        { temp.ErrFullRawWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "description")
                        { temp.Description = childNode.InnerText; }

                        if (childNode.Name == "dryingDate")
                        { temp.DryingDate = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "containerCode")
                        { temp.ContainerCode = childNode.InnerText; }

                        if (childNode.Name == "containerWeight")
                        { temp.ContainerWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errContainerWeight")
                        { temp.ErrContainerWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "containerRawWeight")
                        { temp.ContainerRawWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errContainerRawWeight")
                        { temp.ErrContainerRawWeight = Double.Parse(childNode.InnerText); }

                        // The derived raw and dry weights are taken from the file as stored;
                        // nothing here recomputes them from the container weights.
                        if (childNode.Name == "rawWeight")
                        { temp.RawWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errRawWeight")
                        { temp.ErrRawWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "containerDryWeight")
                        { temp.ContainerDryWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errContainerDryWeight")
                        { temp.ErrContainerDryWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "dryWeight")
                        { temp.DryWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errDryWeight")
                        { temp.ErrDryWeight = Double.Parse(childNode.InnerText); }

                        // The drying coefficient and its Err value are read as stored, just like
                        // the weights above.
                        if (childNode.Name == "dryingCoefficient")
                        { temp.DryingCoefficient = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errDryingCoefficient")
                        { temp.ErrDryingCoefficient = Double.Parse(childNode.InnerText); }

                        // Cs-137 data come in three numbered sets, each with its own date, weight,
                        // activity and the Err values of the last two.
                        if (childNode.Name == "dateCs137_1")
                        { temp.DateCs137_1 = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "dateCs137_2")
                        { temp.DateCs137_2 = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "dateCs137_3")
                        { temp.DateCs137_3 = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "cs137Weight_1")
                        { temp.Cs137Weight_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "cs137Weight_2")
                        { temp.Cs137Weight_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "cs137Weight_3")
                        { temp.Cs137Weight_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errCs137Weight_1")
                        { temp.ErrCs137Weight_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errCs137Weight_2")
                        { temp.ErrCs137Weight_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errCs137Weight_3")
                        { temp.ErrCs137Weight_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aCs137_1")
                        { temp.ACs137_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aCs137_2")
                        { temp.ACs137_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aCs137_3")
                        { temp.ACs137_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errACs137_1")
                        { temp.ErrACs137_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errACs137_2")
                        { temp.ErrACs137_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errACs137_3")
                        { temp.ErrACs137_3 = Double.Parse(childNode.InnerText); }

                        // The average and its U value are loaded as stored, not recomputed from
                        // the three sets.
                        if (childNode.Name == "averageCs137")
                        { temp.AverageCs137 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "uCs137")
                        { temp.UCs137 = Double.Parse(childNode.InnerText); }

                        // Ashing tags follow the drying pattern, with the crucible in place of the
                        // container.
                        if (childNode.Name == "ashingDate")
                        { temp.AshingDate = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "crucibleCode")
                        { temp.CrucibleCode = childNode.InnerText; }

                        if (childNode.Name == "crucibleWeight")
                        { temp.CrucibleWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errCrucibleWeight")
                        { temp.ErrCrucibleWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "crucibleDryWeight")
                        { temp.CrucibleDryWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errCrucibleDryWeight")
                        { temp.ErrCrucibleDryWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "ashingDryWeight")
                        { temp.AshingDryWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAshingDryWeight")
                        { temp.ErrAshingDryWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "crucibleAshWeight")
                        { temp.CrucibleAshWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errCrucibleAshWeight")
                        { temp.ErrCrucibleAshWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "ashWeight")
                        { temp.AshWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAshWeight")
                        { temp.ErrAshWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "ashingCoefficient")
                        { temp.AshingCoefficient = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAshingCoefficient")
                        { temp.ErrAshingCoefficient = Double.Parse(childNode.InnerText); }

                        // Analysis tags share one date; AnalysisDryWeight and AnalysisACs137 also
                        // have Err tags that are read here.
                        if (childNode.Name == "analysisDate")
                        { temp.AnalysisDate = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "analysisAshWeight")
                        { temp.AnalysisAshWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAnalysisAshWeight")
                        { temp.ErrAnalysisAshWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "analysisDryWeight")
                        { temp.AnalysisDryWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAnalysisDryWeight")
                        { temp.ErrAnalysisDryWeight = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "analysisACs137")
                        { temp.AnalysisACs137 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAnalysisACs137")
                        { temp.ErrAnalysisACs137 = Double.Parse(childNode.InnerText); }

                        // Tracer names are free text. ClearAll fills them with fixed default names
                        // that include a date.
                        if (childNode.Name == "tracer1Name")
                        { temp.Tracer1Name = childNode.InnerText; }

                        if (childNode.Name == "tracer2Name")
                        { temp.Tracer2Name = childNode.InnerText; }

                        if (childNode.Name == "activityTracer1")
                        { temp.ActivityTracer1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "activityTracer2")
                        { temp.ActivityTracer2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "activityVolumeTracer1")
                        { temp.ActivityVolumeTracer1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "activityVolumeTracer2")
                        { temp.ActivityVolumeTracer2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "volumeTracer1")
                        { temp.VolumeTracer1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "volumeTracer2")
                        { temp.VolumeTracer2 = Double.Parse(childNode.InnerText); }

                        // Three Pu sets follow, each with a date, Pu238 and Pu239240 activities, a
                        // tracer 1 value and the Err of each.
                        if (childNode.Name == "datePu_1")
                        { temp.DatePu_1 = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "datePu_2")
                        { temp.DatePu_2 = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "datePu_3")
                        { temp.DatePu_3 = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "aPu238_1")
                        { temp.APu238_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aPu238_2")
                        { temp.APu238_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aPu238_3")
                        { temp.APu238_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAPu238_1")
                        { temp.ErrAPu238_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAPu238_2")
                        { temp.ErrAPu238_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAPu238_3")
                        { temp.ErrAPu238_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aPu239240_1")
                        { temp.APu239240_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aPu239240_2")
                        { temp.APu239240_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aPu239240_3")
                        { temp.APu239240_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAPu239240_1")
                        { temp.ErrAPu239240_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAPu239240_2")
                        { temp.ErrAPu239240_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAPu239240_3")
                        { temp.ErrAPu239240_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aTracer1_1")
                        { temp.ATracer1_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aTracer1_2")
                        { temp.ATracer1_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aTracer1_3")
                        { temp.ATracer1_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errATracer1_1")
                        { temp.ErrATracer1_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errATracer1_2")
                        { temp.ErrATracer1_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errATracer1_3")
                        { temp.ErrATracer1_3 = Double.Parse(childNode.InnerText); }

                        // Pu averages and their U values are read as stored.
                        if (childNode.Name == "averagePu238")
                        { temp.AveragePu238 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "uPu238")
                        { temp.UPu238 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "averagePu239240")
                        { temp.AveragePu239240 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "uPu239240")
                        { temp.UPu239240 = Double.Parse(childNode.InnerText); }

                        // Three Am sets follow, each with a date, an Am241 activity, a tracer 2
                        // value and their Err values.
                        if (childNode.Name == "dateAm241_1")
                        { temp.DateAm241_1 = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "dateAm241_2")
                        { temp.DateAm241_2 = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "dateAm241_3")
                        { temp.DateAm241_3 = DateTimeOffset.Parse(childNode.InnerText); }

                        if (childNode.Name == "aAm241_1")
                        { temp.AAm241_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aAm241_2")
                        { temp.AAm241_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aAm241_3")
                        { temp.AAm241_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAAm241_1")
                        { temp.ErrAAm241_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAAm241_2")
                        { temp.ErrAAm241_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errAAm241_3")
                        { temp.ErrAAm241_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aTracer2_1")
                        { temp.ATracer2_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aTracer2_2")
                        { temp.ATracer2_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "aTracer2_3")
                        { temp.ATracer2_3 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errATracer2_1")
                        { temp.ErrATracer2_1 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errATracer2_2")
                        { temp.ErrATracer2_2 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "errATracer2_3")
                        { temp.ErrATracer2_3 = Double.Parse(childNode.InnerText); }

                        // The Am241 average and its U value are the last known tags; any other
                        // child name falls through every test.
                        if (childNode.Name == "averageAm241")
                        { temp.AverageAm241 = Double.Parse(childNode.InnerText); }

                        if (childNode.Name == "uAm241")
                        { temp.UAm241 = Double.Parse(childNode.InnerText); }
                    }

                    // Each finished Sample goes to the list and to the view in the same order,
                    // which keeps the two aligned.
                    samples.Add(temp);
                    TheListViewSamples.Items.Add(temp);
                    // OffAll runs after each sample is added, in addition to the call made before
                    // loading in the constructor.
                    OffAll();
                }
            }
            catch { MessageBox.Show("Ошибка загрузки файла данных.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }

        /// <summary>
        /// Makes the newly selected item actualSample and copies its properties into the form. When
        /// the selection is cleared, AddedItems is empty and indexing it throws. The empty catch
        /// then leaves the form as it was, although tabControl has already been enabled by that
        /// point. An exception from any control assignment also stops the copy partway and leaves
        /// the buttons and QR untouched.
        /// </summary>
        private void TheListViewSamples_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Доступ к записи
                tabControl.IsEnabled = true;
                // The cast expects only Sample objects in the list view, which LoadDB and
                // NewSample keep true.
                actualSample = (Sample)e.AddedItems[0];
                // Concatenation treats a null Code as empty, so such a sample shows nothing after
                // the dash.
                this.Title = "RadioChem - " + actualSample.Code;

                // Галочки статуса
                UnCheckAll();

                // UnCheckAll has already run, and the seven strings differ, so at most one test
                // below can match. An unknown status leaves all seven boxes clear.
                if (actualSample.Status == "Образец на стадии описания.") { checkBoxPassport.IsChecked = true; }
                if (actualSample.Status == "Образец на стадии сушки.") { checkBoxDry.IsChecked = true; }
                if (actualSample.Status == "Образец на стадии измерения Cs-137.") { checkBoxCs.IsChecked = true; }
                if (actualSample.Status == "Образец на стадии озоления.") { checkBoxAsh.IsChecked = true; }
                if (actualSample.Status == "Образец на стадии радиохимического анализа.") { checkBoxAnalysis.IsChecked = true; }
                if (actualSample.Status == "Образец на стадии измерения ТУЭ.") { checkBoxTue.IsChecked = true; }
                if (actualSample.Status == "Образец готов.") { checkBoxDone.IsChecked = true; }

                // Заполнение полей
                // Passport
                textBoxCode.Text = actualSample.Code;
                textBoxName.Text = actualSample.Name;
                textBoxType.Text = actualSample.Type;
                // .Date drops the time of day and keeps a DateTime, whose ToString uses the
                // current culture; the DatePicker then parses that text back into a date.
                datePickerSelectionDate.Text = actualSample.SelectionDate.Date.ToString();
                textBoxSite.Text = actualSample.Site;
                textBoxPerson.Text = actualSample.Person;
                // Numbers are shown with the default double formatting of the current culture, so
                // a value loaded as "12,5" under a comma-decimal culture shows as "12,5" again.
                textBoxFullRawWeight.Text = actualSample.FullRawWeight.ToString();
                textBoxErrFullRawWeight.Text = actualSample.ErrFullRawWeight.ToString();
                textBoxDescription.Text = actualSample.Description;

                // Drying
                datePickerDryingDate.Text = actualSample.DryingDate.Date.ToString();
                textBoxContainerCode.Text = actualSample.ContainerCode;
                textBoxContainerWeight.Text = actualSample.ContainerWeight.ToString();
                textBoxErrContainerWeight.Text = actualSample.ErrContainerWeight.ToString();
                textBoxContainerRawWeight.Text = actualSample.ContainerRawWeight.ToString();
                textBoxErrContainerRawWeight.Text = actualSample.ErrContainerRawWeight.ToString();
                // The derived drying values are shown as stored; nothing here recalculates them
                // from the weights above.
                textBoxRawWeight.Text = actualSample.RawWeight.ToString();
                textBoxContainerDryWeight.Text = actualSample.ContainerDryWeight.ToString();
                textBoxErrContainerDryWeight.Text = actualSample.ErrContainerDryWeight.ToString();
                textBoxDryWeight.Text = actualSample.DryWeight.ToString();
                textBoxDryingCoefficient.Text = actualSample.DryingCoefficient.ToString();

                // Cs-137
                datePickerDateCs1.Text = actualSample.DateCs137_1.Date.ToString();
                // Each of the three Cs sets fills five controls: date, weight, Err weight,
                // activity and Err activity.
                textBoxCsWeight1.Text = actualSample.Cs137Weight_1.ToString();
                textBoxErrCsWeight1.Text = actualSample.ErrCs137Weight_1.ToString();
                textBoxACs1.Text = actualSample.ACs137_1.ToString();
                textBoxErrACs1.Text = actualSample.ErrACs137_1.ToString();

                datePickerDateCs2.Text = actualSample.DateCs137_2.Date.ToString();
                textBoxCsWeight2.Text = actualSample.Cs137Weight_2.ToString();
                textBoxErrCsWeight2.Text = actualSample.ErrCs137Weight_2.ToString();
                textBoxACs2.Text = actualSample.ACs137_2.ToString();
                textBoxErrACs2.Text = actualSample.ErrACs137_2.ToString();

                datePickerDateCs3.Text = actualSample.DateCs137_3.Date.ToString();
                textBoxCsWeight3.Text = actualSample.Cs137Weight_3.ToString();
                textBoxErrCsWeight3.Text = actualSample.ErrCs137Weight_3.ToString();
                textBoxACs3.Text = actualSample.ACs137_3.ToString();
                textBoxErrACs3.Text = actualSample.ErrACs137_3.ToString();
                
                // The average box takes AverageCs137 and its Err box takes UCs137.
                textBoxAverageCs.Text = actualSample.AverageCs137.ToString();
                textBoxErrAverageCs.Text = actualSample.UCs137.ToString();

                // Ashing
                datePickerAshingDate.Text = actualSample.AshingDate.Date.ToString();
                textBoxCrucibleCode.Text = actualSample.CrucibleCode;
                textBoxCrucibleWeight.Text = actualSample.CrucibleWeight.ToString();
                textBoxErrCrucibleWeight.Text = actualSample.ErrCrucibleWeight.ToString();
                textBoxCrucibleDryWeight.Text = actualSample.CrucibleDryWeight.ToString();
                textBoxErrCrucibleDryWeight.Text = actualSample.ErrCrucibleDryWeight.ToString();
                textBoxAshingDryWeight.Text = actualSample.AshingDryWeight.ToString();
                textBoxCrucibleAshWeight.Text = actualSample.CrucibleAshWeight.ToString();
                textBoxErrCrucibleAshWeight.Text = actualSample.ErrCrucibleAshWeight.ToString();
                textBoxAshWeight.Text = actualSample.AshWeight.ToString();
                textBoxAshingCoefficient.Text = actualSample.AshingCoefficient.ToString();

                // Analysis
                datePickerAnalysisDate.Text = actualSample.AnalysisDate.Date.ToString();
                // The analysis ash weight is shown with its Err value, while the dry weight and Cs
                // activity are shown alone.
                textBoxAnalysisAshWeight.Text = actualSample.AnalysisAshWeight.ToString();
                textBoxErrAnalysisAshWeight.Text = actualSample.ErrAnalysisAshWeight.ToString();
                textBoxAnalysisDryWeight.Text = actualSample.AnalysisDryWeight.ToString();
                textBoxAnalysisACs.Text = actualSample.AnalysisACs137.ToString();

                // Tue
                textBoxTracer1Name.Text = actualSample.Tracer1Name;
                // Each tracer block fills its name and the ActivityTracer, ActivityVolumeTracer
                // and VolumeTracer values, with no Err boxes.
                textBoxTracer1A.Text = actualSample.ActivityTracer1.ToString();
                textBoxTracer1AV.Text = actualSample.ActivityVolumeTracer1.ToString();
                textBoxTracer1V.Text = actualSample.VolumeTracer1.ToString();
                textBoxTracer2Name.Text = actualSample.Tracer2Name;
                textBoxTracer2A.Text = actualSample.ActivityTracer2.ToString();
                textBoxTracer2AV.Text = actualSample.ActivityVolumeTracer2.ToString();
                textBoxTracer2V.Text = actualSample.VolumeTracer2.ToString();

                // Each Pu set fills seven controls: date, Pu238 and Pu239240 activities with their
                // Err values, and the tracer 1 value with its Err.
                datePickerDatePu_1.Text = actualSample.DatePu_1.Date.ToString();
                textBoxAPu238_1.Text = actualSample.APu238_1.ToString();
                textBoxErrAPu238_1.Text = actualSample.ErrAPu238_1.ToString();
                textBoxAPu239240_1.Text = actualSample.APu239240_1.ToString();
                textBoxErrAPu239240_1.Text = actualSample.ErrAPu239240_1.ToString();
                textBoxATracer1_1.Text = actualSample.ATracer1_1.ToString();
                textBoxErrATracer1_1.Text = actualSample.ErrATracer1_1.ToString();

                datePickerDatePu_2.Text = actualSample.DatePu_2.Date.ToString();
                textBoxAPu238_2.Text = actualSample.APu238_2.ToString();
                textBoxErrAPu238_2.Text = actualSample.ErrAPu238_2.ToString();
                textBoxAPu239240_2.Text = actualSample.APu239240_2.ToString();
                textBoxErrAPu239240_2.Text = actualSample.ErrAPu239240_2.ToString();
                textBoxATracer1_2.Text = actualSample.ATracer1_2.ToString();
                textBoxErrATracer1_2.Text = actualSample.ErrATracer1_2.ToString();

                datePickerDatePu_3.Text = actualSample.DatePu_3.Date.ToString();
                textBoxAPu238_3.Text = actualSample.APu238_3.ToString();
                textBoxErrAPu238_3.Text = actualSample.ErrAPu238_3.ToString();
                textBoxAPu239240_3.Text = actualSample.APu239240_3.ToString();
                textBoxErrAPu239240_3.Text = actualSample.ErrAPu239240_3.ToString();
                textBoxATracer1_3.Text = actualSample.ATracer1_3.ToString();
                textBoxErrATracer1_3.Text = actualSample.ErrATracer1_3.ToString();

                // Each Pu average box pairs with an Err box fed from the U-prefixed property.
                textBoxAveragePu238.Text = actualSample.AveragePu238.ToString();
                textBoxErrAveragePu238.Text = actualSample.UPu238.ToString();
                textBoxAveragePu239240.Text = actualSample.AveragePu239240.ToString();
                textBoxErrAveragePu239240.Text = actualSample.UPu239240.ToString();

                // Each Am set fills five controls: date, Am241 activity, tracer 2 value and the
                // Err of each.
                datePickerDateAm_1.Text = actualSample.DateAm241_1.Date.ToString();
                textBoxAAm241_1.Text = actualSample.AAm241_1.ToString();
                textBoxErrAAm241_1.Text = actualSample.ErrAAm241_1.ToString();
                textBoxATracer2_1.Text = actualSample.ATracer2_1.ToString();
                textBoxErrATracer2_1.Text = actualSample.ErrATracer2_1.ToString();

                datePickerDateAm_2.Text = actualSample.DateAm241_2.Date.ToString();
                textBoxAAm241_2.Text = actualSample.AAm241_2.ToString();
                textBoxErrAAm241_2.Text = actualSample.ErrAAm241_2.ToString();
                textBoxATracer2_2.Text = actualSample.ATracer2_2.ToString();
                textBoxErrATracer2_2.Text = actualSample.ErrATracer2_2.ToString();

                datePickerDateAm_3.Text = actualSample.DateAm241_3.Date.ToString();
                textBoxAAm241_3.Text = actualSample.AAm241_3.ToString();
                textBoxErrAAm241_3.Text = actualSample.ErrAAm241_3.ToString();
                textBoxATracer2_3.Text = actualSample.ATracer2_3.ToString();
                textBoxErrATracer2_3.Text = actualSample.ErrATracer2_3.ToString();

                // The Am241 average pairs with UAm241 in its Err box.
                textBoxAverageAm241.Text = actualSample.AverageAm241.ToString();
                textBoxErrAverageAm241.Text = actualSample.UAm241.ToString();

                // Доступ к кнопкам
                buttonDeleteSample.IsEnabled = true;
                // Together with buttonDeleteSample just above, these buttons are enabled only when
                // every assignment before them finished without throwing, since each one needs a
                // selected sample.
                buttonOneReport.IsEnabled = true;
                // createQR is called last, after actualSample and every field have been updated;
                // any exception it throws is swallowed by the empty catch.
                buttonSaveAsQR.IsEnabled = true;

                // Генерация QR-кода для сохранения
                createQR();
            }
            catch { }
        }

        /// <summary>
        /// Resets the form to defaults and appends a Sample with a fresh id to both the list and
        /// the view. The new item is not selected, so actualSample still points at the earlier
        /// selection. The form shows defaults rather than the new Sample's values until the new
        /// item is picked.
        /// </summary>
        public void NewSample()
        {
            // ClearAll also unticks every status box and removes the QR image before OffAll runs.
            ClearAll();
            OffAll();

            try
            {
                // Only the id is set here; every other property keeps the value a new Sample
                // starts with.
                Sample temp = new Sample();
                // The id starts at count + 1 and is bumped until no sample in samples holds it.
                // For example, with ids 1, 2 and 4 the count is 3, so 4 is tried; it is taken, so
                // the id becomes 5.
                temp.SampleId = TheListViewSamples.Items.Count + 1;

                // The loop always ends, because each step moves to a larger id and only a finite
                // number of samples can hold ids.
                while (samples.Exists(sample => sample.SampleId == temp.SampleId))
                {
                    temp.SampleId = temp.SampleId + 1;
                }

                // Added to both collections in the same order LoadDB uses, so list index and view
                // index agree.
                samples.Add(temp);
                TheListViewSamples.Items.Add(temp);
            }
            catch { MessageBox.Show("Ошибка при добавлении нового образца.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }
        }

        /// <summary>
        /// Removes from samples every entry whose SampleId equals actualSample's. It then calls
        /// UpdateTheListViewSamples and OffAll after the try, so both still run when the removal
        /// threw.
        /// </summary>
        public void buttonDeleteSample_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Walking from the end means a removal never shifts an element the loop has yet to
                // visit, so each entry sharing the id is checked.
                for (int i = samples.Count - 1; i >= 0; i--)
                {
                    if (samples[i].SampleId == actualSample.SampleId)
                    {
                        samples.Remove(samples[i]);
                    }
                }
            }
            catch { MessageBox.Show("Ошибка при удалении образца.", "Ошибка!", MessageBoxButton.OK, MessageBoxImage.Error); }

            // Reached even when nothing matched or the loop threw; for example, with no selection
            // and a non-empty list, the error box shows first and then this call runs.
            UpdateTheListViewSamples();
            OffAll();
        }

        /// <summary>
        /// Puts every input back to fixed default text: empty for free-text fields, "0,0" for
        /// numbers, one fixed date for the date pickers and fixed tracer names. It writes only
        /// controls, never actualSample or any Sample, so the selected sample's stored values are
        /// unchanged.
        /// </summary>
        public void ClearAll()
        {
            textBoxCode.Text = "";
            textBoxName.Text = "";
            textBoxType.Text = "";
            datePickerSelectionDate.Text = "01.01.2024"; // дефолт
            textBoxSite.Text = "";
            textBoxPerson.Text = "";
            // "0,0" reads as zero where the comma is the decimal separator. Where the comma groups
            // digits, Double.Parse skips it and reads "00", which is also zero.
            textBoxFullRawWeight.Text = "0,0"; // дефолт
            textBoxErrFullRawWeight.Text = "0,0"; // дефолт
            textBoxDescription.Text = "";

            datePickerDryingDate.Text = "01.01.2024"; // дефолт
            textBoxContainerCode.Text = "";
            textBoxContainerWeight.Text = "0,0"; // дефолт
            textBoxErrContainerWeight.Text = "0,0"; // дефолт
            textBoxContainerRawWeight.Text = "0,0"; // дефолт
            textBoxErrContainerRawWeight.Text = "0,0"; // дефолт
            textBoxRawWeight.Text = "0,0"; // дефолт
            textBoxContainerDryWeight.Text = "0,0"; // дефолт
            textBoxErrContainerDryWeight.Text = "0,0"; // дефолт
            textBoxDryWeight.Text = "0,0"; // дефолт
            textBoxDryingCoefficient.Text = "0,0"; // дефолт

            datePickerDateCs1.Text = "01.01.2024"; // дефолт
            textBoxCsWeight1.Text = "0,0"; // дефолт
            textBoxErrCsWeight1.Text = "0,0"; // дефолт
            textBoxACs1.Text = "0,0"; // дефолт
            textBoxErrACs1.Text = "0,0"; // дефолт

            datePickerDateCs2.Text = "01.01.2024"; // дефолт
            textBoxCsWeight2.Text = "0,0"; // дефолт
            textBoxErrCsWeight2.Text = "0,0"; // дефолт
            textBoxACs2.Text = "0,0"; // дефолт
            textBoxErrACs2.Text = "0,0"; // дефолт

            datePickerDateCs3.Text = "01.01.2024"; // дефолт
            textBoxCsWeight3.Text = "0,0"; // дефолт
            textBoxErrCsWeight3.Text = "0,0"; // дефолт
            textBoxACs3.Text = "0,0"; // дефолт
            textBoxErrACs3.Text = "0,0"; // дефолт

            textBoxAverageCs.Text = "0,0"; // дефолт
            textBoxErrAverageCs.Text = "0,0"; // дефолт

            datePickerAshingDate.Text = "01.01.2024"; // дефолт
            textBoxCrucibleCode.Text = "";
            textBoxCrucibleWeight.Text = "0,0"; // дефолт
            textBoxErrCrucibleWeight.Text = "0,0"; // дефолт
            textBoxCrucibleDryWeight.Text = "0,0"; // дефолт
            textBoxErrCrucibleDryWeight.Text = "0,0"; // дефолт
            textBoxAshingDryWeight.Text = "0,0"; // дефолт
            textBoxCrucibleAshWeight.Text = "0,0"; // дефолт
            textBoxErrCrucibleAshWeight.Text = "0,0"; // дефолт
            textBoxAshWeight.Text = "0,0"; // дефолт
            textBoxAshingCoefficient.Text = "0,0"; // дефолт

            datePickerAnalysisDate.Text = "01.01.2024"; // дефолт
            textBoxAnalysisAshWeight.Text = "0,0"; // дефолт
            textBoxErrAnalysisAshWeight.Text = "0,0"; // дефолт
            textBoxAnalysisDryWeight.Text = "0,0"; // дефолт
            textBoxAnalysisACs.Text = "0,0"; // дефолт

            // The tracer defaults are full names with a date rather than empty text, so a cleared
            // form starts with both tracer names filled in.
            textBoxTracer1Name.Text = "Pu-242 от 01.01.2024"; // дефолт
            textBoxTracer1A.Text = "0,0"; // дефолт
            textBoxTracer1AV.Text = "0,0"; // дефолт
            textBoxTracer1V.Text = "0,0"; // дефолт
            textBoxTracer2Name.Text = "Cf-252 от 01.01.2024"; // дефолт
            textBoxTracer2A.Text = "0,0"; // дефолт
            textBoxTracer2AV.Text = "0,0"; // дефолт
            textBoxTracer2V.Text = "0,0"; // дефолт

            datePickerDatePu_1.Text = "01.01.2024"; // дефолт
            textBoxAPu238_1.Text = "0,0"; // дефолт
            textBoxErrAPu238_1.Text = "0,0"; // дефолт
            textBoxAPu239240_1.Text = "0,0";  // дефолт
            textBoxErrAPu239240_1.Text = "0,0"; // дефолт
            textBoxATracer1_1.Text = "0,0"; // дефолт
            textBoxErrATracer1_1.Text = "0,0"; // дефолт

            datePickerDatePu_2.Text = "01.01.2024"; // дефолт
            textBoxAPu238_2.Text = "0,0"; // дефолт
            textBoxErrAPu238_2.Text = "0,0"; // дефолт
            textBoxAPu239240_2.Text = "0,0";  // дефолт
            textBoxErrAPu239240_2.Text = "0,0"; // дефолт
            textBoxATracer1_2.Text = "0,0"; // дефолт
            textBoxErrATracer1_2.Text = "0,0"; // дефолт

            datePickerDatePu_3.Text = "01.01.2024"; // дефолт
            textBoxAPu238_3.Text = "0,0"; // дефолт
            textBoxErrAPu238_3.Text = "0,0"; // дефолт
            textBoxAPu239240_3.Text = "0,0";  // дефолт
            textBoxErrAPu239240_3.Text = "0,0"; // дефолт
            textBoxATracer1_3.Text = "0,0"; // дефолт
            textBoxErrATracer1_3.Text = "0,0"; // дефолт

            textBoxAveragePu238.Text = "0,0"; // дефолт
            textBoxErrAveragePu238.Text = "0,0"; // дефолт
            textBoxAveragePu239240.Text = "0,0"; // дефолт
            textBoxErrAveragePu239240.Text = "0,0"; // дефолт

            datePickerDateAm_1.Text = "01.01.2024"; // дефолт
            textBoxAAm241_1.Text = "0,0"; // дефолт
            textBoxErrAAm241_1.Text = "0,0"; // дефолт
            textBoxATracer2_1.Text = "0,0"; // дефолт
            textBoxErrATracer2_1.Text = "0,0"; // дефолт

            datePickerDateAm_2.Text = "01.01.2024"; // дефолт
            textBoxAAm241_2.Text = "0,0"; // дефолт
            textBoxErrAAm241_2.Text = "0,0"; // дефолт
            textBoxATracer2_2.Text = "0,0"; // дефолт
            textBoxErrATracer2_2.Text = "0,0"; // дефолт

            datePickerDateAm_3.Text = "01.01.2024"; // дефолт
            textBoxAAm241_3.Text = "0,0"; // дефолт
            textBoxErrAAm241_3.Text = "0,0"; // дефолт
            textBoxATracer2_3.Text = "0,0"; // дефолт
            textBoxErrATracer2_3.Text = "0,0"; // дефолт

            textBoxAverageAm241.Text = "0,0"; // дефолт
            textBoxErrAverageAm241.Text = "0,0"; // дефолт

            // Dropping the image source stops the previous sample's QR from showing while the form
            // holds defaults.
            imageQR.Source = null;

            // Moves keyboard focus to the passport tab item.
            passport.Focus();

            // UnCheckAll runs last, so no stage checkbox stays ticked from the sample shown
            // before.
            UnCheckAll();
        }
    }
}
