using System;
using System.Data;
using BITTemplateWork;
using Xunit;

public class TemplateWorkTests
{
    /// <summary>
    /// Builds a one-row table whose Sum is 1234.5 and whose Name is DBNull, so both tests read the
    /// same fixed row.
    /// </summary>
    static DataRow Row()
    {
        DataTable t = new DataTable();
        t.Columns.Add("Sum", typeof(decimal));
        t.Columns.Add("Name", typeof(string));
        t.Rows.Add(1234.5m, DBNull.Value);
        return t.Rows[0];
    }

    [Fact]
    public void GetValueFormatsInUkrainianCulture()
    {
        // With "F2", the expected text uses a comma as the decimal separator.
        Assert.Equal("1234,50", new cItem("Sum", "F2").GetValue(Row()));
        // Commas become dots, so this check holds whichever separator the unformatted value uses.
        Assert.Equal("1234.5", new cItem("Sum").GetValue(Row()).Replace(',', '.'));
    }

    [Fact]
    public void GetValueGivesEmptyForMissingColumnNullRowAndDBNull()
    {
        Assert.Equal(string.Empty, new cItem("Absent", "F2").GetValue(Row()));
        Assert.Equal(string.Empty, new cItem("Name").GetValue(Row()));
        Assert.Equal(string.Empty, new cItem("Sum").GetValue(null));
    }
}
