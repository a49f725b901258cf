/*
 * Exercises ClassPomocna's lesson loaders, shuffling and settings saving, each fact working in the
 * fresh temporary folder that TempFolderTest sets up. The loaders and shuffleFC are called on the
 * class, while their results are read back through clPomocna's properties, so each fact sets any
 * state it asserts on within itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Voclib;
using Xunit;

namespace Voclib.Tests {
	public class ClassPomocnaTests : TempFolderTest {
		/// <summary>
		/// Two lessons under '#' headers with a blank line between them. The "cat" line carries a
		/// third tab field, which ends up in the third slot, while "dog" gets an empty one.
		/// </summary>
		const String sDataFile = "#Lesson 1\ndog\tpes\ncat\tkočka (f.)\tpet\n\n#Lesson 2\nhouse\tdům\n";

		ClassPomocna clPomocna = new ClassPomocna();

		[Fact]
		public void LoadsPairsWithEveryPairingAndSkipsOtherLines() {
			// The comment line, the empty line and the line without a tab are all skipped. Both
			// sides of the first pair hold ';' alternatives, so every left word is paired with
			// every right word, trimmed (2×2 = 4 pairs), and the third field "note" is dropped.
			String sPath = WriteFile("lekce.txt","#comment\n\ndog ; hound\tpes;čokl\tnote\nno tab here\ncat\tkočka\n");

			Assert.True(ClassPomocna.NacteniLekceDoListuFC(sPath));

			Assert.Equal(new[] {
				new KeyValuePair<String,String>("dog","pes"),
				new KeyValuePair<String,String>("dog","čokl"),
				new KeyValuePair<String,String>("hound","pes"),
				new KeyValuePair<String,String>("hound","čokl"),
				new KeyValuePair<String,String>("cat","kočka") },clPomocna.nastavListObsahLekceStStGS);
			// Besides filling the pair list, a successful load marks the lesson as new and keeps
			// its path.
			Assert.True(clPomocna.boolJeNovaLekceGS);
			Assert.Equal(sPath,clPomocna.nastavCestuKlekciGS);
		}

		[Fact]
		public void MissingFileGivesFalseAndKeepsLessonState() {
			// Non-default values are set first, so the assertions can show that the failed load
			// left them as they were.
			clPomocna.boolJeNovaLekceGS = false;
			clPomocna.nastavCestuKlekciGS = "previous";

			Assert.False(ClassPomocna.NacteniLekceDoListuFC(sDir + "missing.txt"));

			Assert.False(clPomocna.boolJeNovaLekceGS);
			Assert.Equal("previous",clPomocna.nastavCestuKlekciGS);
		}

		[Fact]
		public void LoadsOneLessonOfADataFile() {
			String sPath = WriteFile("data.txt",sDataFile);

			Assert.True(ClassPomocna.NacteniLekceDoListuNewFC(sPath,"#Lesson 1"));

			Assert.Equal(new[] {
				new ArrayList { "dog","pes","" },
				new ArrayList { "cat","kočka","pet" } },clPomocna.nastavListPoliSobsahemLekceGS);
		}

		[Fact]
		public void UnknownHeaderGivesEmptyLessonAndMissingFileGivesFalse() {
			String sPath = WriteFile("data.txt",sDataFile);
			// Lesson 1 is loaded first, so the empty list below shows that an unknown header
			// replaces the earlier pairs. The load still returns true; only the missing file gives
			// false.
			ClassPomocna.NacteniLekceDoListuNewFC(sPath,"#Lesson 1");

			Assert.True(ClassPomocna.NacteniLekceDoListuNewFC(sPath,"#Lesson 3"));
			Assert.Empty(clPomocna.nastavListPoliSobsahemLekceGS);

			Assert.False(ClassPomocna.NacteniLekceDoListuNewFC(sDir + "missing.txt","#Lesson 1"));
		}

		[Fact]
		public void ShuffleAppendsAPermutation() {
			// The 99 at index 0 shows that shuffleFC appends rather than clears. The ten entries
			// after it, once sorted, must be exactly 0 to 9.
			clPomocna.nastavListShuffleGS = new List<int> { 99 };

			ClassPomocna.shuffleFC(10);

			Assert.Equal(99,clPomocna.nastavListShuffleGS[0]);
			Assert.Equal(Enumerable.Range(0,10),clPomocna.nastavListShuffleGS.Skip(1).OrderBy(n => n));
		}

		[Fact]
		public void SavesSettingsInOrderAsUtf8WithBom() {
			clPomocna.nastavLangSettMenuGS = "cs";
			clPomocna.nastavCasNaOdpovedvPreferencesGS = 5000;
			clPomocna.pocetOtazekNaLekciGS = 10;
			clPomocna.nastavCestuKlekciGS = "lekce.txt";
			clPomocna.getset_sCelaCestazNodu = "uzel";
			clPomocna.boolTimerCheckedPreferencesGS = true;
			// The "set" subfolder does not exist yet, so the save has to create it.
			String sPath = sDir + "set" + Path.DirectorySeparatorChar + "settings.dat";

			clPomocna.ulozeniNastaveniFC(sPath);

			Assert.Equal(new byte[] { 0xEF,0xBB,0xBF },File.ReadAllBytes(sPath).Take(3));
			// Bracketed keys alternate with their values in a fixed order. The bool is written as
			// "True", and "[asterix]" comes out False without being set here.
			Assert.Equal(new[] { "[lang]","cs","[answer timeout]","5000","[questins per lesson]","10",
				"[lesson]","lekce.txt","[lessonvirtpath]","uzel","[timerChecked]","True","[asterix]","False" },
				FileStreams.ReadTextFileLineByLineToListSt(sPath,8));
		}
	}
}
