/*
 * Converts raw database column values to primitive types, returning the type's default instead of
 * throwing when a column holds DBNull.Value. Every method follows the same two steps: a reference
 * check against DBNull.Value, then the matching Convert call, so a plain null also ends up as the
 * default through Convert.
 */
using System;

namespace ClassLibrary
{
    /// <summary>
    /// 当数据库相应的列值为空时，确保程序能获取默认值
    /// </summary>
    public class DBDefaultValue
    {
        /// <summary>
        /// Returns 0 for DBNull. A value outside the Int32 range raises OverflowException and
        /// non-numeric text raises FormatException, and neither is caught here.
        /// </summary>
        public static int AsInt(Object value)
        {
            if (value == DBNull.Value)
            {
                return default(int);
            }
            return Convert.ToInt32(value);
        }

        public static decimal AsDecimal(Object value)
        {
            if (value == DBNull.Value)
            {
                return default(decimal);
            }
            return Convert.ToDecimal(value);
        }

        /// <summary>
        /// Follows the same pattern as AsInt, but Convert.ToInt16 overflows above 32767, so a
        /// column value of 40000 throws.
        /// </summary>
        public static short AsShort(Object value)
        {
            if (value == DBNull.Value)
            {
                return default(Int16);
            }
            return Convert.ToInt16(value);
        }

        public static long AsLong(Object value)
        {
            if (value == DBNull.Value)
            {
                return default(Int64);
            }
            return Convert.ToInt64(value);
        }

        public static bool AsBool(Object value)
        {
            if (value == DBNull.Value)
            {
                return default(Boolean);
            }
            return Convert.ToBoolean(value);
        }

        public static float AsFloat(Object value)
        {
            if (value == DBNull.Value)
            {
                return default(float);
            }
            return Convert.ToSingle(value);
        }

        public static double AsDouble(Object value)
        {
            if (value == DBNull.Value)
            {
                return default(Double);
            }
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// DBNull yields DateTime.MinValue, the default(DateTime), which callers can test for to
        /// detect a missing date.
        /// </summary>
        public static DateTime AsDateTime(Object value)
        {
            if (value == DBNull.Value)
            {
                return default(DateTime);
            }
            return Convert.ToDateTime(value);
        }
    }
}
