/*
 * Copies whatever WebRequest returns for a URL into a local file, reporting any failure as a false
 * result and, if asked, a message box.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace TASK
{
	/// <summary>
	/// urlの内容をファイルに保存する（http、https、file）
	/// </summary>
	class Internet
	{
		/// <summary>
		/// 成功すればtrue、どんな失敗でもfalseを返し、例外は投げない。
		/// showerror: 失敗をメッセージで知らせる（バックグラウンドの確認ではfalse）
		/// overwrite: pathに既にあるファイルを置き換える（falseなら失敗とする）
		/// timeout: 応答を待つ秒数
		/// </summary>
		public bool InternetDownload(string url, string path, bool showerror, bool overwrite, int timeout)
		{
			try
			{
				WebRequest req = WebRequest.Create(url);
				// Timeout is in milliseconds, so a timeout of 100 seconds becomes 100000.
				req.Timeout = timeout * 1000;
				// With overwrite false, FileMode.CreateNew throws when the file exists, and the
				// catch turns that into false.
				using (WebResponse res = req.GetResponse())
				using (Stream src = res.GetResponseStream())
				using (FileStream dst = new FileStream(path, overwrite ? FileMode.Create : FileMode.CreateNew, FileAccess.Write))
				{
					src.CopyTo(dst);
				}
				return true;
			}
			catch (Exception e)
			{
				if (showerror)
					MessageBox.Show("ダウンロードに失敗しました\r\n" + e.Message, "エラー");
				return false;
			}
		}
	}
}
