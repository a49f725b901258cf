using System;
using System.Collections.Generic;

namespace Voclib {
	public class DirectoryClass {

		/// <summary>
		/// vrati list souboru ze složky
		/// </summary>
		/// <param name="sPath">cesta k adresari</param>
		public static List<String> GetDirectoryFileToList(String sPath) {
			// Any failure, such as a missing folder or denied access, gives null instead of an
			// exception, so callers must test for null.
			try
			{
				System.IO.DirectoryInfo direktorium = new System.IO.DirectoryInfo(sPath);
				List<String> listSouboru = new List<String>();

				// Only the top level is listed. Subfolders and their files are left out.
				System.IO.FileInfo[] soubory = direktorium.GetFiles();
				foreach(System.IO.FileInfo soubor in soubory) {
					listSouboru.Add(soubor.ToString());
				}
				return listSouboru;
			}
			catch {
				return null;
			}
		}

		/// <summary>
		/// Vytvori prazdnou slozku na zvolene urceni
		/// </summary>
		/// <param name="sPath">cesta k vytvarene slozce</param>
		public static void CreateDir(String sPath) {
			try
			{
				System.IO.DirectoryInfo direktorium = new System.IO.DirectoryInfo(sPath);
				direktorium.Create();
			}
			catch(Exception e) {
				throw e;
			}
		}
	}
}
