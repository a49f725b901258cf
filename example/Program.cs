using System;
using System.Collections;
using System.Collections.Generic;
using Voclib;

namespace VoclibExample {
	/// <summary>
	/// Example: with a data file only, lists its lessons; with a lesson header too, prints that
	/// lesson's pairs in shuffled order.
	/// </summary>
	class Program {
		static int Main(String[] args) {
			if(args.Length == 0) {
				Console.WriteLine("usage: Example <data file> [\"<lesson header>\"]");
				return 2;
			}
			if(args.Length == 1) {
				foreach(KeyValuePair<String,int> kvp in FileStreams.FileReadUTF8(args[0]))
					Console.WriteLine(kvp.Key);
				return 0;
			}
			if(!ClassPomocna.NacteniLekceDoListuNewFC(args[0],args[1])) {
				Console.WriteLine("Lesson could not be loaded from " + args[0]);
				return 1;
			}
			ClassPomocna clPomocna = new ClassPomocna();
			ClassPomocna.shuffleFC(clPomocna.nastavListPoliSobsahemLekceGS.Count);
			foreach(int nIndex in clPomocna.nastavListShuffleGS) {
				ArrayList pair = clPomocna.nastavListPoliSobsahemLekceGS[nIndex];
				Console.WriteLine("{0}\t{1}\t{2}",pair[0],pair[1],pair[2]);
			}
			return 0;
		}
	}
}
