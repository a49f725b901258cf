using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
namespace Voclib {
	/// <summary>
	/// Tato třída obsahuje globální proměné v projektu
	/// ,které se využívají pro více operací
	/// </summary>
	public class ClassPomocna {
		/// <summary>
		/// Most fields are static, so every ClassPomocna instance shares the same settings, score
		/// and lesson data. Creating a new instance resets none of them.
		/// </summary>
		private static String _sCelaCestazNodu = "";

		private static String _sPathLesson = "";
		private static String _sPathOfEXE = "";

		/// <summary>
		/// Instance field, unlike most here, so each instance holds its own value.
		/// ulozeniNastaveniFC saves the value of the instance it is called on.
		/// </summary>
		private bool _bHvezdickyJakoNapoveda;
		private static List<String> _listFileContent = new List<String>();
		private List<String> _listJazykyvData = new List<String>();
		private static List<String> _listOfImages = new List<String>();
		private static List<String> _listOfLessonName = new List<String>();
		private static List<KeyValuePair<String,List<KeyValuePair<String,int>>>>
			_listOfLessonFiles = new List<KeyValuePair<String,List<KeyValuePair<String,int>>>>();
		private static ArrayList _listOfLessonFilesArr = new ArrayList();
		private static int _nScore = 0;
		private static List<KeyValuePair<String,String>> _listEnglishIPAStSt = new List<KeyValuePair<String,String>>();
		private static List<KeyValuePair<String,String>> _listenglishHyphenationStSt = new List<KeyValuePair<String,String>>();
		private static int _nTimeFromStartBTN = 0;
		private static bool _bMerimeCas = false;
		private static List<KeyValuePair<String,String>> _listLessonContentStSt = new List<KeyValuePair<String,String>>();
		static List<ArrayList> _listArrLessonContent = new List<ArrayList>();
		private static bool _bNewLesson = false;
		private static bool _bNovaOtazka = false;
		private static bool _bShift = false;
		private static bool _bCtrl = false;
		private static bool _bTimerChecked = false;


		/// <summary>
		/// Also per instance, not shared.
		/// </summary>
		private bool _bUlozNastaveniPreferences = false;
		private static bool _bZmenaSmeruPrekladu = false;
		private static List<int> _listShuffle = new List<int>();
		private static KeyValuePair<String,String> _replace;
		private static String _langName = "";

		private static ArrayList _stringArr;
		private static List<String> _listSettings = new List<String>();
		/// <summary>
		/// Answer timeout in milliseconds, so 8000 is 8 seconds.
		/// </summary>
		private static int _nTime = 8000;
		private static int _nStart = 0;
		private static int _nSpravne = 0;
		private static int _nSpatne = 0;

		private static String _sRatio = "";


		/// <summary>
		/// Questions per lesson and questions still left both start at 25.
		/// </summary>
		private static int _nLekcePocetOtazek = 25;
		private static int _nKolikJesteOtazek = 25;
		/// <summary>
		/// hodnota proměné string celaCestaZNodu
		/// načítá udaj z prohlíze nodu
		/// </summary>
		public String getset_sCelaCestazNodu {
			get { return _sCelaCestazNodu; }
			set { _sCelaCestazNodu = value; }
		}

		/// <summary>
		///  uchovává jazyky z databáze
		/// </summary>
		public List<String> getset_listJazykyvData {
			get { return _listJazykyvData; }
			set { _listJazykyvData = value; }
		}

		public List<String> getset_listOfLessonName {
			get { return _listOfLessonName; }
			set { _listOfLessonName = value; }
		}

		/// <summary>
		/// hodnota boolean, která říká jestli je povolena nápověda *
		/// </summary>
		public bool boolHvezdickyJakoNapoveda {
			get { return _bHvezdickyJakoNapoveda; }
			set { _bHvezdickyJakoNapoveda = value; }
		}
		public ArrayList getset_listOfLessonFilesArr {
			get { return _listOfLessonFilesArr; }
			set { _listOfLessonFilesArr = value; }
		}

		/// <summary>
		/// Proměné set a get pro časomíru
		/// </summary>
		public int nastavStartTimeGS {
			get { return _nTimeFromStartBTN; }
			set { _nTimeFromStartBTN = value; }
		}

		public bool boolMerimeCasGS {
			get { return _bMerimeCas; }
			set { _bMerimeCas = value; }
		}

