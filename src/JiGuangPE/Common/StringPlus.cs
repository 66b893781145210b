/*
 * String helpers used across the program. They join lists, cut a trailing separator, check formats
 * with regular expressions, replace quote and angle-bracket characters with full-width forms, and
 * round numbers. Each static method stands alone. The validators return false for null or empty
 * input, and the trimming methods return the input unchanged when the separator is absent.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace JiGuangPE.Common
{
    /// <summary>
    /// 字符串辅助
    /// </summary>
    public static class StringPlus
    {
        /// <summary>用分隔符连接列表</summary>
        public static string GetArrayStr(List<string> list, string speater)
        {
            return string.Join(speater, list.ToArray());
        }

        /// <summary>删除最后一个逗号</summary>
        public static string DelLastComma(string str)
        {
            // Everything after the last comma is dropped too, so "a,b,c" becomes "a,b" and "a,b,"
            // becomes "a,b"; a null str throws.
            int i = str.LastIndexOf(',');
            return i < 0 ? str : str.Substring(0, i);
        }

        /// <summary>删除最后一个指定的字符串</summary>
        public static string DelLastChar(this string str, string strchar)
        {
            int i = str.LastIndexOf(strchar, StringComparison.Ordinal);
            return i < 0 ? str : str.Substring(0, i);
        }

        /// <summary>是否为数值（可带正负号和小数点）</summary>
        public static bool IsNumber(string str)
        {
            // At least one digit must come before any point: "-3.5" and "+12" match, while ".5",
            // "5." and "1e3" do not.
            return !string.IsNullOrEmpty(str) && Regex.IsMatch(str, @"^[+-]?\d+(\.\d+)?$");
        }

        /// <summary>是否为11位手机号码</summary>
        public static bool IsRightfulMobile(this string mobile)
        {
            return !string.IsNullOrEmpty(mobile) && Regex.IsMatch(mobile, @"^1\d{10}$");
        }

        /// <summary>过滤SQL和脚本中的危险字符（换成全角字符，可重复过滤）</summary>
        public static string FilterString(this string str)
        {
            if (string.IsNullOrEmpty(str)) return string.Empty;
            // No replacement produces a character that is itself replaced, so filtering twice
            // gives the same result as filtering once.
            return str.Replace("'", "’").Replace("<", "＜").Replace(">", "＞");
        }

        /// <summary>四舍五入到指定的小数位</summary>
        public static double Round(double value, int decimals)
        {
            // AwayFromZero moves midpoints outward, so Round(2.5, 0) is 3 and Round(-2.5, 0) is
            // -3, where banker's rounding would give 2 and -2.
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }
    }
}
