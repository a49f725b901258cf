/*
 * Checks that TimeClass.dateRozdilFC(0) starts timing and returns 0, and that a later call returns
 * elapsed milliseconds, allowing for scheduler slack.
 */
using System.Threading;
using Voclib;
using Xunit;

namespace Voclib.Tests {
	public class TimeClassTests {
		TimeClass time = new TimeClass();

		[Fact]
		public void ZeroStartsAMeasurementAndTheNextCallGivesMilliseconds() {
			Assert.Equal(0,time.dateRozdilFC(0));
			Thread.Sleep(200);
			int nRozdil = time.dateRozdilFC(1);
			Assert.InRange(nRozdil,150,5000);
		}

		[Fact]
		public void FormatsMillisecondsAsHoursMinutesSeconds() {
			// 3725400 ms is 3600000 + 120000 + 5400, so 1 h 2 min 5 s. The 400 ms are dropped and
			// a space trails.
			Assert.Equal("1:2:5 ",time.tisicinyDoCasovehoFormatuFC(3725400));
		}
	}
}
