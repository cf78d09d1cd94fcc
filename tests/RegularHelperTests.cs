/*
 * Checks how GetContentItem splits a line at the first 〓〓, returns null without it, and fills
 * Value and DateValue.
 */
using System.Text.RegularExpressions;
using Ralnoza.ReplaceContract;
using Xunit;

public class RegularHelperTests
{
    [Fact]
    public void LineWithoutSeparatorGivesNull()
    {
        Assert.Null(RegularHelper.GetContentItem(""));
        // A single 〓 is not the two-character separator.
        Assert.Null(RegularHelper.GetContentItem("公司名称〓星河示例"));
    }

    [Fact]
    public void KeyAndValueSplitAtFirstSeparator()
    {
        var item = RegularHelper.GetContentItem("客户名称〓〓Norvane〓〓二");
        Assert.Equal("客户名称", item.Key);
        Assert.Equal("Norvane〓〓二", item.Value);
        Assert.Null(item.DateValue);

        var empty = RegularHelper.GetContentItem("客户名称〓〓");
        Assert.Equal("", empty.Value);
    }

    [Fact]
    public void DatetimePlaceholdersAreFormattedIntoValueAndDateValue()
    {
        var item = RegularHelper.GetContentItem("合同编号〓〓{{Datetime(QCyyyyMMddHHmmssfff.C)}}-{{Datetime(yyyy)}}");
        // The digits follow the clock, so only the shape is checked: 17 digits from
        // yyyyMMddHHmmssfff and 4 from yyyy.
        Assert.Matches(new Regex(@"^QC\d{17}\.C-\d{4}$"), item.Value);
        Assert.Equal(item.Value, item.DateValue);
    }
}
