/*
 * Unit tests that pin down the string and file helpers: number extraction, character search, CSV
 * splitting into a reused buffer, quoting, and existence checks.
 */
using System.IO;
using Xunit;

public class HelperTests
{
    clsStr objStr = new clsStr();

    [Fact]
    public void Numbers()
    {
        // return_Numeric stops at the first non-digit and gives 12, while return_Numeric_all
        // gathers every digit and gives 123. Both give 0 when there are no digits.
        Assert.Equal(12, objStr.return_Numeric("12ab3"));
        Assert.Equal(123, objStr.return_Numeric_all("12ab3"));
        Assert.Equal(0, objStr.return_Numeric("ab"));
        Assert.Equal(0, objStr.return_Numeric_all("ab"));
        Assert.True(objStr.IsNumeric("123"));
        Assert.False(objStr.IsNumeric("1a"));
    }

    [Fact]
    public void FindChar()
    {
        Assert.Equal(2, objStr.FindChar("abc", "c"));
        Assert.Equal(0, objStr.FindChar("abc", "z"));
    }

    [Fact]
    public void CnvCSV()
    {
        string[] buff = { "x", "y", "z" };
        // The buffer keeps its length of 3. The two fields fill slots 0 and 1, the unused slot
        // becomes null, and the call returns 1. Null input clears every slot and returns 0.
        Assert.Equal(1, objStr.CnvCSV("a,b", ref buff, ","));
        Assert.Equal(new[] { "a", "b", null }, buff);
        Assert.Equal(0, objStr.CnvCSV(null, ref buff, ","));
        Assert.Equal(new string[3], buff);
    }

    [Fact]
    public void Quotes()
    {
        Assert.Equal("'a'", objStr.StrChange("a"));
        Assert.Equal("\"", objStr.getDQ());
    }

    [Fact]
    public void FileAndDirCheck()
    {
        clsFile objFile = new clsFile();
        string strFileName = Path.GetTempFileName();
        Assert.True(objFile.FileCheck(strFileName));
        Assert.True(objFile.DirCheck(Path.GetDirectoryName(strFileName)));
        File.Delete(strFileName);
        Assert.False(objFile.FileCheck(strFileName));
        // The path no longer exists, and it named a file rather than a folder, so DirCheck is
        // false.
        Assert.False(objFile.DirCheck(strFileName));
    }
}
