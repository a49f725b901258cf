using System;

namespace Voclib {
	/// <summary>
	/// Bunka obsahující metody spojenou s časem
	/// </summary>
	public class TimeClass {

		/// <summary>
		/// Proměné nDateNowMili - nyní se ukládá čas v milisekudách
		/// nDateMax - maximalní čas zatím neslouží k pžišté žádné potřebě
		/// </summary>
		static long nDateNowMili = 0;

		static int nDateMax = 0;

		/// <summary>
		/// metoda dateRozdilFC vrátí rozdíl času
		/// </summary>
		/// <param name="nTime">Hodnota rozdílu času</param>
		/// <returns>odečtení rozmědí času na základě přechoůzího a aktuálního času</returns>
		public int dateRozdilFC(int nTime) {

			try
			{
				// Passing 0 clears the stored reading, so this call starts a new measurement and
				// returns 0.
				if(nTime == 0)
					nDateNowMili = 0;
				DateTime dNow = DateTime.Now;

				// Milliseconds since 1 January of the year 1, so a measurement may cross the hour.
				long nMili = dNow.Ticks / TimeSpan.TicksPerMillisecond;

				int nRozdil = (int)(nMili - nDateNowMili);
				// A stored 0 means there is no previous reading, so the call only records the time
				// and returns 0.
				if(nDateNowMili == 0) {
					nDateNowMili = nMili;
					return 0;
				}

				nDateNowMili = nMili;

				return nRozdil;
			}
			catch(Exception) {

			}

			return -1;
		}

		/// <summary>
		/// Tato metoda slouží na naformátování do formátu hh:mm:ss
		/// </summary>
		/// <param name="nTisicinySecundy">hodnota v 1000 násobcích</param>
		/// <returns>vrátí string ve formátu hh:mm:ss</returns>
		public string tisicinyDoCasovehoFormatuFC(int nTisicinySecundy) {
			try
			{
				// Fractions of a second are dropped. For example, 3,725,400 gives 3725 s, which is
				// formatted as "1:2:5 ". Fields are not zero-padded and a space follows.
				nTisicinySecundy /= 1000;
				int nSec, nMin, nHour;

				nSec = nTisicinySecundy % 60;
				nMin = (nTisicinySecundy / 60) % 60;
				nHour = (nTisicinySecundy / 60) / 60;

				return String.Format("{0}:{1}:{2} ",nHour,nMin,nSec);

			}
			catch(Exception e) {
				return e.ToString();
			}
		}

	}
}
