using BPM.ForecastMethod;
using Xunit;

namespace BPM.MA.Tests
{
    public class ForecastTests
    {
        /// <summary>Forecast as the analysis window does it for its trend method (methodNum 0..4).</summary>
        private static double Forecast(int methodNum, params double[] values)
        {
            ForecastParm parm = new ForecastParm { InitValue = values };
            switch (methodNum)
            {
                case 0: return new ForecastFactory(new SingleAverage(), parm).GetResult();
                // These weights add up to 1, so the divisor is 1.0.
                case 1: parm.InitPower = new[] { 0.2, 0.3, 0.5 }; return new ForecastFactory(new PowerAverage(), parm).GetResult();
                case 2: parm.MoveStep = 2; return new ForecastFactory(new MoveAverage(), parm).GetResult();
                // 0.2 * 121 + 0.8 * 105 = 24.2 + 84 = 108.2.
                case 3: parm.FlatnessQuotiety = 0.2; parm.PreviousForecastValue = 105; return new ForecastFactory(new IndexSmooth(), parm).GetResult();
                default: return new ForecastFactory(new LineTrend(), parm).GetResult();
            }
        }

        [Theory]
        [InlineData(0, 110.33)] // (100 + 110 + 121) / 3
        [InlineData(1, 113.50)] // (0.2*100 + 0.3*110 + 0.5*121) / 1.0
        [InlineData(2, 115.50)] // (110 + 121) / 2
        [InlineData(3, 108.20)] // 0.2*121 + 0.8*105
        [InlineData(4, 131.33)] // x = 89.33 + 10.5 t, t = 4
        public void EachMethodForecastsTheNextPeriod(int methodNum, double expected)
        {
            // Compared to 2 decimal places.
            Assert.Equal(expected, Forecast(methodNum, 100, 110, 121), 2);
        }

        [Fact]
        public void InputsTheConditionWindowGivesStayFinite()
        {
            // The step is 0 when the method is chosen: all periods are averaged.
            Assert.Equal(110.33, new ForecastFactory(new MoveAverage(), new ForecastParm { InitValue = new double[] { 100, 110, 121 } }).GetResult(), 2);
            // Weights left at the default 0.1 equal the simple average; all-zero weights give 0.
            Assert.Equal(110.33, new ForecastFactory(new PowerAverage(), new ForecastParm { InitValue = new double[] { 100, 110, 121 }, InitPower = new[] { 0.1, 0.1, 0.1 } }).GetResult(), 2);
            // With zero weights the result is 0 rather than a division by a zero weight total.
            Assert.Equal(0, new ForecastFactory(new PowerAverage(), new ForecastParm { InitValue = new double[] { 100, 110, 121 }, InitPower = new[] { 0.0, 0.0, 0.0 } }).GetResult());
            // No dimension chosen: one column "值", whose value the trend repeats.
            Assert.Equal(50, Forecast(4, 50));
        }
    }
}
