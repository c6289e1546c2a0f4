/*
 * Checks Sample's derived values by setting its inputs and calling the Get methods in the order
 * the form's Calculate buttons would. Later steps read results of earlier ones, so reordering
 * calls changes the figures. Assertions compare doubles exactly, so each expected value is the
 * rounded figure the method stores.
 */
using Xunit;

namespace RadioChem.Tests
{
    /// <summary>
    /// The calculations that the form's Calculate buttons run through Sample, in the order the
    /// buttons set the inputs.
    /// </summary>
    public class SampleTests
    {
        [Fact]
        public void Drying_GivesRawAndDryWeightAndCoefficient()
        {
            Sample sample = new Sample();
            sample.ContainerRawWeight = 1.234;
            sample.ContainerWeight = 0.5;
            // Raw weight is container-with-sample minus container: 1.234 − 0.5 = 0.734, expected
            // as 0.73.
            sample.GetRawWeight();
            sample.ContainerDryWeight = 0.9;
            sample.GetDryWeight();
            // The coefficient uses the already rounded raw weight: 0.4 / 0.73 ≈ 0.54795, expected
            // as 0.5479. Dividing by 0.734 would give about 0.5450 instead.
            sample.GetDryingCoefficient();

            Assert.Equal(0.73, sample.RawWeight);
            Assert.Equal(0.4, sample.DryWeight);
            Assert.Equal(0.5479, sample.DryingCoefficient);
        }

        [Fact]
        public void Cs137_GivesAverageAndUncertainty()
        {
            Sample sample = new Sample();
            sample.ACs137_1 = 10;
            sample.ACs137_2 = 12;
            sample.ACs137_3 = 14;
            // The readings 10, 12 and 14 average to 12. The expected 2.37 is the uncertainty the
            // method derives from their spread.
            sample.GetAvgCs137();

            Assert.Equal(12, sample.AverageCs137);
            Assert.Equal(2.37, sample.UCs137);
        }

        [Fact]
        public void Ashing_GivesDryAndAshWeightAndCoefficient()
        {
            Sample sample = new Sample();
            sample.CrucibleDryWeight = 1.2;
            sample.CrucibleWeight = 0.2;
            sample.GetAshingDryWeight();
            sample.CrucibleAshWeight = 0.25;
            sample.GetAshWeight();
            // Ashing mirrors drying with the crucible: 1.2 − 0.2 = 1.0 dry, 0.25 − 0.2 = 0.05 ash,
            // and 0.05 / 1.0 = 0.05 for the coefficient.
            sample.GetAshingCoefficient();

            Assert.Equal(1.0, sample.AshingDryWeight);
            Assert.Equal(0.05, sample.AshWeight);
            Assert.Equal(0.05, sample.AshingCoefficient);
        }

        [Fact]
        public void Analysis_GivesDryWeightAndCs137Activity()
        {
            Sample sample = new Sample();
            sample.AshingCoefficient = 0.05;
            sample.AverageCs137 = 120;
            sample.AnalysisAshWeight = 0.1;
            // Ash weight over the ashing coefficient gives 0.1 / 0.05 = 2.0, so AshingCoefficient
            // must be set before this call.
            sample.GetAnalysisDryWeight();
            sample.GetAnalysisACs137();

            Assert.Equal(2.0, sample.AnalysisDryWeight);
            Assert.Equal(0.24, sample.AnalysisACs137);
        }

        [Fact]
        public void TracerVolume_IsActivityOverVolumeActivity()
        {
            // Tracer activity over activity per volume: 50 / 20 = 2.5.
            Assert.Equal(2.5, new Sample().GetVolume(50, 20));
        }

        [Fact]
        public void TueAverages_PairPuWithTracer1AndAmWithTracer2()
        {
            Sample sample = new Sample();
            sample.ATracer1_1 = 10;
            sample.ATracer1_2 = 12;
            sample.ATracer1_3 = 14;
            sample.ErrATracer1_1 = 1;
            sample.ErrATracer1_2 = 1;
            sample.ErrATracer1_3 = 1;
            sample.ATracer2_1 = 5;
            sample.ATracer2_2 = 5;
            sample.ATracer2_3 = 5;
            sample.ErrATracer2_1 = 0.5;
            sample.ErrATracer2_2 = 0.5;
            // Tracer 1 repeats the Pu-238 readings while tracer 2 stays flat at 5 ± 0.5, so the
            // two tracers lead to different uncertainties and a swapped pairing fails the asserts.
            sample.ErrATracer2_3 = 0.5;

            sample.APu238_1 = 10;
            sample.APu238_2 = 12;
            sample.APu238_3 = 14;
            sample.ErrAPu238_1 = 1;
            sample.ErrAPu238_2 = 1;
            sample.ErrAPu238_3 = 1;
            // Each average runs only after all tracer fields are set, because it reads its
            // tracer's three readings and errors.
            sample.GetAvgPu238();

            sample.APu239240_1 = 20;
            sample.APu239240_2 = 22;
            sample.APu239240_3 = 24;
            sample.ErrAPu239240_1 = 1;
            sample.ErrAPu239240_2 = 1;
            sample.ErrAPu239240_3 = 1;
            sample.GetAvgPu239240();

            sample.AAm241_1 = 10;
            sample.AAm241_2 = 12;
            sample.AAm241_3 = 14;
            sample.ErrAAm241_1 = 1;
            sample.ErrAAm241_2 = 1;
            sample.ErrAAm241_3 = 1;
            sample.GetAvgAm241();

            // With the other tracer the uncertainties would be 8.54 for Pu-239+240 and 5.4 for Am-241.
            Assert.Equal(12, sample.AveragePu238);
            Assert.Equal(5.4, sample.UPu238);
            Assert.Equal(22, sample.AveragePu239240);
            Assert.Equal(7.97, sample.UPu239240);
            Assert.Equal(12, sample.AverageAm241);
            // Pu-238 and Am-241 share the readings 10, 12, 14 ± 1 yet expect 5.4 and 5.66. The gap
            // comes only from pairing with tracer 1 versus tracer 2.
            Assert.Equal(5.66, sample.UAm241);
        }
    }
}
