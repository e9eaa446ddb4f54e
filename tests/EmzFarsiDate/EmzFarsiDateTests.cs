/*
 * Checks that EmzFarsiDate converts both ways between DateTime and Shamsi or Gregorian yyyy/mm/dd
 * strings, using the last Shamsi day before Nowruz, Nowruz itself, and a later date.
 */
using System;
using RaldaNo.Common;
using Xunit;

public class EmzFarsiDateTests
{
    [Theory]
    [InlineData(2025, 3, 20, "1403/12/30")]
    [InlineData(2025, 3, 21, "1404/01/01")]
    [InlineData(2026, 12, 10, "1405/09/19")]
    public void ShamsiAndGregorianAgreeAcrossNowruzAndTheLeapDay(int year, int month, int day, string shamsi)
    {
        var date = new DateTime(year, month, day);

        Assert.Equal(shamsi, EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.Gregorian, date).ToString());
        Assert.Equal(date, EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.ShamsiL, shamsi).toDate);
        // Quoting the slashes keeps a literal '/' whatever the current culture's date separator.
        Assert.Equal(date.ToString("yyyy'/'MM'/'dd"), EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.Gregorian, date).ToGString());
        Assert.Equal(date, EmzFarsiDate.Parse(EmzFarsiDate.DateFormat.Gregorian, date.ToString("yyyy'/'MM'/'dd")).toDate);
    }
}
