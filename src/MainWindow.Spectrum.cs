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
        /// Converts the spectrum with xyconv.exe, reads energy/count pairs, keeps 512 channels in
        /// the 4000–6555 window and plots them. Every failure returns the same error text with "0".
        /// </summary>
        public (string, string) GetResult(string filePath)
        {
            string outputFilePath = "output.csv";

            List<double> counts = new List<double>();
            List<double> kev = new List<double>();
            List<string> rm = new List<string>(); // ROI
            string[] rm_list = Array.Empty<string>();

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
                            if (line != string.Empty && line[0] != '#')
                            {
                                double kev_tmp = 0.0;
                                // Each data line holds the energy in its first 11 characters and
                                // the count after column 12, both with a dot separator.
                                bool kevParsed = double.TryParse(line.Remove(11), NumberStyles.Float, CultureInfo.InvariantCulture, out kev_tmp);
                                // A line shorter than 12 characters makes Remove throw, and the
                                // catch below turns that into the read-error result.
                                line = line.Remove(0, 12);
                                double count_tmp = 0.0;

                                // A line is kept only when both numbers parse, so kev[i] and
                                // counts[i] stay paired.
                                if (kevParsed && double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out count_tmp))
                                {
                                    kev.Add(kev_tmp);
                                    counts.Add(count_tmp);
                                }
                            }


                            line = reader.ReadLine();
                        }
                        reader.Close();
                    }
                }
                else
                {
                    return ("Ошибка чтения файла!", $"0");
                }


                List<double> RMKev = new List<double>();
                // This needs at least 1024 parsed pairs. Fewer makes the indexer throw, which also
                // ends up in the catch.
                for (int i = 0; i < 1024; i++)
                {
                    // Only the first 512 channels inside the window are kept, in file order.
                    if (kev[i] >= 4000 && kev[i] <= 6555 && rm.Count < 512)
                    {
                        rm.Add(counts[i].ToString());
                        RMKev.Add(kev[i]);
                    }
                }

                if (rm.Count < 512)
                {
                    for (int i = rm.Count; i < 512; i++)
                    {
                        rm.Add("0");
                        // Missing channels are padded with zero counts and labelled 5 apart, e.g.
                        // 6550 then 6555, 6560. If no channel fell in the window, Last() throws.
                        RMKev.Add(RMKev.Last() + 5);
                    }
                }

                rm_list = rm.ToArray();
                double[] chatValues = new double[512];

                for (int i = 0; i < rm_list.Length; i++)
                {
                    chatValues[i] = Double.Parse(rm_list[i]);
                }

                var chart = new ChartValues<double>(chatValues);
                SeriesCollection = new SeriesCollection
                {
                    new LineSeries
                    {
                        Title = "",
                        Values = chart,
                        PointGeometry = null
                    },
                };

                YFormatter = value => (value).ToString();
                Labels = RMKev.Select(x => x.ToString()).ToArray();

                DataContext = this;

            }
            catch
            {
                return ("Ошибка чтения файла!", "0");

            }


            int j = 0;

            double[] N = new double[512];
            int n = 0;

            if (rm_list.Length >= 512)
            {
                for (int c = 0; c < 512; c++)
                {
                    N[n++] = Double.Parse(rm_list[j++]);
                }
            }
            else
            {
                return ("Ошибка чтения файла!", $"0");
            }
            // Exactly 512 channels are passed, in the same order as the chart.
            return NS_MLP_512_8_2(N);         
        }
    }
}
