using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

class ShowArgs1 {
	[STAThread]
	static void Main(string[] args) {
		try {
			// размер и разрешение файла заставки
			bool FlagHD = false;

			if (args.Length < 1 || args.Length > 2) {
				// 255 - не верное количество параметров
				Environment.Exit(255);
			}
			Console.WriteLine("Args[0] = " + args[0]);
			if (!File.Exists(args[0])) {
				// 1 - нет файла
				Environment.Exit(1);
			}
			if (args.Length == 2) {
				if (args[1].ToUpper() == "-HD") {
					FlagHD = true;
				} else {
					// 6 - неверные опции командной строки
					Environment.Exit(6);
				}
			}
			FileInfo fi = new FileInfo(args[0]);
			// The limit is 30*1024 = 30720 bytes. It is checked before decoding, so an oversized
			// file exits with 2 even if it is not an image.
			if (fi.Length > 30*1024) {
				// 2 - размер файла слишком велик
				Environment.Exit(2);
			}
			Bitmap b = new Bitmap(args[0]);
			if(FlagHD) {
				if (b.Width > 1366 || b.Height > 768) {
					// 3 - нестандартное разрешение
					Environment.Exit(3);
				}
			} else {
				if (b.Width > 640 || b.Height > 480) {
					// 3 - нестандартное разрешение
					Environment.Exit(3);
				}
			}
			// Format is checked after resolution, so an image that is too large exits with 3
			// whatever its format.
			if (!(b.RawFormat.Equals(ImageFormat.Bmp) ||
				b.RawFormat.Equals(ImageFormat.Gif)  ||
				b.RawFormat.Equals(ImageFormat.Jpeg)))
			{
				// 4 - неверный формат
				Environment.Exit(4);
			}
		} catch (Exception) {
			// некорректный файл
			// 5 - ошибка исключения
			Environment.Exit(5);
		}
		// 0 - Все нормально
		Environment.Exit(0);
	}
}
