using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Voclib {
	/// <summary>
	/// třída pro čtení a zápis souborů
	/// </summary>
	public class FileStreams {
		/// <summary>
		/// Set anew on each FileCreateAndWriteUTF8 call, and used there only to read the exe path,
		/// which ClassPomocna keeps in a static field.
		/// </summary>
		static ClassPomocna clPomocna = null;

		/// <summary>
		/// načtení ze souboru najednou jeden řádek
		/// </summary>
		/// <param name="sFilePath">cesta k souboru</param>
		/// <returns></returns>
		public static List<String> ReadTextFileLineByLineToListSt(String sFilePath,int nUTF) {
			String sFileLine;
			List<String> listVstupu = new List<String>();
			try
			{
				FileStream fs = new FileStream(sFilePath,FileMode.Open,FileAccess.Read);
				StreamReader TextFileReader = null;
				// nUTF picks the encoding: 7, 8, 16 (UTF-16 little endian) or 32. Any other value
				// uses the reader's default, UTF-8 with byte order mark detection.
				switch (nUTF)
				{
					case 7: TextFileReader = new StreamReader(fs, System.Text.Encoding.UTF7); break;
					case 8: TextFileReader = new StreamReader(fs, System.Text.Encoding.UTF8); break;
					case 16: TextFileReader = new StreamReader(fs, System.Text.Encoding.Unicode); break;
					case 32: TextFileReader = new StreamReader(fs, System.Text.Encoding.UTF32); break;
					default: TextFileReader = new StreamReader(fs); break;
				}// end of switch
				sFileLine = TextFileReader.ReadLine();
				while(sFileLine!=null)
				{
					listVstupu.Add(sFileLine);
					sFileLine = TextFileReader.ReadLine();
				}// end of while loop
				fs.Close();
				TextFileReader.Close();
			} // end of try block
			catch(IOException)
			{
				// Only IOException, which includes a missing file, gives null. Other exceptions,
				// such as denied access, reach the caller.
				return null;
			} // end of catch
			return listVstupu;
		} // end of ReadTextFileLineByLineToListSt

		/// <summary>
		/// načítání souboru do listu dvojic, řádek je rozdělen oddělovačem
		/// </summary>
		/// <param name="sFilePath">cesta souboru</param>
		/// <param name="nUTF">velikost UTF</param>
		/// <returns></returns>
		public static List<KeyValuePair<String,String>> ReadTextFileLineByLineToListStStWithSeparator(String sFilePath,int nUTF,char chSeparator) {
			String sFileLine;
			List<KeyValuePair<String,String>> listFile = new List<KeyValuePair<String,String>>();
			KeyValuePair<String,String> kvp;
			FileStream fs = null;
			try
			{
				fs = new FileStream(sFilePath,FileMode.Open,FileAccess.Read);
				StreamReader TextFileReader = null;
				// Same nUTF mapping as in ReadTextFileLineByLineToListSt.
				switch (nUTF)
				{
					case 7: TextFileReader = new StreamReader(fs, System.Text.Encoding.UTF7); break;
					case 8: TextFileReader = new StreamReader(fs, System.Text.Encoding.UTF8); break;
					case 16: TextFileReader = new StreamReader(fs, System.Text.Encoding.Unicode); break;
					case 32: TextFileReader = new StreamReader(fs, System.Text.Encoding.UTF32); break;
					default: TextFileReader = new StreamReader(fs); break;
				}// end of switch

				sFileLine = TextFileReader.ReadLine();
				String[] sArr=sFileLine.Split(chSeparator);
				// Only lines that split into exactly two fields are kept. With '=' as separator,
				// "a=b=c" is skipped, and so is a line without the separator.
				if (sArr.Length == 2)
				{
					kvp = new KeyValuePair<String, String>(sArr[0],sArr[1]);
					listFile.Add(kvp);
				}
	
				while(sFileLine!=null)
				{
					sFileLine = TextFileReader.ReadLine();
					if (sFileLine == null)
						break;
					String[] sArr1 = sFileLine.Split(chSeparator);
	
					if (sArr1.Length == 2)
					{
						kvp = new KeyValuePair<String, String>(sArr1[0],sArr1[1]);
						listFile.Add(kvp);
					}
				}// end of while loop

				fs.Close();
				TextFileReader.Close();
			} // end of try block

			catch (Exception)
			{
				// Any failure ends reading and returns the pairs gathered so far. An empty file
				// also lands here, because its first line is null and Split throws. So an empty
				// list can mean either case.
				if(fs != null)
					fs.Close();
			}

			return listFile;

		} // end of ReadTextFileLineByLineToListStStWithSeparator

		/// <summary>
		///  Metoda pro otevřeni souboru pomoci StreamWriter,
		///  uživatel zadává text do consoly postupně, pokud odešle text stop
		///  metoda se ukončí a uzavře soubor.
		/// </summary>
		/// <param name="sPath">cesta k souboru</param>
		public static void OpenAFileUsingStreamWriter(String sPath) {
			String sRead;
			StreamWriter swLesson;
			// An existing file is overwritten. If the file cannot be opened, the method returns
			// silently.
			try { swLesson = new StreamWriter(sPath); }
			catch(IOException) {
				return;
			}
			do {
				Console.Write(": ");
				sRead = Console.ReadLine();
				if(sRead == null)
					break;
				// Only the exact, case-sensitive word "stop", or the end of the console input, ends
				// input, and "stop" is not written.
				// Every other line gets a CRLF.
				if(sRead != "stop") {
					sRead += "\r\n";
					try
					{
						swLesson.Write(sRead);
					}
					catch(IOException e) {
						Console.WriteLine(e.Message + "File Error");
						return;
					}
				}
			} while(sRead != "stop");
			swLesson.Close();
		}

		public static void FileCreateAndWriteANSI(String lPath,List<String> list) {
			System.IO.Stream fs = System.IO.File.Create(lPath);
			fs.Close();
			// CreateText writes UTF-8 without a byte order mark.
			System.IO.StreamWriter file = System.IO.File.CreateText(lPath);


			foreach (String sWrite in list)
			{
				file.WriteLine(sWrite);
			}

			file.Close();
			System.Console.WriteLine("Cas vytvoreni : {0}", System.IO.File.GetCreationTime(lPath));
			// Archive replaces all other attributes, so a read-only or hidden flag is cleared.
			System.IO.File.SetAttributes(lPath, System.IO.FileAttributes.Archive);
			System.Console.WriteLine("Attributy : {0}", System.IO.File.GetAttributes(lPath));
		}

		/// <summary>
		/// metoda na vytvareni a zapisi do souboru jak si chceme 
		/// </summary>
		/// <param name="lPath"></param>
		/// <param name="list"></param>
		public static void FileCreateAndWriteUTF8(String lPath,List<String> list) {
			try
			{
				clPomocna = new ClassPomocna();
				// The "set" folder under the exe path is created whatever lPath is. The path is
				// joined without a separator, so the exe path must end with one.
				System.IO.DirectoryInfo direktorium = new System.IO.DirectoryInfo(clPomocna.nastavCestuExeGS+"set" );
				if(!direktorium.Exists)
					direktorium.Create();

				// FileMode.Create truncates an existing file, so the old content is fully
				// replaced.
				System.IO.FileStream fs = new System.IO.FileStream(lPath,System.IO.FileMode.Create);

				System.Text.Encoding enkodovani = System.Text.Encoding.UTF8;

				// With Encoding.UTF8 the writer puts a byte order mark at the start of the file.
				System.IO.StreamWriter soubor = new System.IO.StreamWriter(fs,enkodovani);
				foreach (String sWrite in list)
				{
					soubor.WriteLine(sWrite);
				}

				soubor.Flush();
				soubor.Close();
				fs.Close();
			}
			catch(Exception e) {
				throw e;
			}
		}

		/// <summary>
		/// metoda na cteni ze souboru UTF8
		/// </summary>
		/// <param name="lPath"></param>
		public static List<KeyValuePair<String, int>> FileReadUTF8(String lPath) {
			List<KeyValuePair<String, int>> list = new List<KeyValuePair<String, int>>();
			try
			{
				System.IO.FileStream fs = new System.IO.FileStream(lPath,System.IO.FileMode.Open,System.IO.FileAccess.Read);

				System.Text.Encoding enkodovani = System.Text.Encoding.UTF8;

				System.IO.StreamReader soubor = new System.IO.StreamReader(fs,enkodovani);


				int nIndex = 0;
				String temp = "";
				KeyValuePair<String, int> kvp;
				while(temp != null) {
					temp = soubor.ReadLine();
					if(temp != null) {
						// Only lines starting with '#' are returned, each with its line number.
						// Empty lines are skipped before the first character is looked at.
						if(temp.Length > 0)
							if(temp[0].Equals('#')) {
								kvp = new KeyValuePair<string, int>(temp,nIndex);
								list.Add(kvp);
							}
					}
					nIndex++;
				}
				soubor.Close();
				fs.Close();
				return list;
			}

			catch(Exception e) {
				throw e;
			}

		}
	}
}
