/*
 * Wraps existence checks for files and directories, returning the framework's results unchanged.
 */
using System.IO;

public class clsFile
{
    public clsFile()
    {
    }

	//	ファイルの有無
    public bool FileCheck(string strFileName)
    {
        return File.Exists(strFileName);
    }

	//	ディレクトリの有無
    public bool DirCheck(string strDirName)
    {
        return Directory.Exists(strDirName);
    }
}
