/*
 * Tests run the search and the shop lookup end to end, checking the status label, sid counts and
 * parsed shop fields.
 */
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GetName;
using Xunit;

public class GetNameTests
{
    [Fact]
    public void SearchReadsEveryPage()
    {
        ToolStripStatusLabel label = new ToolStripStatusLabel();
        string html = Get_name.returnName("手机壳", label);
        Assert.Equal("完成", label.Text);
        // The combined HTML must hold exactly 50 sid markers.
        Assert.Equal(50, Regex.Matches(html, "sid=").Count);
        Assert.Contains("天猫手机旗舰店", html);
        Assert.Equal(1, Get_name.Page(44, 44));
        // A term with no results gives an empty string, not null.
        Assert.Equal("", Get_name.returnName("无此商品", label));
    }

    [Fact]
    public void ShopCardIsRead()
    {
        Userinfo user = Get_name.returnInfo("102");
        Assert.Equal("true", user.IsTmall);
        Assert.Equal("98.50%", user.FavorableRate);
        Assert.Equal(new[] { "低于", "低于", "高于" }, user.Text);
        Assert.Equal("2.08%", user.Rate[2]);
    }
}