		/// <summary>
		/// vybrany list se vsemi lekcemi vcetneu jejich slov
		/// </summary>
		public List<KeyValuePair<String,List<KeyValuePair<String,int>>>> getsetListOfLessonFiles {
			// The stored list itself is returned, not a copy, so a caller's changes alter shared
			// state. The same holds for the other list properties.
			get {
				return _listOfLessonFiles;
			}
			set {
				_listOfLessonFiles = value;
			}
		}

		/// <summary>
		/// hodnota boolean, která ukazuje jestli je stisknuta klávesa CTRL
		/// </summary>
		public bool boolCtrlGS {
			get { return _bCtrl; }
			set { _bCtrl = value; }
		}

		/// <summary>
		/// hodnota boolean, která ukazuje jestli je stisknuta klávesa SHIFT
		/// </summary>
		public bool boolShiftGS {
			get { return _bShift; }
			set { _bShift = value; }
		}

		/// <summary>
		/// cesta lekce jde na soubor čtení do aplikace
		/// </summary>
		public String nastavCestuKlekciGS {
			get { return _sPathLesson; }
			set { _sPathLesson = value; }
		}

		/// <summary>
		/// poměr správne spatné jako čitatel jmenovatel
		/// </summary>
		public String nastavRacioGS {
			get { return _sRatio; }
			set { _sRatio = value; }
		}

		/// <summary>
		/// po sobe v lekci správne
		/// </summary>
		public int nastavKolikSpravneGS {
			get { return _nSpravne; }
			set { _nSpravne = value; }
		}

		/// <summary>
		/// po sobe v lekci spatne
		/// </summary>
		public int nastavKolikSpatneGS {
			get { return _nSpatne; }
			set { _nSpatne = value; }
		}

		/// <summary>
		/// nastaví jaky jazyk by mel byt nastaveny
		/// </summary>
		public String nastavLangSettMenuGS {
			get { return _langName; }
			set { _langName = value; }
		}

		/// <summary>
		/// nastaví list lekce s obsahem a typem 
		/// </summary>
		public List<ArrayList> nastavListPoliSobsahemLekceGS {
			set { _listArrLessonContent = value; }
			get { return _listArrLessonContent; }
		}

		/// <summary>
		/// unikátní cesta k exe souboru programu
		/// </summary>
		public String nastavCestuExeGS {
			set { _sPathOfEXE = value; }
			get { return _sPathOfEXE; }
		}
		/// <summary>
		///  nastaví kolik času uplynului
		/// </summary>
		public int nastavKolikCasuJizUplynuloGS {
			set { _nStart = value; }
			get { return _nStart; }
		}

		/// <summary>
		/// hodnota boolean která hlída jeslti ulozit nastaveni s preferences
		/// </summary>
		public bool boolUlozitNastaveniPreferencesGS {
			get { return _bUlozNastaveniPreferences; }
			set { _bUlozNastaveniPreferences = value; }
		}
		/// <summary>
		/// hodnota boolean která hlída jestli je zalita časomíra nebo není
		/// </summary>
		public bool boolTimerCheckedPreferencesGS {
			get { return _bTimerChecked; }
			set { _bTimerChecked = value; }
		}

		/// <summary>
		/// hodnota boolean která hlída jestli je povolena změna směru překladu
		/// </summary>
		public bool boolZmenaSmeruPrekladuGS {
			get { return _bZmenaSmeruPrekladu; }
			set { _bZmenaSmeruPrekladu = value; }

		}

		/// <summary>
		/// hodnota boolean která hlída jestli je nová otázka v Lekci, určeno na CASy
		/// </summary>
		public bool boolNovaOtazkaGS {
			get { return _bNovaOtazka; }
			set { _bNovaOtazka = value; }
		}

		/// <summary>
		/// set a get nastavení preferences nastavení
		/// nastavení času v milisekundách
		/// </summary>
		public int nastavCasNaOdpovedvPreferencesGS {
			set {
				_nTime = value;
			}
			get { return _nTime; }
		}

		/// <summary>
		/// set a get nastavení preferences nastavení
		/// nastavení kolik otázek se bude ptát na otázky v lekci
		/// </summary>
		public int pocetOtazekNaLekciGS {
			set {
				_nLekcePocetOtazek = value;
			}
			get { return _nLekcePocetOtazek; }
		}

