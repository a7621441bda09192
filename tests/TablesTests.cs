/*
 * Reads the generated Google2u table classes by enum id and by string name, checks field values,
 * and checks what an unknown name returns and logs.
 */
using System;
using System.IO;
using Google2u;
using Xunit;

public class TablesTests
{
    [Fact]
    public void TablesAnswerByIdAndByName()
    {
        AtomsListRow mate = AtomsList.Instance.GetRow(AtomsList.rowIds.MATE);
        Assert.Equal("mate!", mate._Text);
        Assert.Equal("FINISHER", mate._Type);
        Assert.Equal("honey!", mate._FemaleAlternative);
        Assert.Equal(5, mate._Points);

        // A row can have an empty singular text alongside a plural; GetGenRow returns the same row
        // object as GetRow.
        AtomsListRow elderberries = AtomsList.Instance.GetRow("ELDERBERRIES");
        Assert.Equal("", elderberries._Text);
        Assert.Equal("elderberries", elderberries._TextPlural);
        Assert.Same(elderberries, AtomsList.Instance.GetGenRow("ELDERBERRIES"));

        Assert.Equal("Train", AtomsList.Instance.GetRow("SO_GO_BACK_TO_YOUR_SEAT")._Scene);
        Assert.Equal("Juri", AtomsList.Instance.GetRow("TOVARISHCH")._Gentelman);
        Assert.Equal(50, AtomsList.Instance.GetRow("AND")._Weight);
        Assert.Equal("petstore", SceneList.Instance.GetRow(SceneList.rowIds.Parrot)._Scene);
        Assert.Equal(new[] { "RUSSIA", "ORIGIN" }, GentelmenList.Instance.GetRow("Juri")._Vulnerability);
    }

    [Fact]
    public void UnknownNameLogsAnErrorAndGivesNull()
    {
        // Console output is captured and restored in finally, so the messages can be searched and
        // the console is reset even if an assert throws.
        var log = new StringWriter();
        TextWriter was = Console.Out;
        Console.SetOut(log);
        try
        {
            Assert.Null(AtomsList.Instance.GetRow("NO_SUCH_ATOM"));
            Assert.Null(SceneList.Instance.GetGenRow("Moon"));
        }
        finally { Console.SetOut(was); }
        // Unknown names return null, and the log line names the missing value.
        Assert.Contains("NO_SUCH_ATOM is not a member of the rowIds enumeration.", log.ToString());
        Assert.Contains("Moon is not a member", log.ToString());
    }
}
