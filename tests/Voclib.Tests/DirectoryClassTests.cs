/*
 * Checks that CreateDir makes a nested path along with its parent, and that GetDirectoryFileToList
 * returns paths only for files directly in the folder, not in subfolders, or null when the folder
 * is missing.
 */
using System;
using System.IO;
using System.Linq;
using Voclib;
using Xunit;

namespace Voclib.Tests {
	public class DirectoryClassTests : TempFolderTest {
		[Fact]
		public void CreatesAFolderAndListsOnlyItsFiles() {
			String sFolder = sDir + "lekce";
			DirectoryClass.CreateDir(sFolder + Path.DirectorySeparatorChar + "sub");
			File.WriteAllText(sFolder + Path.DirectorySeparatorChar + "a.txt","");
			File.WriteAllText(sFolder + Path.DirectorySeparatorChar + "sub" + Path.DirectorySeparatorChar + "b.txt","");

			Assert.Equal(new[] { "a.txt" },DirectoryClass.GetDirectoryFileToList(sFolder).Select(Path.GetFileName));
			Assert.Null(DirectoryClass.GetDirectoryFileToList(sDir + "missing"));
		}
	}
}
