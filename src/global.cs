/*
 * Returns the application's base directory, which is the form's default download folder.
 */
using System;

public class global
{
	//	実行ファイルのフォルダ(末尾に区切り文字)
    public static string GetAppPath()
    {
        return AppDomain.CurrentDomain.BaseDirectory;
    }
}
