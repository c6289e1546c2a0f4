/*
 * Converts a spectrum file to text with the external xyconv.exe, parses the energy and count
 * pairs, and keeps up to 512 counts between 4000 and 6555 among the first 1024 points, padding
 * with zeros to 512. It sets SeriesCollection, YFormatter, Labels and DataContext on the window to
 * draw them, then returns the result of NS_MLP_512_8_2 on those 512 counts. Any failure returns
 * the error text with "0".
 */
using LiveCharts;
using LiveCharts.Wpf;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace RadioChem
{
    /// <summary>
    /// Логика взаимодействия для MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {

        /// <summary>
        /// Returns either the tuple from NS_MLP_512_8_2 or ("Ошибка чтения файла!", "0"), because
        /// every exception inside the try is caught.
        /// </summary>
        public (string, string) GetResult(string filePath)
        {
            // A relative path, so it resolves against the process's current directory.
            string outputFilePath = "output.csv";

            List<double> counts = new List<double>();
            List<double> kev = new List<double>();
            List<string> roi = new List<string>();
            string[] roiValues = Array.Empty<string>();

            try
            {
                // Удаляем output.csv прошлого спектра: неудачная конвертация его не перезапишет
                File.Delete(outputFilePath);

                ProcessStartInfo start = new ProcessStartInfo
                {
                    FileName = "xyconv.exe",
                    Arguments = $"-t canberra_cnf \"{filePath}\" \"{outputFilePath}\"",
                    UseShellExecute = false,
                    CreateNoWindow = true
                };

                // Blocks until the converter exits. Success is judged afterwards only by whether
                // output.csv exists.
                using (Process process = Process.Start(start))
                {
                    process.WaitForExit();
                }

                if (File.Exists(outputFilePath))
                {
                    using (StreamReader reader = new StreamReader(outputFilePath))
                    {
                        string line = reader.ReadLine();
                        while (line != null)
                        {
                            // Blank lines and lines starting with '#' are skipped. A data line
                            // shorter than 12 characters makes Remove throw, which lands in the
                            // catch.
                            if (line != string.Empty && line[0] != '#')
                            {
                                // Each data line holds the energy in its first 11 characters and
                                // the count after column 12, both with a dot separator.
                                bool kevParsed = double.TryParse(line.Remove(11), NumberStyles.Float, CultureInfo.InvariantCulture, out double energy);
                                line = line.Remove(0, 12);

                                // A line is kept only when both numbers parse, so kev[i] and
                                // counts[i] stay paired.
                                if (kevParsed && double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out double count))
                                {
                                    kev.Add(energy);
                                    counts.Add(count);
                                }
                            }


                            line = reader.ReadLine();
                        }
                    }
                }
                else
                {
                    return ("Ошибка чтения файла!", "0");
                }


                List<double> roiKev = new List<double>();
                // This needs at least 1024 parsed pairs. Fewer makes the indexer throw, which also
                // ends up in the catch.
                for (int i = 0; i < 1024; i++)
                {
                    // Only energies from 4000 to 6555 inclusive are kept, in file order, capped at
                    // 512.
                    if (kev[i] >= 4000 && kev[i] <= 6555 && roi.Count < 512)
                    {
                        roi.Add(counts[i].ToString());
                        roiKev.Add(kev[i]);
                    }
                }

                if (roi.Count < 512)
                {
                    // Each padded slot gets count 0 and an energy 5 above the previous label. For
                    // example, a last kept energy of 6550 yields labels 6555, 6560 and so on. If
                    // no point was kept, Last() throws and the catch returns the error.
                    for (int i = roi.Count; i < 512; i++)
                    {
                        roi.Add("0");
                        roiKev.Add(roiKev.Last() + 5);
                    }
                }

                roiValues = roi.ToArray();
                double[] chartValues = new double[512];

                // The counts are parsed back from the strings stored in roi. Both ToString and
                // Parse use the current culture, so the round trip matches.
                for (int i = 0; i < roiValues.Length; i++)
                {
                    chartValues[i] = Double.Parse(roiValues[i]);
                }

                SeriesCollection = new SeriesCollection
                {
                    new LineSeries
                    {
                        Title = "",
                        Values = new ChartValues<double>(chartValues),
                        PointGeometry = null
                    },
                };

                YFormatter = value => value.ToString();
                // Gives one axis label for each of the 512 chart points, in the same order as the
                // values.
                Labels = roiKev.Select(x => x.ToString()).ToArray();

                // Rebinds the window to itself so the chart picks up the new series and labels.
                DataContext = this;

            }
            catch
            {
                return ("Ошибка чтения файла!", "0");

            }


            double[] N = new double[512];

            // After the try completes, roi has been capped and padded to exactly 512 entries.
            if (roiValues.Length >= 512)
            {
                for (int c = 0; c < 512; c++)
                {
                    N[c] = Double.Parse(roiValues[c]);
                }
            }
            else
            {
                return ("Ошибка чтения файла!", "0");
            }
            // N keeps the chart order, lowest energy first.
            return NS_MLP_512_8_2(N);         
        }
    }
}