		/// <summary>
		/// atribut ,který počítá kolik otázek je v lekci
		/// </summary>
		public int kolikJesteOtazekVLekciGS {
			set {
				_nKolikJesteOtazek = value;
			}
			get { return _nKolikJesteOtazek; }
		}

		public int scoreGS {
			set {
				_nScore = value;
			}
			get {
				return _nScore;
			}
		}

		/// <summary>
		/// slouzi pro uchování slov a jejich překladu pro lekce
		/// </summary>
		public List<KeyValuePair<String,String>> nastavListObsahLekceStStGS {
			set { _listLessonContentStSt = value; }
			get { return _listLessonContentStSt; }
		}


		/// <summary>
		/// list na uchovávání anglického dělení slov
		/// </summary>
		public List<KeyValuePair<String,String>> nastavlistenglishHyphenationStStGS {
			set { _listenglishHyphenationStSt = value; }
			get { return _listenglishHyphenationStSt; }
		}
		/// <summary>
		/// list na uchovávani přepisu české výslovnosti
		/// </summary>
		public List<KeyValuePair<String,String>> nastavListIPAGS {
			set { _listEnglishIPAStSt = value; }
			get { return _listEnglishIPAStSt; }
		}

		/// <summary>
		/// list pro logiku kolečka aby věděla, jake další slovo se má načtít
		/// </summary>
		public List<int> nastavListShuffleGS {
			set { _listShuffle = value; }
			get { return _listShuffle; }
		}

		/// <summary>
		/// list obsahující obrázky, pouze názvy
		/// </summary>
		public List<String> nastavListOfImagesGS {
			set { _listOfImages = value; }
			get { return _listOfImages; }
		}


		/// <summary>
		/// hodnota boolean která hlída jestli se zmkla nová lekce
		/// pokud ano menu aplikace poobnovuje tabulku se statistikou
		/// </summary>
		public bool boolJeNovaLekceGS {
			set {
				_bNewLesson = value;
			}
			get { return _bNewLesson; }
		}

		public static bool NacteniLekceDoListuFC(String sPath) {
			System.IO.Stream fs = null;
			try
			{
				// The list is cleared first. After a failure it holds only what was read before
				// the error, and the method returns false.
				_listLessonContentStSt.Clear();
				fs = new System.IO.FileStream(sPath,System.IO.FileMode.Open,System.IO.FileAccess.Read);

				System.IO.TextReader soubor = new System.IO.StreamReader(fs,System.Text.Encoding.UTF8);

				String temp;
				while((temp = soubor.ReadLine()) != null) {
					// Empty lines and lines starting with '#' are skipped.
					if(temp.Length > 0 && !temp[0].Equals('#')) {

						String[] words = temp.Split('\t');
						// Lines without a tab are skipped, and columns after the second are
						// ignored.
						if(words.Length >= 2) {
							String[] firstWords = words[0].Split(';');
							String[] secondWords = words[1].Split(';');
							// ';' separates alternatives on each side, and every pairing is stored
							// trimmed. For example, "a;b\tx;y" gives (a,x), (a,y), (b,x) and
							// (b,y).
							foreach(String firstWord in firstWords) {
								String firstWordTrimmed = firstWord.Trim();
								foreach(String secondWord in secondWords) {
									String secondWordTrimmed = secondWord.Trim();

									_replace = new KeyValuePair<String,String>(firstWordTrimmed,secondWordTrimmed);
									_listLessonContentStSt.Add(_replace);
								}
							}
						}
					}
				}
				// The new-lesson flag and the lesson path change only on success.
				_bNewLesson = true;
				_sPathLesson = sPath;
				fs.Close();
				return true;
			}
			catch(Exception) {
				if(fs != null)
					fs.Close();
				return false;
			}
		}

