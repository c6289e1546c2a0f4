/*
 * Builds the main window entirely in code. InitializeComponent creates every control, stores each
 * one in a field of the partial class, and wires its handler as the control is created. Small
 * static factories give each kind of control a shared size and margin. AddRow and CreateGroupBox
 * then nest the controls into horizontal rows inside each tab's stack panel. The chart's series,
 * axis labels and formatter come only through bindings, so they show data only once the window's
 * data context exposes those properties.
 */
using LiveCharts;
using LiveCharts.Wpf;
using System;
using System.ComponentModel;
using System.Dynamic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Threading;
using System.Xml.Serialization;
using ZXing;
using System.Diagnostics;

namespace RadioChem
{
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Builds the whole window in code: sample list on the left (1/4 width), stage tabs on the
        /// right (3/4), and an auto-height bottom bar spanning both columns. Passport text boxes
        /// all share one TextChanged handler.
        /// </summary>
        public void InitializeComponent()
        {
            var root = new Grid();
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(3, GridUnitType.Star) });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            TheListViewSamples = new ListView { Margin = new Thickness(2) };
            var samplesView = new GridView();
            samplesView.Columns.Add(new GridViewColumn { Header = "Code", DisplayMemberBinding = new Binding("Code") });
            samplesView.Columns.Add(new GridViewColumn { Header = "Name", DisplayMemberBinding = new Binding("Name") });
            samplesView.Columns.Add(new GridViewColumn { Header = "Status", DisplayMemberBinding = new Binding("Status") });
            TheListViewSamples.View = samplesView;
            TheListViewSamples.SelectionChanged += TheListViewSamples_SelectionChanged;
            Grid.SetColumn(TheListViewSamples, 0);
            root.Children.Add(TheListViewSamples);

            tabControl = new TabControl { Margin = new Thickness(2) };
            Grid.SetColumn(tabControl, 1);
            root.Children.Add(tabControl);

            // Passport
            passport = new TabItem { Header = "Passport" };
            var passportPanel = CreateTabPanel(passport);
            tabControl.Items.Add(passport);

            checkBoxPassport = CreateCheckBox("Passport completed", checkBoxPassport_Click);
            passportPanel.Children.Add(checkBoxPassport);

            labelCode = CreateLabel("Code");
            textBoxCode = CreateTextBox();
            textBoxCode.TextChanged += textBoxCode_TextChanged;
            AddRow(passportPanel, labelCode, textBoxCode);

            labelName = CreateLabel("Name");
            labelType = CreateLabel("Type");
            textBoxName = CreateTextBox();
            textBoxName.TextChanged += textBoxCode_TextChanged;
            textBoxType = CreateTextBox();
            textBoxType.TextChanged += textBoxCode_TextChanged;
            AddRow(passportPanel, labelName, textBoxName);
            AddRow(passportPanel, labelType, textBoxType);

            labelSelectionDate = CreateLabel("Sampling date");
            datePickerSelectionDate = CreateDatePicker();
            datePickerSelectionDate.CalendarClosed += datePickerSelectionDate_CalendarClosed;
            datePickerSelectionDate.KeyUp += datePickerSelectionDate_KeyUp;
            datePickerSelectionDate.LostFocus += datePickerSelectionDate_CalendarClosed;
            AddRow(passportPanel, labelSelectionDate, datePickerSelectionDate);

            labelSite = CreateLabel("Site");
            textBoxSite = CreateTextBox();
            textBoxSite.TextChanged += textBoxCode_TextChanged;
            AddRow(passportPanel, labelSite, textBoxSite);

            labelPerson = CreateLabel("Person");
            textBoxPerson = CreateTextBox();
            textBoxPerson.TextChanged += textBoxCode_TextChanged;
            AddRow(passportPanel, labelPerson, textBoxPerson);

            labelFullRawWeight = CreateLabel("Full raw weight");
            textBoxFullRawWeight = CreateTextBox();
            textBoxFullRawWeight.TextChanged += textBoxCode_TextChanged;
            labelErrFullRawWeight = CreateLabel("±");
            textBoxErrFullRawWeight = CreateTextBox();
            textBoxErrFullRawWeight.TextChanged += textBoxCode_TextChanged;
            AddRow(passportPanel, labelFullRawWeight, textBoxFullRawWeight, labelErrFullRawWeight, textBoxErrFullRawWeight);

            labelDescription = CreateLabel("Description");
            textBoxDescription = CreateTextBox();
            textBoxDescription.TextChanged += textBoxCode_TextChanged;
            AddRow(passportPanel, labelDescription, textBoxDescription);

            buttonSavePassport = CreateButton("Save", buttonSavePassport_Click);
            passportPanel.Children.Add(buttonSavePassport);

            imageQR = new Image { Width = 150, Height = 150, Margin = new Thickness(2), HorizontalAlignment = HorizontalAlignment.Left };
            passportPanel.Children.Add(imageQR);

            buttonSaveAsQR = CreateButton("Save QR code", buttonSaveAsQR_Click);
            passportPanel.Children.Add(buttonSaveAsQR);

            // Drying
            var dryTab = new TabItem { Header = "Drying" };
            var dryPanel = CreateTabPanel(dryTab);
            tabControl.Items.Add(dryTab);

            checkBoxDry = CreateCheckBox("Drying completed", checkBoxDry_Click);
            dryPanel.Children.Add(checkBoxDry);

            labelDryingDate = CreateLabel("Drying date");
            datePickerDryingDate = CreateDatePicker();
            AddRow(dryPanel, labelDryingDate, datePickerDryingDate);

            labelContainerCode = CreateLabel("Container code");
            textBoxContainerCode = CreateTextBox();
            AddRow(dryPanel, labelContainerCode, textBoxContainerCode);

            labelContainerWeight = CreateLabel("Container weight");
            textBoxContainerWeight = CreateTextBox();
            labelErrContainerWeight = CreateLabel("±");
            textBoxErrContainerWeight = CreateTextBox();
            AddRow(dryPanel, labelContainerWeight, textBoxContainerWeight, labelErrContainerWeight, textBoxErrContainerWeight);

            labelContainerRawWeight = CreateLabel("Container with raw sample");
            textBoxContainerRawWeight = CreateTextBox();
            labelErrContainerRawWeight = CreateLabel("±");
            textBoxErrContainerRawWeight = CreateTextBox();
            AddRow(dryPanel, labelContainerRawWeight, textBoxContainerRawWeight, labelErrContainerRawWeight, textBoxErrContainerRawWeight);

            labelRawWeight = CreateLabel("Raw weight");
            textBoxRawWeight = CreateTextBox();
            buttonRawWeight = CreateButton("Calculate", buttonRawWeight_Click);
            AddRow(dryPanel, labelRawWeight, textBoxRawWeight, buttonRawWeight);

            labelContainerDryWeight = CreateLabel("Container with dry sample");
            textBoxContainerDryWeight = CreateTextBox();
            labelErrContainerDryWeight = CreateLabel("±");
            textBoxErrContainerDryWeight = CreateTextBox();
            AddRow(dryPanel, labelContainerDryWeight, textBoxContainerDryWeight, labelErrContainerDryWeight, textBoxErrContainerDryWeight);

            labelDryWeight = CreateLabel("Dry weight");
            textBoxDryWeight = CreateTextBox();
            buttonDryWeight = CreateButton("Calculate", buttonDryWeight_Click);
            AddRow(dryPanel, labelDryWeight, textBoxDryWeight, buttonDryWeight);

            labelDryingCoefficient = CreateLabel("Drying coefficient");
            textBoxDryingCoefficient = CreateTextBox();
            buttonDryingCoefficient = CreateButton("Calculate", buttonDryingCoefficient_Click);
            AddRow(dryPanel, labelDryingCoefficient, textBoxDryingCoefficient, buttonDryingCoefficient);

            buttonSaveDry = CreateButton("Save", buttonSaveDry_Click);
            dryPanel.Children.Add(buttonSaveDry);

            // Cs
            var csTab = new TabItem { Header = "Cs-137" };
            var csPanel = CreateTabPanel(csTab);
            tabControl.Items.Add(csTab);

            checkBoxCs = CreateCheckBox("Cs-137 measurement completed", checkBoxCs_Click);
            csPanel.Children.Add(checkBoxCs);

            groupBoxCs1 = CreateGroupBox("Measurement 1", out var cs1Panel);
            csPanel.Children.Add(groupBoxCs1);
            labelDateCs1 = CreateLabel("Date");
            datePickerDateCs1 = CreateDatePicker();
            AddRow(cs1Panel, labelDateCs1, datePickerDateCs1);
            labelCsWeight1 = CreateLabel("Weight");
            textBoxCsWeight1 = CreateTextBox();
            labelErrCsWeight1 = CreateLabel("±");
            textBoxErrCsWeight1 = CreateTextBox();
            AddRow(cs1Panel, labelCsWeight1, textBoxCsWeight1, labelErrCsWeight1, textBoxErrCsWeight1);
            labelACs1 = CreateLabel("A Cs-137");
            textBoxACs1 = CreateTextBox();
            labelErrACs1 = CreateLabel("±");
            textBoxErrACs1 = CreateTextBox();
            AddRow(cs1Panel, labelACs1, textBoxACs1, labelErrACs1, textBoxErrACs1);

            groupBoxCs2 = CreateGroupBox("Measurement 2", out var cs2Panel);
            csPanel.Children.Add(groupBoxCs2);
            labelDateCs2 = CreateLabel("Date");
            datePickerDateCs2 = CreateDatePicker();
            AddRow(cs2Panel, labelDateCs2, datePickerDateCs2);
            labelCsWeight2 = CreateLabel("Weight");
            textBoxCsWeight2 = CreateTextBox();
            labelErrCsWeight2 = CreateLabel("±");
            textBoxErrCsWeight2 = CreateTextBox();
            AddRow(cs2Panel, labelCsWeight2, textBoxCsWeight2, labelErrCsWeight2, textBoxErrCsWeight2);
            labelACs2 = CreateLabel("A Cs-137");
            textBoxACs2 = CreateTextBox();
            labelErrACs2 = CreateLabel("±");
            textBoxErrACs2 = CreateTextBox();
            AddRow(cs2Panel, labelACs2, textBoxACs2, labelErrACs2, textBoxErrACs2);

            groupBoxCs3 = CreateGroupBox("Measurement 3", out var cs3Panel);
            csPanel.Children.Add(groupBoxCs3);
            labelDateCs3 = CreateLabel("Date");
            datePickerDateCs3 = CreateDatePicker();
            AddRow(cs3Panel, labelDateCs3, datePickerDateCs3);
            labelCsWeight3 = CreateLabel("Weight");
            textBoxCsWeight3 = CreateTextBox();
            labelErrCsWeight3 = CreateLabel("±");
            textBoxErrCsWeight3 = CreateTextBox();
            AddRow(cs3Panel, labelCsWeight3, textBoxCsWeight3, labelErrCsWeight3, textBoxErrCsWeight3);
            labelACs3 = CreateLabel("A Cs-137");
            textBoxACs3 = CreateTextBox();
            labelErrACs3 = CreateLabel("±");
            textBoxErrACs3 = CreateTextBox();
            AddRow(cs3Panel, labelACs3, textBoxACs3, labelErrACs3, textBoxErrACs3);

            labelAverageCs = CreateLabel("Average A Cs-137");
            buttonAverageCs = CreateButton("Calculate", buttonAverageCs_Click);
            textBoxAverageCs = CreateTextBox();
            labelErrAverageCs = CreateLabel("±");
            textBoxErrAverageCs = CreateTextBox();
            AddRow(csPanel, labelAverageCs, buttonAverageCs, textBoxAverageCs, labelErrAverageCs, textBoxErrAverageCs);

            buttonSaveCs = CreateButton("Save", buttonSaveCs_Click);
            csPanel.Children.Add(buttonSaveCs);

            // Ashing
            var ashTab = new TabItem { Header = "Ashing" };
            var ashPanel = CreateTabPanel(ashTab);
            tabControl.Items.Add(ashTab);

            checkBoxAsh = CreateCheckBox("Ashing completed", checkBoxAsh_Click);
            ashPanel.Children.Add(checkBoxAsh);

            labelAshingDate = CreateLabel("Ashing date");
            datePickerAshingDate = CreateDatePicker();
            AddRow(ashPanel, labelAshingDate, datePickerAshingDate);

            labelCrucibleCode = CreateLabel("Crucible code");
            textBoxCrucibleCode = CreateTextBox();
            AddRow(ashPanel, labelCrucibleCode, textBoxCrucibleCode);

            labelCrucibleWeight = CreateLabel("Crucible weight");
            textBoxCrucibleWeight = CreateTextBox();
            labelErrCrucibleWeight = CreateLabel("±");
            textBoxErrCrucibleWeight = CreateTextBox();
            AddRow(ashPanel, labelCrucibleWeight, textBoxCrucibleWeight, labelErrCrucibleWeight, textBoxErrCrucibleWeight);

            labelCrucibleDryWeight = CreateLabel("Crucible with dry sample");
            textBoxCrucibleDryWeight = CreateTextBox();
            labelErrCrucibleDryWeight = CreateLabel("±");
            textBoxErrCrucibleDryWeight = CreateTextBox();
            AddRow(ashPanel, labelCrucibleDryWeight, textBoxCrucibleDryWeight, labelErrCrucibleDryWeight, textBoxErrCrucibleDryWeight);

            labelAshingDryWeight = CreateLabel("Dry weight");
            textBoxAshingDryWeight = CreateTextBox();
            buttonAshingDryWeight = CreateButton("Calculate", buttonAshingDryWeight_Click);
            AddRow(ashPanel, labelAshingDryWeight, textBoxAshingDryWeight, buttonAshingDryWeight);

            labelCrucibleAshWeight = CreateLabel("Crucible with ash");
            textBoxCrucibleAshWeight = CreateTextBox();
            labelErrCrucibleAshWeight = CreateLabel("±");
            textBoxErrCrucibleAshWeight = CreateTextBox();
            AddRow(ashPanel, labelCrucibleAshWeight, textBoxCrucibleAshWeight, labelErrCrucibleAshWeight, textBoxErrCrucibleAshWeight);

            labelAshWeight = CreateLabel("Ash weight");
            textBoxAshWeight = CreateTextBox();
            buttonAshWeight = CreateButton("Calculate", buttonAshWeight_Click);
            AddRow(ashPanel, labelAshWeight, textBoxAshWeight, buttonAshWeight);

            labelAshingCoefficient = CreateLabel("Ashing coefficient");
            textBoxAshingCoefficient = CreateTextBox();
            buttonAshingCoefficient = CreateButton("Calculate", buttonAshingCoefficient_Click);
            AddRow(ashPanel, labelAshingCoefficient, textBoxAshingCoefficient, buttonAshingCoefficient);

            buttonSaveAsh = CreateButton("Save", buttonSaveAsh_Click);
            ashPanel.Children.Add(buttonSaveAsh);

            // Analysis
            var analysisTab = new TabItem { Header = "Analysis" };
            var analysisPanel = CreateTabPanel(analysisTab);
            tabControl.Items.Add(analysisTab);

            checkBoxAnalysis = CreateCheckBox("Analysis completed", checkBoxAnalysis_Click);
            analysisPanel.Children.Add(checkBoxAnalysis);

            labelAnalysisDate = CreateLabel("Analysis date");
            datePickerAnalysisDate = CreateDatePicker();
            AddRow(analysisPanel, labelAnalysisDate, datePickerAnalysisDate);

            labelAnalysisAshWeight = CreateLabel("Ash weight");
            textBoxAnalysisAshWeight = CreateTextBox();
            labelErrAnalysisAshWeight = CreateLabel("±");
            textBoxErrAnalysisAshWeight = CreateTextBox();
            AddRow(analysisPanel, labelAnalysisAshWeight, textBoxAnalysisAshWeight, labelErrAnalysisAshWeight, textBoxErrAnalysisAshWeight);

            labelAnalysisDryWeight = CreateLabel("Dry weight");
            textBoxAnalysisDryWeight = CreateTextBox();
            buttonAnalysisDryWeight = CreateButton("Calculate", buttonAnalysisDryWeight_Click);
            AddRow(analysisPanel, labelAnalysisDryWeight, textBoxAnalysisDryWeight, buttonAnalysisDryWeight);

            labelAnalysisACs = CreateLabel("A Cs-137");
            textBoxAnalysisACs = CreateTextBox();
            buttonAnalysisACs = CreateButton("Calculate", buttonAnalysisACs_Click);
            AddRow(analysisPanel, labelAnalysisACs, textBoxAnalysisACs, buttonAnalysisACs);

            groupBoxTracer1 = CreateGroupBox("Tracer 1", out var tracer1Panel);
            analysisPanel.Children.Add(groupBoxTracer1);
            labelTracer1Name = CreateLabel("Name");
            textBoxTracer1Name = CreateTextBox();
            AddRow(tracer1Panel, labelTracer1Name, textBoxTracer1Name);
            labelTracer1A = CreateLabel("Activity");
            textBoxTracer1A = CreateTextBox();
            AddRow(tracer1Panel, labelTracer1A, textBoxTracer1A);
            labelTracer1AV = CreateLabel("Activity per volume");
            textBoxTracer1AV = CreateTextBox();
            AddRow(tracer1Panel, labelTracer1AV, textBoxTracer1AV);
            labelTracer1V = CreateLabel("Volume");
            textBoxTracer1V = CreateTextBox();
            buttonTracer1V = CreateButton("Calculate", buttonTracer1V_Click);
            AddRow(tracer1Panel, labelTracer1V, textBoxTracer1V, buttonTracer1V);

            groupBoxTracer2 = CreateGroupBox("Tracer 2", out var tracer2Panel);
            analysisPanel.Children.Add(groupBoxTracer2);
            labelTracer2Name = CreateLabel("Name");
            textBoxTracer2Name = CreateTextBox();
            AddRow(tracer2Panel, labelTracer2Name, textBoxTracer2Name);
            labelTracer2A = CreateLabel("Activity");
            textBoxTracer2A = CreateTextBox();
            AddRow(tracer2Panel, labelTracer2A, textBoxTracer2A);
            labelTracer2AV = CreateLabel("Activity per volume");
            textBoxTracer2AV = CreateTextBox();
            AddRow(tracer2Panel, labelTracer2AV, textBoxTracer2AV);
            labelTracer2V = CreateLabel("Volume");
            textBoxTracer2V = CreateTextBox();
            buttonTracer2V = CreateButton("Calculate", buttonTracer2V_Click);
            AddRow(tracer2Panel, labelTracer2V, textBoxTracer2V, buttonTracer2V);

            buttonSaveAnalysis = CreateButton("Save", buttonSaveAnalysis_Click);
            analysisPanel.Children.Add(buttonSaveAnalysis);

            // Transuranium elements
            var tueTab = new TabItem { Header = "TUE" };
            var tuePanel = CreateTabPanel(tueTab);
            tabControl.Items.Add(tueTab);

            checkBoxTue = CreateCheckBox("TUE measurement completed", checkBoxTue_Click);
            checkBoxDone = CreateCheckBox("Done", checkBoxDone_Click);
            AddRow(tuePanel, checkBoxTue, checkBoxDone);

            tabControlTUE = new TabControl { Margin = new Thickness(2) };
            tuePanel.Children.Add(tabControlTUE);

            var puTab = new TabItem { Header = "Pu" };
            var puPanel = CreateTabPanel(puTab);
            tabControlTUE.Items.Add(puTab);

            groupBoxPu1 = CreateGroupBox("Measurement 1", out var pu1Panel);
            puPanel.Children.Add(groupBoxPu1);
            labelDatePu_1 = CreateLabel("Date");
            datePickerDatePu_1 = CreateDatePicker();
            AddRow(pu1Panel, labelDatePu_1, datePickerDatePu_1);
            labelAPu238_1 = CreateLabel("A Pu-238");
            textBoxAPu238_1 = CreateTextBox();
            labelErrAPu238_1 = CreateLabel("±");
            textBoxErrAPu238_1 = CreateTextBox();
            AddRow(pu1Panel, labelAPu238_1, textBoxAPu238_1, labelErrAPu238_1, textBoxErrAPu238_1);
            labelAPu239240_1 = CreateLabel("A Pu-239,240");
            textBoxAPu239240_1 = CreateTextBox();
            labelErrAPu239240_1 = CreateLabel("±");
            textBoxErrAPu239240_1 = CreateTextBox();
            AddRow(pu1Panel, labelAPu239240_1, textBoxAPu239240_1, labelErrAPu239240_1, textBoxErrAPu239240_1);
            labelATracer1_1 = CreateLabel("A tracer 1");
            textBoxATracer1_1 = CreateTextBox();
            labelErrATracer1_1 = CreateLabel("±");
            textBoxErrATracer1_1 = CreateTextBox();
            AddRow(pu1Panel, labelATracer1_1, textBoxATracer1_1, labelErrATracer1_1, textBoxErrATracer1_1);

            groupBoxPu2 = CreateGroupBox("Measurement 2", out var pu2Panel);
            puPanel.Children.Add(groupBoxPu2);
            labelDatePu_2 = CreateLabel("Date");
            datePickerDatePu_2 = CreateDatePicker();
            AddRow(pu2Panel, labelDatePu_2, datePickerDatePu_2);
            labelAPu238_2 = CreateLabel("A Pu-238");
            textBoxAPu238_2 = CreateTextBox();
            labelErrAPu238_2 = CreateLabel("±");
            textBoxErrAPu238_2 = CreateTextBox();
            AddRow(pu2Panel, labelAPu238_2, textBoxAPu238_2, labelErrAPu238_2, textBoxErrAPu238_2);
            labelAPu239240_2 = CreateLabel("A Pu-239,240");
            textBoxAPu239240_2 = CreateTextBox();
            labelErrAPu239240_2 = CreateLabel("±");
            textBoxErrAPu239240_2 = CreateTextBox();
            AddRow(pu2Panel, labelAPu239240_2, textBoxAPu239240_2, labelErrAPu239240_2, textBoxErrAPu239240_2);
            labelATracer1_2 = CreateLabel("A tracer 1");
            textBoxATracer1_2 = CreateTextBox();
            labelErrATracer1_2 = CreateLabel("±");
            textBoxErrATracer1_2 = CreateTextBox();
            AddRow(pu2Panel, labelATracer1_2, textBoxATracer1_2, labelErrATracer1_2, textBoxErrATracer1_2);

            groupBoxPu3 = CreateGroupBox("Measurement 3", out var pu3Panel);
            puPanel.Children.Add(groupBoxPu3);
            labelDatePu_3 = CreateLabel("Date");
            datePickerDatePu_3 = CreateDatePicker();
            AddRow(pu3Panel, labelDatePu_3, datePickerDatePu_3);
            labelAPu238_3 = CreateLabel("A Pu-238");
            textBoxAPu238_3 = CreateTextBox();
            labelErrAPu238_3 = CreateLabel("±");
            textBoxErrAPu238_3 = CreateTextBox();
            AddRow(pu3Panel, labelAPu238_3, textBoxAPu238_3, labelErrAPu238_3, textBoxErrAPu238_3);
            labelAPu239240_3 = CreateLabel("A Pu-239,240");
            textBoxAPu239240_3 = CreateTextBox();
            labelErrAPu239240_3 = CreateLabel("±");
            textBoxErrAPu239240_3 = CreateTextBox();
            AddRow(pu3Panel, labelAPu239240_3, textBoxAPu239240_3, labelErrAPu239240_3, textBoxErrAPu239240_3);
            labelATracer1_3 = CreateLabel("A tracer 1");
            textBoxATracer1_3 = CreateTextBox();
            labelErrATracer1_3 = CreateLabel("±");
            textBoxErrATracer1_3 = CreateTextBox();
            AddRow(pu3Panel, labelATracer1_3, textBoxATracer1_3, labelErrATracer1_3, textBoxErrATracer1_3);

            labelAveragePu = CreateLabel("Average");
            puPanel.Children.Add(labelAveragePu);
            buttonAveragePu238 = CreateButton("A Pu-238", buttonAveragePu238_Click);
            textBoxAveragePu238 = CreateTextBox();
            labelErrAveragePu238 = CreateLabel("±");
            textBoxErrAveragePu238 = CreateTextBox();
            AddRow(puPanel, buttonAveragePu238, textBoxAveragePu238, labelErrAveragePu238, textBoxErrAveragePu238);
            buttonAveragePu239240 = CreateButton("A Pu-239,240", buttonAveragePu239240_Click);
            textBoxAveragePu239240 = CreateTextBox();
            labelErrAveragePu239240 = CreateLabel("±");
            textBoxErrAveragePu239240 = CreateTextBox();
            AddRow(puPanel, buttonAveragePu239240, textBoxAveragePu239240, labelErrAveragePu239240, textBoxErrAveragePu239240);

            var amTab = new TabItem { Header = "Am" };
            var amPanel = CreateTabPanel(amTab);
            tabControlTUE.Items.Add(amTab);

            groupBoxAm1 = CreateGroupBox("Measurement 1", out var am1Panel);
            amPanel.Children.Add(groupBoxAm1);
            labelDateAm_1 = CreateLabel("Date");
            datePickerDateAm_1 = CreateDatePicker();
            AddRow(am1Panel, labelDateAm_1, datePickerDateAm_1);
            labelAAm241_1 = CreateLabel("A Am-241");
            textBoxAAm241_1 = CreateTextBox();
            labelErrAAm241_1 = CreateLabel("±");
            textBoxErrAAm241_1 = CreateTextBox();
            AddRow(am1Panel, labelAAm241_1, textBoxAAm241_1, labelErrAAm241_1, textBoxErrAAm241_1);
            labelATracer2_1 = CreateLabel("A tracer 2");
            textBoxATracer2_1 = CreateTextBox();
            labelErrATracer2_1 = CreateLabel("±");
            textBoxErrATracer2_1 = CreateTextBox();
            AddRow(am1Panel, labelATracer2_1, textBoxATracer2_1, labelErrATracer2_1, textBoxErrATracer2_1);

            groupBoxAm2 = CreateGroupBox("Measurement 2", out var am2Panel);
            amPanel.Children.Add(groupBoxAm2);
            labelDateAm_2 = CreateLabel("Date");
            datePickerDateAm_2 = CreateDatePicker();
            AddRow(am2Panel, labelDateAm_2, datePickerDateAm_2);
            labelAAm241_2 = CreateLabel("A Am-241");
            textBoxAAm241_2 = CreateTextBox();
            labelErrAAm241_2 = CreateLabel("±");
            textBoxErrAAm241_2 = CreateTextBox();
            AddRow(am2Panel, labelAAm241_2, textBoxAAm241_2, labelErrAAm241_2, textBoxErrAAm241_2);
            labelATracer2_2 = CreateLabel("A tracer 2");
            textBoxATracer2_2 = CreateTextBox();
            labelErrATracer2_2 = CreateLabel("±");
            textBoxErrATracer2_2 = CreateTextBox();
            AddRow(am2Panel, labelATracer2_2, textBoxATracer2_2, labelErrATracer2_2, textBoxErrATracer2_2);

            groupBoxAm3 = CreateGroupBox("Measurement 3", out var am3Panel);
            amPanel.Children.Add(groupBoxAm3);
            labelDateAm_3 = CreateLabel("Date");
            datePickerDateAm_3 = CreateDatePicker();
            AddRow(am3Panel, labelDateAm_3, datePickerDateAm_3);
            labelAAm241_3 = CreateLabel("A Am-241");
            textBoxAAm241_3 = CreateTextBox();
            labelErrAAm241_3 = CreateLabel("±");
            textBoxErrAAm241_3 = CreateTextBox();
            AddRow(am3Panel, labelAAm241_3, textBoxAAm241_3, labelErrAAm241_3, textBoxErrAAm241_3);
            labelATracer2_3 = CreateLabel("A tracer 2");
            textBoxATracer2_3 = CreateTextBox();
            labelErrATracer2_3 = CreateLabel("±");
            textBoxErrATracer2_3 = CreateTextBox();
            AddRow(am3Panel, labelATracer2_3, textBoxATracer2_3, labelErrATracer2_3, textBoxErrATracer2_3);

            labelAverageAm = CreateLabel("Average");
            amPanel.Children.Add(labelAverageAm);
            buttonAverageAm241 = CreateButton("A Am-241", buttonAverageAm241_Click);
            textBoxAverageAm241 = CreateTextBox();
            labelErrAverageAm241 = CreateLabel("±");
            textBoxErrAverageAm241 = CreateTextBox();
            AddRow(amPanel, buttonAverageAm241, textBoxAverageAm241, labelErrAverageAm241, textBoxErrAverageAm241);

            buttonSaveTue = CreateButton("Save", buttonSaveTue_Click);
            tuePanel.Children.Add(buttonSaveTue);

            // Bottom bar
            var bottomPanel = new WrapPanel { Margin = new Thickness(2) };
            Grid.SetRow(bottomPanel, 1);
            Grid.SetColumnSpan(bottomPanel, 2);
            root.Children.Add(bottomPanel);

            labelNN = CreateLabel("No.");
            labelNNDef = CreateLabel(string.Empty);
            buttonNN = CreateButton("No.", buttonNN_Click);
            labelElement = CreateLabel(string.Empty);
            // The spectrum chart follows the properties that GetResult sets.
            var chartSpectrum = new CartesianChart { Width = 400, Height = 150, Margin = new Thickness(2) };
            chartSpectrum.SetBinding(CartesianChart.SeriesProperty, new Binding("SeriesCollection"));
            var axisX = new Axis();
            BindingOperations.SetBinding(axisX, Axis.LabelsProperty, new Binding("Labels"));
            chartSpectrum.AxisX.Add(axisX);
            var axisY = new Axis();
            BindingOperations.SetBinding(axisY, Axis.LabelFormatterProperty, new Binding("YFormatter"));
            chartSpectrum.AxisY.Add(axisY);
            buttonAddSample = CreateButton("Add sample", buttonAddSample_Click);
            buttonDeleteSample = CreateButton("Delete sample", buttonDeleteSample_Click);
            buttonSaveSamples = CreateButton("Save samples", buttonSaveSamples_Click);
            buttonOneReport = CreateButton("Sample report", buttonOneReport_Click);
            buttonOtherReport = CreateButton("Report", buttonReport_Click);
            buttonExport = CreateButton("Export", buttonExport_Click);

            bottomPanel.Children.Add(labelNN);
            bottomPanel.Children.Add(labelNNDef);
            bottomPanel.Children.Add(buttonNN);
            bottomPanel.Children.Add(labelElement);
            bottomPanel.Children.Add(chartSpectrum);
            bottomPanel.Children.Add(buttonAddSample);
            bottomPanel.Children.Add(buttonDeleteSample);
            bottomPanel.Children.Add(buttonSaveSamples);
            bottomPanel.Children.Add(buttonOneReport);
            bottomPanel.Children.Add(buttonOtherReport);
            bottomPanel.Children.Add(buttonExport);

            Content = root;
        }

        private static StackPanel CreateTabPanel(TabItem tab)
        {
            // Only vertical scrolling is enabled. The horizontal bar keeps the ScrollViewer
            // default, so a row wider than the tab is cut off rather than scrolled.
            var panel = new StackPanel { Margin = new Thickness(4) };
            // Each tab's fields sit in a scroll viewer so the long Cs and TUE forms stay reachable
            // on short windows.
            tab.Content = new ScrollViewer { Content = panel, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
            return panel;
        }

        /// <summary>
        /// The caller adds rows to the returned inner panel, not to the group box itself.
        /// </summary>
        private static GroupBox CreateGroupBox(string header, out StackPanel panel)
        {
            panel = new StackPanel();
            return new GroupBox { Header = header, Content = panel, Margin = new Thickness(2) };
        }

        private static Label CreateLabel(string text)
        {
            // MinWidth keeps the bottom-bar labels created with an empty string from collapsing to
            // zero width before their text is set.
            return new Label { Content = text, MinWidth = 30 };
        }

        private static TextBox CreateTextBox()
        {
            return new TextBox { MinWidth = 120, Margin = new Thickness(2), VerticalContentAlignment = VerticalAlignment.Center };
        }

        private static DatePicker CreateDatePicker()
        {
            return new DatePicker { MinWidth = 120, Margin = new Thickness(2) };
        }

        private static Button CreateButton(string text, RoutedEventHandler click)
        {
            var button = new Button { Content = text, Margin = new Thickness(2), Padding = new Thickness(6, 2, 6, 2) };
            button.Click += click;
            return button;
        }

        private static CheckBox CreateCheckBox(string text, RoutedEventHandler click)
        {
            var checkBox = new CheckBox { Content = text, Margin = new Thickness(2) };
            checkBox.Click += click;
            return checkBox;
        }

        /// <summary>
        /// Elements are laid out left to right in the order given, so label, value, "±", error
        /// keeps that order on screen.
        /// </summary>
        private static void AddRow(Panel panel, params UIElement[] elements)
        {
            var row = new StackPanel { Orientation = Orientation.Horizontal };
            // WPF allows each element only one parent, so every control passed here must be new
            // and not already placed in another panel.
            foreach (var element in elements)
            {
                row.Children.Add(element);
            }
            // The row is attached only after it is filled. A call with no elements still adds an
            // empty row.
            panel.Children.Add(row);
        }
    }
}
