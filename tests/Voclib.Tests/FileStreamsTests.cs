/*
 * Exercises the FileStreams readers and writers on files in the per-test temporary folder: header
 * indexing, encoding chosen by number, separated pairs, console capture, and writing with and
 * without a BOM.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Voclib;
using Xunit;

namespace Voclib.Tests {
	public class FileStreamsTests : TempFolderTest {
		[Fact]
		public void ListsEveryLessonHeaderWithItsLineIndex() {
			String sPath = WriteFile("data.txt","#Lesson 1\ndog\tpes\ncat\tkočka\n\n#Lesson 2\nhouse\tdům\n");

			// Each '#' line is paired with its zero-based line index. "#Lesson 2" gets 4 because
			// the blank line counts.
			Assert.Equal(new[] {
				new KeyValuePair<String,int>("#Lesson 1",0),
				new KeyValuePair<String,int>("#Lesson 2",4) },FileStreams.FileReadUTF8(sPath));
		}

		[Fact]
		public void ReadsLinesInTheChosenEncoding() {
			String sPath = sDir + "utf16.txt";
			File.WriteAllLines(sPath,new[] { "žluťoučký","kůň" },Encoding.Unicode);

			// 16 reads the UTF-16 that Encoding.Unicode wrote, and 8 is used for UTF-8. An empty
			// file gives an empty list, a missing one null.
			Assert.Equal(new[] { "žluťoučký","kůň" },FileStreams.ReadTextFileLineByLineToListSt(sPath,16));
			Assert.Empty(FileStreams.ReadTextFileLineByLineToListSt(WriteFile("empty.txt",""),8));
			Assert.Null(FileStreams.ReadTextFileLineByLineToListSt(sDir + "missing.txt",8));
		}

		[Fact]
		public void ReadsPairsAndSkipsLinesWithOtherFieldCounts() {
			String sPath = WriteFile("pairs.txt","a=1\nb=2=3\nc=4\nno separator\n");

			// Only lines that split into exactly two fields are kept: "b=2=3" has three and "no
			// separator" has one.
			Assert.Equal(new[] {
				new KeyValuePair<String,String>("a","1"),
				new KeyValuePair<String,String>("c","4") },FileStreams.ReadTextFileLineByLineToListStStWithSeparator(sPath,8,'='));
			Assert.Empty(FileStreams.ReadTextFileLineByLineToListStStWithSeparator(WriteFile("empty.txt",""),8,'='));
		}

		[Fact]
		public void WritesConsoleLinesUntilStopOrTheEndOfInput() {
			String sPath = sDir + "typed.txt";
			String sEndPath = sDir + "ended.txt";
			TextReader trIn = Console.In;
			TextWriter twOut = Console.Out;
			try {
				// Neither "stop" nor anything after it reaches the file.
				Console.SetIn(new StringReader("one\ntwo\nstop\nthree\n"));
				Console.SetOut(new StringWriter());
				FileStreams.OpenAFileUsingStreamWriter(sPath);
				Console.SetIn(new StringReader("four\n"));
				// This input has no "stop", so the call must end at end of input. The joined
				// background thread keeps a hang from blocking the run.
				Thread thread = new Thread(() => FileStreams.OpenAFileUsingStreamWriter(sEndPath)) { IsBackground = true };
				thread.Start();
				Assert.True(thread.Join(5000));
			}
			finally {
				// Console is restored even on failure, because the other tests use it.
				Console.SetIn(trIn);
				Console.SetOut(twOut);
			}

			Assert.Equal("one\r\ntwo\r\n",File.ReadAllText(sPath));
			Assert.Equal("four\r\n",File.ReadAllText(sEndPath));
		}

		[Fact]
		public void WritesLinesWithoutAndWithBom() {
			List<String> list = new List<String> { "dog","kůň" };
			String sAnsi = sDir + "ansi.txt";
			String sUtf8 = sDir + "utf8.txt";
			// The older, longer content shows that the UTF-8 writer replaces the file instead of
			// overwriting it in place.
			File.WriteAllText(sUtf8,"older and longer content\nthat must go\n");

			FileStreams.FileCreateAndWriteANSI(sAnsi,list);
			FileStreams.FileCreateAndWriteUTF8(sUtf8,list);

			// The ANSI file starts directly with 'd', with no BOM.
			Assert.Equal((byte)'d',File.ReadAllBytes(sAnsi)[0]);
			Assert.Equal(list,File.ReadAllLines(sAnsi));
			Assert.Equal(new byte[] { 0xEF,0xBB,0xBF },File.ReadAllBytes(sUtf8).Take(3));
			Assert.Equal(list,File.ReadAllLines(sUtf8));
		}
	}
}