		/// <summary>
		/// metoda načítá slova z lekce do listu
		/// 
		/// </summary>
		/// <param name="sPath">cesta souboru dat</param>
		/// <param name="sIndexLekce">index lekce</param>
		/// <returns></returns>
		public static bool NacteniLekceDoListuNewFC(String sPath,String sIndexLekce) {
			System.IO.Stream fs = null;
			try
			{
				_listArrLessonContent.Clear();
				fs = new System.IO.FileStream(sPath,System.IO.FileMode.Open,System.IO.FileAccess.Read);

				System.IO.TextReader soubor = new System.IO.StreamReader(fs,System.Text.Encoding.UTF8);
				String temp;
				// Skips to the line equal to sIndexLekce, which must match exactly, including case
				// and whitespace. If no line matches, the file is used up and the method returns
				// true with an empty list.
				while((temp = soubor.ReadLine()) != null && !temp.Equals(sIndexLekce))
				{
				}
				while((temp = soubor.ReadLine()) != null) {
					if(temp.Length > 0) {
						// The next '#' line starts another section, so it ends this one.
						if(temp[0].Equals('#'))
							break;
						String[] words = temp.Split('\t');
						if(words.Length>1) {
							String[] firstWords = words[0].Split(';');
							String[] secondWords = words[1].Split(';');
							foreach (String firstWord in firstWords)
							{
								String firstWordTrimmed = firstWord.Trim();
								foreach (String secondWord in secondWords)
								{
									// A new ArrayList is made for each pair, so no two entries
									// share one. Each holds three strings: the first word, the
									// second word, and the third column or "".
									_stringArr = new ArrayList();
									_stringArr.Add(firstWordTrimmed);
									String secondWordTrimmed = secondWord.Trim();
									// Everything from the first '(' on is dropped from the second
									// word, so "house (n.)" becomes "house".
									if(secondWordTrimmed.Contains("(")) {
										
										secondWordTrimmed = secondWordTrimmed.Substring(0,secondWordTrimmed.IndexOf("("));
										secondWordTrimmed = secondWordTrimmed.Trim();
									}
									_stringArr.Add(secondWordTrimmed);
									// The third column is stored untrimmed, and the same value
									// goes to every pair from the line.
									if(words.Length > 2)
										_stringArr.Add(words[2]);
									else _stringArr.Add("");
									_listArrLessonContent.Add(_stringArr);
								}
							}
						}
					}
				}
				_bNewLesson = true;

				_sPathLesson = sPath;
				fs.Close();

				return true;
			}

			catch(Exception) {
				if(fs != null)
					fs.Close();
				return false;
			}
		}

		/// <summary>
		/// metoda vymyslející poředí otázek abychom se vyhnuli svázání otázek 
		/// </summary>
		/// <param name="nPocetKaret"></param>
		public static void shuffleFC(int nPocetKaret) {
			// A negative nPocetKaret makes the array allocation throw. With 0, nothing is added.
			int[] shuffled = new int[nPocetKaret];
			bool[] used = new bool[nPocetKaret];
			int i = 0;
			while(i < nPocetKaret) {
				used[i] = false;
				i++;
			}
			System.Random random = new System.Random();

			int c = 0;
			// Random indices are drawn and any already used are rejected, which gives a
			// permutation of 0..n-1. Later picks take more retries as fewer indices remain.
			while(c < nPocetKaret) {
				int rand = random.Next(0,nPocetKaret);
				if(!used[rand]) {
					shuffled[c] = rand;
					used[rand] = true;
					c++;
				}
			}

			i = 0;
			while(i < nPocetKaret) {
				// Results are appended to _listShuffle without clearing it. If it is not cleared
				// before a new round, the orders pile up.
				_listShuffle.Add(shuffled[i]);
				i++;
			}
		}

		/// <summary>
		/// Metoda,která ukládá nastavení po vypnutí aplikace.
		/// Při vpínaní se tak vrací nastavení,které si uživatel nastavil
		/// </summary>
		public void ulozeniNastaveniFC(String sPathSetingsDat) {
			_listSettings.Clear();
			// Each setting is a header line followed by its value line, in this fixed order.
			_listSettings.Add("[lang]");
			_listSettings.Add(nastavLangSettMenuGS);

			_listSettings.Add("[answer timeout]");
			_listSettings.Add(nastavCasNaOdpovedvPreferencesGS.ToString());

			_listSettings.Add("[questins per lesson]");
			_listSettings.Add(pocetOtazekNaLekciGS.ToString());
			_listSettings.Add("[lesson]");
			_listSettings.Add(nastavCestuKlekciGS);
			_listSettings.Add("[lessonvirtpath]");
			_listSettings.Add(getset_sCelaCestazNodu);
			_listSettings.Add("[timerChecked]");
			// bool.ToString writes "True" or "False".
			_listSettings.Add(boolTimerCheckedPreferencesGS.ToString());
			_listSettings.Add("[asterix]");
			_listSettings.Add(boolHvezdickyJakoNapoveda.ToString());
			// The whole settings file is rewritten on every save.
			FileStreams.FileCreateAndWriteUTF8(sPathSetingsDat,_listSettings);
		}


	}
}
