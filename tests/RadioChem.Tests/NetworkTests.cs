/*
 * Checks that NS_MLP_512_8_2 names a synthetic spectrum by the bands its peaks fall in, and that
 * an empty spectrum ties at 0.5 and goes to Pu.
 */
using System;
using Xunit;

namespace RadioChem.Tests
{
    public class NetworkTests
    {
        // 512 channels from 4000 keV, 5 keV apart: a flat background of 1 count and Gaussian peaks.
        private static double[] Spectrum(params double[] peakEnergies)
        {
            double[] counts = new double[512];
            for (int i = 0; i < 512; i++)
            {
                counts[i] = 1;
                foreach (double energy in peakEnergies)
                {
                    // Peak channel: 4901 keV gives (4901 − 4000) / 5 = 180.2, inside band 2
                    // (channels 128–191), and the Gaussian width is 3 channels.
                    double channel = (energy - 4000) / 5;
                    counts[i] += 1000 * Math.Exp(-Math.Pow(i - channel, 2) / (2 * 3 * 3));
                }
            }
            return counts;
        }

        [Theory]
        [InlineData("Pu", 4901, 5157)]
        [InlineData("Am", 5486, 6118)]
        public void RecognisesSpectrum(string expected, double line1, double line2)
        {
            (string name, string confidence) = MainWindow.NS_MLP_512_8_2(Spectrum(line1, line2));

            Assert.Equal(expected, name);
            Assert.True(double.Parse(confidence) > 0.9);
        }

        [Fact]
        public void EmptySpectrum_IsATieGivenToPu()
        {
            (string name, string confidence) = MainWindow.NS_MLP_512_8_2(new double[512]);

            Assert.Equal("Pu", name);
            // With a zero sum every input is 0, so each hidden value and output is 0 and softmax
            // gives 0.5 each; pu >= am then picks Pu.
            Assert.Equal(0.5, double.Parse(confidence));
        }
    }
}
