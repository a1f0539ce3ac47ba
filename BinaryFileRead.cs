/*
 * Reads count bytes from an absolute offset in an open FileStream into a new array.
 */
using System.IO;

namespace TASK
{
	/// <summary>
	/// ファイルの指定位置からバイト列を読み出す
	/// </summary>
	static class BinaryFileRead
	{
		/// <summary>
		/// offsetからcountバイトを返す。ファイルの終端より先のバイトは0になる。
		/// </summary>
		public static byte[] BinaryRead(FileStream fs, long offset, int count)
		{
			byte[] buffer = new byte[count];
			fs.Seek(offset, SeekOrigin.Begin);
			int read = 0;
			int n;
			// Read may return fewer bytes than asked for, so this loops until count is reached or
			// Read returns 0.
			while (read < count && (n = fs.Read(buffer, read, count - read)) > 0)
			{
				read += n;
			}
			return buffer;
		}
	}
}
