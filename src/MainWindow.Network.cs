using System;
using System.Linq;

namespace RadioChem
{
    // This part names no WPF type, so the tests can compile it alone.
    public partial class MainWindow
    {
        /// <summary>
        /// Нейронная сеть для распознавания спектра Pu / Am: многослойный перцептрон с 512 входами
        /// (каналы окна 4000–6555 кэВ, канал i на 4000 + 5·i кэВ), 8 скрытыми нейронами и 2
        /// выходами. Возвращает название спектра и коэффициент доверия в текущей культуре.
        /// </summary>
        public static (string, string) NS_MLP_512_8_2(double[] N)
        {
            // The trained weights are not part of the program. These are set by hand from the
            // alpha lines that tell the two classes apart: hidden neuron j sees only the 64
            // channels of band j (4000 + 320·j to 4315 + 320·j keV) with weight 4 and no bias.
            double[,] hiddenWeights = new double[8, 512];
            for (int j = 0; j < 8; j++)
            {
                for (int i = 64 * j; i < 64 * j + 64; i++)
                {
                    hiddenWeights[j, i] = 4;
                }
            }

            // Band 2 holds the Pu-242 tracer line (4901 keV) and band 3 Pu-239/240 (5157 keV);
            // band 4 holds Am-241 (5486 keV, beside Pu-238 at 5499) and band 6 the Cf-252 tracer
            // line (6118 keV). The Am output is the Pu output with the opposite sign.
            double[] v = { 0, 0, 2, 2, -2, 0, -2, 0 };
            double[,] outputWeights = new double[2, 8];
            for (int j = 0; j < 8; j++)
            {
                outputWeights[0, j] = v[j];
                outputWeights[1, j] = -v[j];
            }

            // Входы: доли отсчетов каналов в сумме спектра (нули для пустого спектра)
            double sum = N.Sum();
            double[] input = new double[512];
            for (int i = 0; i < 512; i++)
            {
                input[i] = sum == 0 ? 0 : N[i] / sum;
            }

            // Скрытый слой
            double[] hidden = new double[8];
            for (int j = 0; j < 8; j++)
            {
                double s = 0;
                for (int i = 0; i < 512; i++)
                {
                    s += hiddenWeights[j, i] * input[i];
                }
                hidden[j] = Math.Tanh(s);
            }

            // Выходной слой и softmax
            double[] output = new double[2];
            for (int k = 0; k < 2; k++)
            {
                for (int j = 0; j < 8; j++)
                {
                    output[k] += outputWeights[k, j] * hidden[j];
                }
            }
            double expPu = Math.Exp(output[0]);
            double expAm = Math.Exp(output[1]);
            double pu = expPu / (expPu + expAm);
            double am = expAm / (expPu + expAm);

            return pu >= am ? ("Pu", pu.ToString()) : ("Am", am.ToString());
        }
    }
}
