/*
 * String helpers for quoting, digit tests, integer extraction and splitting on a one-character
 * delimiter. The integer helpers rely on IsNumeric, which accepts only ASCII '0' to '9', so signs
 * and decimal points are non-digits.
 */
using System;
public class clsStr
{
    public clsStr()
    {
    }

	//	文字に'を付ける
    public string StrChange(string str)
    {
        return "'" + str + "'";
    }

	//	数値かどうか
    public bool IsNumeric(string str)
    {
        int k, m;
        k = str.Length;
        for (m = 0; m < k; m++) {
            if (str[m] < '0' || str[m] > '9') {
                return false;
            }
        }
        // An empty string reaches here and counts as numeric.
        return true;
    }

	//	左からの数値を返す
    public int return_Numeric(string str)
    {
        string s_val, s_char;
        int k, m;
        k = str.Length;
        s_val = "";
        for (m = 0; m < k; m++) {
            s_char = str.Substring(m, 1);
            if (!IsNumeric(s_char))
                break;
            s_val = s_val + s_char;
        }
        // Example: "12ab3" collects "12" and returns 12; "ab" returns 0; more than ten digits can
        // exceed Int32 and Parse throws.
        if (s_val.Length == 0)
            return 0;
        return Int32.Parse(s_val);
    }

	//	含まれている数値を返す
    public int return_Numeric_all(string str)
    {
        string s_val, s_char;
        int k, m;
        k = str.Length;
        s_val = "";
        for (m = 0; m < k; m++) {
            s_char = str.Substring(m, 1);
            if (IsNumeric(s_char)) {
                s_val = s_val + s_char;
            }
        }
        if (s_val.Length == 0)
            return 0;
        return Int32.Parse(s_val);
    }

	//	文字を捜す 位置を返す(先頭が0) ない場合は0
    public int FindChar(string str, string cc)
    {
        int vRet;
        bool il_Flg;
        int intLength = str.Length;
        il_Flg = false;

        for (vRet = 0; vRet < intLength; vRet++) {
            if (str.Substring(vRet, 1) == cc) {
                il_Flg = true;
                break;
            }
        }
        // Returns 0 both when cc is absent and when it is at index 0.
        if (!il_Flg)
            return 0;
        return vRet;
    }

	//	カンマ等でくぎるのに使う
	//
	//	逐次カンマの位置を上げていくが
	//	実際のロジックはパーサーに近い動き
	//	
	//	バッファはクリアされて登場する
	//
    public int CnvCSV(string str, ref string[] buff, string kugiri)
    {
        string s;
        int p1, p2;

        //	バッファクリア
        Array.Clear(buff,0,buff.Length);

        if (str == null)
            return 0;
        p1 = 0;
        p2 = 0;
        for (p1 = 0; p1 < str.Length; p1++) {
            s = str.Substring(p1, 1);
            // Example with kugiri ",": "a,,b" fills buff[0]="a", buff[1]="", buff[2]="b" and
            // returns 2, the last index used. buff must have more slots than delimiters or
            // indexing throws.
            if (s == kugiri) {
                p2++;
                buff[p2] = "";
            }
            else {
                // buff[0] stays null if str starts with the delimiter; concatenation treats null
                // as empty.
                buff[p2] = buff[p2] + s;
            }
        }
        return p2;
    }

	//	引用符の取得
    public string getDQ()
    {
        return Convert.ToString('\x22');
    }
}
