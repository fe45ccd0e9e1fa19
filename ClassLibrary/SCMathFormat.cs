/*
 * Parses user-entered strings into numbers and returns 0 whenever parsing fails, including on null
 * input, so callers cannot tell a bad string from a real zero.
 */
using System;

namespace ClassLibrary
{
    /// <summary>
    ///人民币字符串转为decimal型
    /// </summary>
    public class SCMathFormat
    {
        #region 方法
        //人民币字符串转为decimal型
        public static decimal getCnMoneyAmount(string strAmountIn)
        {
            decimal backvalue = 0;
            try
            {
                // Every yen sign is removed before parsing with the current culture, so under a
                // culture that groups with commas, "¥1,234.50" gives 1234.50.
                if (strAmountIn.Contains("¥"))
                {
                    backvalue = Convert.ToDecimal(strAmountIn.Replace("¥", ""));
                }
                else
                {
                    backvalue = Convert.ToDecimal(strAmountIn);
                }
            }
            catch
            {

            }
            return backvalue;
        }

        //简便百分比字符串转小数
        public static decimal getPercentAmount(string strAmountIn)
        {
            decimal backvalue = 0;
            try
            {
                if (strAmountIn.Contains("%"))
                {
                    // Only the last character is cut off. So "12.5%" gives 0.125, but "%12"
                    // becomes "%1", fails to parse and returns 0.
                    backvalue = Convert.ToDecimal(strAmountIn.Substring(0, strAmountIn.Length - 1)) / 100;
                }
                else
                {
                    backvalue = Convert.ToDecimal(strAmountIn);
                }
            }
            catch
            {

            }
            return backvalue;
        }

        //将字符串转换为10进位制
        public static decimal getDecimalAmount(string strAmountIn)
        {

            decimal retValue = 0;
            try
            {
                retValue = Convert.ToDecimal(strAmountIn);
            }
            catch
            {
            }
            return retValue;
        }

        public static int getIntValue(string strAmountIn)
        {
            int retValue = 0;
            try
            {
                // Text with a fraction such as "12.5", or a value beyond the Int32 range, throws
                // inside and yields 0.
                retValue = Convert.ToInt32(strAmountIn);
            }
            catch
            {
            }
            return retValue;
        }
        #endregion
    }
}
