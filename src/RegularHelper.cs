/*
 * Parses one rule line into a ContentItem. The text before the first 〓〓 becomes the key and the
 * rest the value, where each {{Datetime(format)}} becomes the current time in that format.
 * DateValue repeats the value only if such a placeholder was replaced.
 */
using System;
using System.Text.RegularExpressions;

namespace Ralnoza.ReplaceContract
{
    /// <summary>
    /// 替换规则的一行：键〓〓值
    /// </summary>
    public class ContentItem
    {
        public string Key { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// 值中含有 {{Datetime(格式)}} 时为替换后的值，否则为 null。
        /// </summary>
        public string DateValue { get; set; }
    }

    public static class RegularHelper
    {
        private const string Separator = "〓〓";

        /// <summary>
        /// The lazy group ends each match at the first )}}, so two placeholders on one line are
        /// formatted separately.
        /// </summary>
        private static readonly Regex DatetimeRegex = new Regex(@"\{\{Datetime\((.*?)\)\}\}");

        /// <summary>
        /// 解析一行替换规则，没有分隔符的行返回 null。
        /// </summary>
        public static ContentItem GetContentItem(string line)
        {
            int index = line.IndexOf(Separator, StringComparison.Ordinal);
            if (index < 0)
            {
                return null;
            }

            // Read once, so all placeholders in one line share a single instant.
            DateTime now = DateTime.Now;
            bool hasDate = false;
            string value = DatetimeRegex.Replace(line.Substring(index + Separator.Length), match =>
            {
                hasDate = true;
                return now.ToString(match.Groups[1].Value);
            });

            return new ContentItem
            {
                Key = line.Substring(0, index),
                Value = value,
                DateValue = hasDate ? value : null
            };
        }
    }
}
