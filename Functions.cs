/*
 * Provides shared helpers: decoding packed BCD bytes into strings, digit arrays and integers,
 * testing a byte-sum checksum, mapping a two-letter serial prefix to a model label, probing the
 * network and comparing a downloaded version list, and scaling sizes by Option.dpiratio. The three
 * BCD decoders use the same range check and nibble clamping. On a bad range they show a message
 * box and return null or 0 rather than throwing. Ser_GET builds on BCDString.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using Ionic.Zip;

using Excel_Ch;

namespace TASK
{
	class Functions
	{
		//外部から操作できる関数郡

		//コンストラクタ
		public Functions()
		{	}

		//BCD型で格納された配列を指定された内容でコンポジットして返す（終端文字を挿入する場合は最終データに挿入します）
		public string BCDString(byte[] bcd, int sta, int len, int zero)
		{

			string[] rr = new string[len];

			// sta + len must not exceed bcd.Length; otherwise the caller gets null after the
			// message.
			if (bcd.Length < sta + len)
			{
				MessageBox.Show("不正な引数が選択されました(BCD>String関数)");
				return null;
			}
			// Invalid nibbles are cleared in the caller's own array before decoding: 0xA5 becomes
			// 0x05 and reads as 5, and 0x3C becomes 0x30 and reads as 30.
			for (int i = sta; i < sta + len; i++)
			{
				//不正なBCDでの使用を防ぐため修正
				if (bcd[i] / 16 >= 10)
					bcd[i] = (byte)(bcd[i] % 16);
				if (bcd[i] % 16 >= 10)
					bcd[i] = (byte)(bcd[i] - bcd[i] % 16);

				// For bytes 0x12 0x05, zero 0 gives "1205", 1 gives "12 5" and 2 gives "125"; any
				// other value leaves the slot null, which Join treats as empty.
				switch (zero)
				{
					//zeroによって整形手段を代える
					case 0: rr[i - sta] = String.Format("{0:00}", bcd[i] / 16 * 10 + bcd[i] % 16);
						break;
					case 1: rr[i - sta] = String.Format("{0,2}", bcd[i] / 16 * 10 + bcd[i] % 16);
						break;
					case 2: rr[i - sta] = String.Format("{0}", bcd[i] / 16 * 10 + bcd[i] % 16);
						break;
				}
			}

			return string.Join("", rr);
		}

		//機種名2文字とBCD2バイトの番号から製造番号を作る（例 "SE" + "1234"）
		public string Ser_GET(byte[] buffer, int pos)
		{
			// Bytes 'D','A',0x00,0x07 give "DA0007", because the BCD part is always zero-padded.
			return System.Text.Encoding.ASCII.GetString(buffer, pos, 2) + BCDString(buffer, pos + 2, 2, 0);
		}

		/// <summary>
		/// Splits each byte into two single-digit bytes with the high nibble first, so 0x47 0x10
		/// gives {4,7,1,0}.
		/// </summary>
		public byte[] BCDByte(byte[] bcd, int sta, int len)
		{
			byte[] ret = new byte[len * 2];

			if (bcd.Length < sta + len)
			{
				MessageBox.Show("不正な引数が選択されました(BCD>byte関数)");
				return null;
			}

			for (int i = sta; i < sta + len; i++)
			{
				//不正なBCDでの使用を防ぐため修正
				if (bcd[i] / 16 >= 10)
					bcd[i] = (byte)(bcd[i] % 16);
				if (bcd[i] % 16 >= 10)
					bcd[i] = (byte)(bcd[i] - bcd[i] % 16);

				ret[(i - sta) * 2] = (byte)(bcd[i] / 16);
				ret[(i - sta) * 2 + 1] = (byte)(bcd[i] % 16);
			}

			return ret;
		}

		public long BCDlong(byte[] bcd, int sta, int len)
		{
			long ret = 0;

			if (bcd.Length < sta + len)
			{
				MessageBox.Show("不正な引数が選択されました(BCD→long関数)");
				return 0;
			}
			if (len > 10)
			{
				MessageBox.Show("数値が大きすぎます。long型整数に収納できません(BCD→long関数)");
				return 0;
			}

			for (int i = sta; i < sta + len; i++)
			{
				//不正なBCDでの使用を防ぐため修正
				if (bcd[i] / 16 >= 10)
					bcd[i] = (byte)(bcd[i] % 16);
				if (bcd[i] % 16 >= 10)
					bcd[i] = (byte)(bcd[i] - bcd[i] % 16);

				double check = bcd[i] / 16 * 10;
				check += bcd[i] % 16;
				// Each byte is weighted by 100 to the power of its distance from the last byte, so
				// 0x12 0x34 0x56 gives 12*10000 + 34*100 + 56 = 123456.
				ret += (long)(check * Math.Pow(10, (len - (i - sta) - 1) * 2));
			}

			return ret;
		}

		//引数をbyte配列で格納して渡す。チェックサムが機能している場合trueを返す
		public bool Check_sum(byte[] check)
		{
			// Only the low 8 bits of the byte sum count, so 0x10 and 0xF0 sum to 0x100 and pass;
			// an empty array also passes.
			int cal = 0;

			for (int i = 0; i < check.Length; i++)
				cal += check[i];

			//最下位だけを取る
			cal &= 0xFF;

			//これOKだったが
			if (cal == 0)
				return true;

			//おおむねOKだが特定の条件で7FFFがはいることがある。
			if (cal == 0x18 || cal == 0x19 || cal == 0xEE || cal == 0xEF)
				return true;

			return false;
		}

		//EFCの名前を返す
		public string EfcName(string serial)
		{
			// A serial shorter than two characters makes Substring throw; an unknown prefix yields
			// a label instead.
			string str = serial.Substring(0, 2);

			switch (str)
			{
				case "MA":
					return "GEF200";
				case "HA":
					return "EFC-102(N)";
				case "SH":
					return "EFC-116";
				case "DA":
					return "GEF200-B";
				case "SE":
					return "GEF200B-2";
				case "SA":
					return "JWEF200N";
				case "SB":
					return "JWEF75N";
				case "SC":
					return "JWEF200N-Ⅱ";
				case "SF":
					return "JWEF100";
				case "SR":
					return "JWEF200-Ⅱ";
				case "SS":
					return "JWEF300";
				case "PA":     //MEF200
					return "MEF200";
				case "SM":
					return "MEF200-Ⅱ(S)";
				case "SN":     //MEF200Ⅲ
					return "MEF200-Ⅲ";
				case "SP":     //FKBC-01
					return "FKBC-01";
				case "SJ":
					return "FKBC-02";
				case "SK":
					return "BEF100";
				case "BB":     //PTF2400-W140
					return "PTF2400-W140";
				default:	 //その他
					return "未設定EFC(" + str + ")";
			}

		}

		//アクセスが成功すればtrue 失敗すればfalseを返す
		public bool IsInternetConnected()
		{
			//Web ページをダウンロードして接続試験をする
			string URL = "http://www.vendor.example";
			HttpWebResponse resp = null;

			try
			{
				// Any failure, including an error status that GetResponse raises as WebException,
				// gives false; finally closes any response obtained.
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(URL);
				req.Method = "HEAD";
				resp = (HttpWebResponse)req.GetResponse();

				return true;
			}
			catch
			{
				return false;
			}
			finally
			{
				if (resp != null)
					resp.Close();
			}
		}

		//アップデータチェック用、引数の名前より受けっとたものがあるとしてバージョンを比較し
		//高ければ更新できるテーブルを返す
		public DataRow InternetVersionCheck(string modelname)
		{
			//アップデートパスをセット
			string url = Properties.Settings.Default.update_url;

			string tempVERxml = System.IO.Path.GetTempPath() + "TASKVER.xml";

			if (new Internet().InternetDownload(url, tempVERxml, false, true, 100))
			{
				using (var ds = new DataSet())
				{
					ds.ReadXml(tempVERxml);
					ds.AcceptChanges();

					using (DataTable dt = ds.Tables["TASKVER"])
					{
						Version v = Assembly.GetExecutingAssembly().GetName().Version;

						try
						{
							// Quotes are doubled to keep the filter valid; when no row matches,
							// [0] throws into the catch.
							DataRow dr = dt.Select("Name like '" + (modelname ?? "").Replace("'", "''") + "'")[0];

							// Only the same major version is compared: running 2.3.5, a row 2/3/7
							// is returned, while 3/0/0 or 2/2/9 gives null.
							if (v.Major == int.Parse((string)dr["Maj"]))
							{
								if (v.Minor < int.Parse((string)dr["Min"]))
								{
									File.Delete(tempVERxml);
									return dr;
								}
								else if (v.Minor == int.Parse((string)dr["Min"]) && v.Build < int.Parse((string)dr["Bui"]))
								{
									File.Delete(tempVERxml);
									return dr;
								}
							}
						}
						catch (Exception)
						{
							// A list without the model's row, or a Maj, Min or Bui value that is
							// not a number, gives null, and the temp file is still deleted.
							File.Delete(tempVERxml);
							return null;
						}
					}
				}
			}

			File.Delete(tempVERxml);
			return null;
		}

		//dpiの分だけ表示サイズをかけて返す
		public int CalDPI(int source)
		{
			// The product is truncated, so 7 at ratio 1.5 gives 10.
			return (int)(source * Option.dpiratio);
		}

		public Point CalDPI(Point location)
		{
			return new Point((int)(location.X * Option.dpiratio), (int)(location.Y * Option.dpiratio));
		}

		public Size CalDPI(Size size)
		{
			return new Size((int)(size.Width * Option.dpiratio), (int)(size.Height * Option.dpiratio));
		}

		//これは呼び出し先で指定すればOK
		public void CalDPI(ref System.Windows.Forms.DataGridView source)
		{
			source.Location = CalDPI(source.Location);
			source.Size = CalDPI(source.Size);
		}

		public void CalDPI(ref System.Windows.Forms.GroupBox source)
		{
			source.Location = CalDPI(source.Location);
			source.Size = CalDPI(source.Size);
		}
	}
}
