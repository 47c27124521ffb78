using System.Globalization;
using System.Text;
using Xunit;

public class DegreesMinutesSecondsTests
{
    private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

    private static string Write(double value, bool addSpaces, CultureInfo culture = null)
    {
        var sb = new StringBuilder("at ");
        Module1.AppendDegreesMinutesSeconds(sb, culture ?? Invariant, value, addSpaces);
        return sb.ToString();
    }

    [Fact]
    public void WritesDegreesMinutesSecondsAfterWhatTheBuilderHolds()
    {
        Assert.Equal("at 12°30'30\"", Write(12.508333333333333, false));
    }

    [Theory]
    [InlineData(12.508333333333333, true, "at 12° 30' 30\"")]      // spaces after each marker
    [InlineData(-12.508333333333333, false, "at 12°30'30\"")]      // a negative value is written as its magnitude
    [InlineData(12.99999999999, false, "at 13°0'0\"")]             // 60" carries into the minutes and 60' into the degrees
    [InlineData(-12.99999999999, false, "at 13°0'0\"")]            // the carry of a negative value grows its magnitude
    [InlineData(1.25, false, "at 1°15'0\"")]
    public void WritingRules(double value, bool addSpaces, string expected)
    {
        Assert.Equal(expected, Write(value, addSpaces));
    }

    [Fact]
    public void WritesSecondsWithTheCulturesSeparator()
    {
        Assert.Equal("at 0°0'1,5\"", Write(1.5 / 3600, false, new CultureInfo("de-DE")));
    }

    [Fact]
    public void ReadsDegreesMinutesSeconds()
    {
        Assert.True(Module1.TryParseDegreesMinutesSeconds("12°30'30\"", Invariant, 'N', 'S', out double value));
        Assert.Equal(12.508333333333333, value, 12);
    }

    [Theory]
    [InlineData("12°30'30\"S", 'N', 'S', -12.508333333333333)]     // the negative symbol
    [InlineData("12°30'30\"n", 'N', 'S', 12.508333333333333)]      // symbols match in upper case
    [InlineData("12°30'30\"W", 'N', 'Z', -12.508333333333333)]     // S and W stay negative when no symbol matches
    [InlineData("  12° 30' 30.5\"E  ", 'E', 'W', 12.508472222222222)]  // white space around the text and after markers, a fraction
    [InlineData("12d30m30sN", 'N', 'S', 12.508333333333333)]       // the letter markers
    [InlineData("12h0'36\"", 'N', 'S', 12.01)]
    public void ReadingRules(string text, char pos, char neg, double expected)
    {
        Assert.True(Module1.TryParseDegreesMinutesSeconds(text, Invariant, pos, neg, out double value));
        Assert.Equal(expected, value, 12);
    }

    [Theory]
    [InlineData("1°0'1,5\"")]
    [InlineData("1°0'1.5\"")]     // '.' is a decimal point in any culture
    public void ReadsSecondsWithTheCulturesSeparatorOrAPoint(string text)
    {
        Assert.True(Module1.TryParseDegreesMinutesSeconds(text, new CultureInfo("de-DE"), 'N', 'S', out double value));
        Assert.Equal(1 + 1.5 / 3600, value, 12);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("   ")]
    [InlineData("12")]            // no degree marker
    [InlineData("12N")]           // digits and a hemisphere letter only
    [InlineData("-12°30'30\"")]   // a sign in the degrees
    [InlineData("12D30'30\"")]    // letter markers only in lower case
    [InlineData("12°'30\"")]      // minutes are required
    [InlineData("12°30")]         // seconds are required
    [InlineData("12°30\"30'")]    // the minutes marker is ' or m
    [InlineData("12°30'30 \"")]   // space between the seconds and their marker
    [InlineData("12°30'30\" N")]  // anything between the seconds marker and the hemisphere
    [InlineData("12°30'30s")]     // a final s is taken as the hemisphere, leaving no seconds marker
    public void ReadingRejects(string text)
    {
        Assert.False(Module1.TryParseDegreesMinutesSeconds(text, Invariant, 'N', 'S', out _));
    }
}
