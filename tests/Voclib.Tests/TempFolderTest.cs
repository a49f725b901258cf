using System;
using System.IO;
using Voclib;
using Xunit;

// ClassPomocna and TimeClass keep their state in static fields, and one test replaces Console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Voclib.Tests {
	/// <summary>
	/// Gives each test its own temporary folder and makes it the exe path, so nothing is written
	/// into the repo.
	/// </summary>
	public abstract class TempFolderTest : IDisposable {
		protected readonly String sDir;

		protected TempFolderTest() {
			sDir = Path.Combine(Path.GetTempPath(),"voclib-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
			Directory.CreateDirectory(sDir);
			new ClassPomocna().nastavCestuExeGS = sDir;
		}

		protected String WriteFile(String sName,String sContent) {
			String sPath = sDir + sName;
			File.WriteAllText(sPath,sContent);
			return sPath;
		}

		public void Dispose() {
			Directory.Delete(sDir,true);
		}
	}
}
