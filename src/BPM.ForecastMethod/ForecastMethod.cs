/*
 * Computes a forecast for the period after a series of actual values. ForecastParm carries the
 * series together with the settings of every method. Each IForecastMethod implementation reads
 * only the fields its formula needs and keeps no state, so one instance can serve any number of
 * calls. ForecastFactory binds one method to one parameter object, and its GetResult hands that
 * object to the method.
 */
namespace BPM.ForecastMethod
{
    /// <summary>
    /// 趋势预测的参数
    /// </summary>
    public class ForecastParm
    {
        /// <summary>
        /// 各期的实际值（按时间顺序）。调用方至少给一期：条件窗口没选维度时也补一列"值"
        /// </summary>
        public double[] InitValue { get; set; }

        /// <summary>
        /// 加权平均法的各期权值（与实际值逐期对应，个数可以不同）
        /// </summary>
        public double[] InitPower { get; set; }

        /// <summary>
        /// 移动平均法的步长（取最后几期）
        /// </summary>
        public int MoveStep { get; set; }

        /// <summary>
        /// 指数平滑法的平滑系数
        /// </summary>
        public double FlatnessQuotiety { get; set; }

        /// <summary>
        /// 指数平滑法的上期预测值
        /// </summary>
        public double PreviousForecastValue { get; set; }
    }

    /// <summary>
    /// 预测方法
    /// </summary>
    public interface IForecastMethod
    {
        /// <summary>
        /// 按参数求下一期的预测值
        /// </summary>
        double GetResult(ForecastParm parm);
    }

    /// <summary>
    /// 预测：用指定的方法和参数求下一期的预测值
    /// </summary>
    public class ForecastFactory
    {
        private readonly IForecastMethod method;
        private readonly ForecastParm parm;

        /// <summary>
        /// Keeps the parameter object by reference, so property changes made after construction are
        /// seen by the next GetResult call.
        /// </summary>
        public ForecastFactory(IForecastMethod method, ForecastParm parm)
        {
            this.method = method;
            this.parm = parm;
        }

        /// <summary>
        /// 下一期的预测值
        /// </summary>
        public double GetResult()
        {
            return method.GetResult(parm);
        }
    }

    /// <summary>
    /// 简单平均法：各期实际值的平均数
    /// </summary>
    public class SingleAverage : IForecastMethod
    {
        public double GetResult(ForecastParm parm)
        {
            double sum = 0;
            foreach (double value in parm.InitValue)
            {
                sum += value;
            }
            // Division in double arithmetic gives NaN, not an exception, when InitValue is empty.
            return sum / parm.InitValue.Length;
        }
    }

    /// <summary>
    /// 加权平均法：Σ(权值×实际值) / Σ权值，取两者都有的期数；权值合计为 0 时为 0
    /// </summary>
    public class PowerAverage : IForecastMethod
    {
        public double GetResult(ForecastParm parm)
        {
            double sum = 0;
            double power = 0;
            // Example: values 10, 20, 30 with weights 1, 2 give (1×10 + 2×20) / 3 = 50/3 ≈ 16.67;
            // the third value has no weight and is skipped.
            for (int i = 0; i < parm.InitValue.Length && i < parm.InitPower.Length; i++)
            {
                sum += parm.InitPower[i] * parm.InitValue[i];
                power += parm.InitPower[i];
            }
            return power == 0 ? 0 : sum / power;
        }
    }

    /// <summary>
    /// 移动平均法：最后 MoveStep 期实际值的平均数；步长不大于 0 或超过期数时取全部各期（选此方法时步长为 0）
    /// </summary>
    public class MoveAverage : IForecastMethod
    {
        public double GetResult(ForecastParm parm)
        {
            int count = parm.InitValue.Length;
            // Example: values 4, 6, 8, 10 with MoveStep 2 start the loop at index 2 and give
            // (8+10)/2 = 9; MoveStep 0 or 5 uses all four and gives 7.
            int step = parm.MoveStep <= 0 || parm.MoveStep > count ? count : parm.MoveStep;
            double sum = 0;
            for (int i = count - step; i < count; i++)
            {
                sum += parm.InitValue[i];
            }
            return sum / step;
        }
    }

    /// <summary>
    /// 指数平滑法：平滑系数×最后一期实际值 + (1-平滑系数)×上期预测值
    /// </summary>
    public class IndexSmooth : IForecastMethod
    {
        public double GetResult(ForecastParm parm)
        {
            // An empty InitValue makes this index -1 and throws IndexOutOfRangeException.
            double last = parm.InitValue[parm.InitValue.Length - 1];
            // Example: coefficient 0.3, last value 10 and previous forecast 8 give 0.3×10 + 0.7×8
            // = 8.6.
            return parm.FlatnessQuotiety * last + (1 - parm.FlatnessQuotiety) * parm.PreviousForecastValue;
        }
    }

    /// <summary>
    /// 直线趋势法：以期次 1..n 为自变量做最小二乘直线，外推到第 n+1 期；只有一期时为该期实际值
    /// </summary>
    public class LineTrend : IForecastMethod
    {
        public double GetResult(ForecastParm parm)
        {
            int count = parm.InitValue.Length;
            // Periods numbered 1..n are centred on their mean, so the slope is Σ(t−t̄)(x−x̄) /
            // Σ(t−t̄)² with no separate intercept.
            double meanT = (count + 1) / 2.0;
            double meanX = 0;
            foreach (double value in parm.InitValue)
            {
                meanX += value;
            }
            meanX /= count;

            double sxy = 0;
            double sxx = 0;
            for (int i = 0; i < count; i++)
            {
                double t = i + 1 - meanT;
                sxy += t * (parm.InitValue[i] - meanX);
                sxx += t * t;
            }
            // With one period the only centred t is 0 and sxx is 0, so the slope is forced to 0
            // instead of dividing 0 by 0.
            double slope = count == 1 ? 0 : sxy / sxx;
            // Period n+1 lies (n+1)/2 above the mean period. Example: 2, 4, 6 give meanT 2, meanX
            // 4, sxy 4, sxx 2, slope 2, forecast 4 + 2×2 = 8.
            return meanX + slope * (count + 1 - meanT);
        }
    }
}
