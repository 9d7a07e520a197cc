using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Streamer
{
	/// <summary>
	/// Orders timecode strings at the 30 fps rate. The difference is wrapped into plus or minus 12
	/// hours, so times just before midnight sort before times just after it. Sorters use only the
	/// sign.
	/// </summary>
	public class TcComparer : IComparer<string>
	{
		public int Compare (string tc1, string tc2)
        {
			TcCalculator tcc = new TcCalculator ();
			int diff = tcc.TcTo4800ths (tc1, "30");
			int diff2 = tcc.TcTo4800ths (tc2, "30");
			diff = diff - diff2;
			// Example: "23:59:59:00" minus "00:00:01:00" is 414715200 - 4800 = 414710400. That is
			// above 12 hours, so 414720000 is taken off and the result is -9600. Strings that fail
			// validation count as 0, the same as midnight.
			diff %= 24 * 3600 * 4800;
			if (diff > 12 * 3600 * 4800)
				return diff - 24 * 3600 * 4800;
			if (diff < -12 * 3600 * 4800)
				return diff + 24 * 3600 * 4800;
			return diff;
		}
	}

	/// <summary>
	/// with either binary frames or hh:mm:ss:ff, or "4800ths" answer various questions about 
	/// timecode.  There are three types of frame rates employed by timecode.  One is 2,592,000 as the number
	/// of frames per 24 hours.  Another is 2,160,000 frames per 24 hours. And a 3rd is 29.97 fps, but
	/// there are only 2,589,408 frames per day. 
	/// 
	/// This is important because in 4800 objects per second, we need to know whether we are counting
	/// elapsed time based on HH:MM:SS:FF where FF is going to be 00-24 frames per second, but there
	/// is no relationship between the binary frame count and the number of 4800ths per frame.  
	/// By saving the MINIMUM frame rate that hh:mm:ss:ff can, in theory, represent, we can make sure
	/// that, after adding or subracting frames, the addition fits within a modulus of the total number of
	/// frames for the given TCTYPE.
	/// </summary>
	class TcCalculator
	{
		/// <summary>
		/// One frame count is added back per 1000 frames when TC24DF frames are turned into a
		/// timecode.
		/// </summary>
		private const int DF24Modulus = 1000;

		public TcCalculator ()
		{
		}

		//
		//  tc4800ths holds a value in 4,800-ths of a second, but the total until by which we
		//	should make the tc4800ths modulus is either hh:mm:ss:ff using drop frame at 30 fps
		//	or non-drop with 25fps, or either "pull down" 23.976 or straight 24.
		//	The problem is that the consequence of preserving modulus is often to change the tc4800ths
		//	value enough that it moves into the next frame, in which case a rounding error occurs. 
		//	By telling the comparison which pull-down setting we are using, we can avoid this issue.
		//

		public int Compare(int tc4800ths, int tc4800ths2)
        {
			return Compare (tc4800ths, tc4800ths2, false);
        }
		/// <summary>
		/// The result is a minus b, wrapped to within half a day. With pulldown the day grows by a
		/// thousandth: 414720000 becomes 415134720, half of which is 207567360.
		/// </summary>
		public int Compare(int tc4800ths, int tc4800ths2, bool pulldown)
        {
			int daysModulus = Tc4800thsPerDay;
            if (pulldown) daysModulus += daysModulus / 1000;
			// Both inputs are assumed to lie within one day, since only one wrap is applied and no
			// modulus.
			tc4800ths -= tc4800ths2;
			if (tc4800ths > daysModulus / 2)
				tc4800ths -= daysModulus;
			else if (tc4800ths < -daysModulus / 2)
				tc4800ths += daysModulus;
			return tc4800ths;
		}

		/// <summary>
		/// Compare two timecodes and return an indication of the numerical timecode difference between them,
		/// taking into account the fact that there are a different number of frames depending on the tcType.
		/// Note, tc2 is not subtracted from tc1.  The return value is less than 0 if tc1 is an earlier timecode
		/// than tc2.
		/// </summary>
		/// <param name="tc1">First timecode for comparison.</param>
		/// <param name="tc2">Second timecode for comparison.</param>
		/// <param name="tcType">TCTYPE containing type of timecode: 24, 25 or 30 frames per second</param>
		/// <returns></returns>
		public int Compare(string tc1, string tc2, TCTYPE tcType)
        {
			// Strings that fail validation become 0, so they compare as midnight.
			int r1 = TcTo4800ths (tc1, tcType);
			int r2 = TcTo4800ths (tc2, tcType);
			return Compare (r1, r2);
        }


		/// <summary>
		/// Calculate the duration of a timer interval given start and end strings and a TCTYPE
		/// </summary>
		/// <param name="start">A string containing the start time as a timecode.</param>
		/// <param name="end">A string containing the end time as a timecode.</param>
		/// <param name="tcType">A TCTYPE containing the number of frames per second.</param>
		/// <returns>string containing the duration of the time interval</returns>
		public string Duration(string start, string end, TCTYPE tcType)
        {
			// Only TC24, TC25, TCDF and TC30 pass IsTcTypeValid, so TC24DF also yields the zero
			// duration.
			if (!IsTcFormatValid (start) || !IsTcFormatValid (end) || !IsTcTypeValid(tcType))
				return "00:00:00:00";
			int nStartFrames = TcToBinaryFrames (start, tcType);
			int nEndFrames = TcToBinaryFrames (end,tcType);
            nEndFrames -= nStartFrames;
            // An end before the start means the interval crosses midnight. Example at TC30: start
            // 23:59:59:00 is 2591970 frames and end 00:00:01:00 is 30, so 30 - 2591970 + 2592000 =
            // 60 frames, "00:00:02:00".
            if (nEndFrames < 0) nEndFrames += FramesPerDay (tcType);
			return BinaryFramesToTc (nEndFrames, tcType);
        }

		/// <summary>
		/// Calculate the duration of a timer interval given start and end strings.  Here, we dont
		/// need to use the TCTYPE.
		/// </summary>
		/// <param name="start">A string containing the start time as a timecode.</param>
		/// <param name="end">A string containing the end time as a timecode.</param>
		/// <returns>string containing the duration of the time interval</returns>
		public int Duration4800ths(int start, int end)
        {
			// The result is always 0 to 414719999, so an end before the start is taken as crossing
			// midnight.
			int days4800ths = Tc4800thsMod24Hrs (end - start);
			return days4800ths;
        }

		/// <summary>
		/// Calculate the duration of a timer interval given start and end strings and a TCTYPE
		/// </summary>
		/// <param name="start">A string containing the start time as a timecode.</param>
		/// <param name="end">A string containing the end time as a timecode.</param>
		/// <param name="tcType">A TCTYPE containing the number of frames per second.</param>
		/// <returns>string containing the duration of the time interval</returns>
		public int Duration4800ths(string start, string end, TCTYPE tcType)
        {
			int dur = TcTo4800ths (end, tcType) - TcTo4800ths (start, tcType);
			int days4800ths = Tc4800thsMod24Hrs (dur);
			return days4800ths;
        }

		/// <summary>
		/// Calculate the duration of a timer interval given start and end strings and a TCTYPE
		/// </summary>
		/// <param name="start">A string containing the start time as a timecode.</param>
		/// <param name="end">A string containing the end time as a timecode.</param>
		/// <param name="tcType">A TCTYPE containing the number of frames per second.</param>
		/// <returns>string containing the duration of the time interval</returns>
		public string Duration(string start, string end, string tcType)
		{
			// A string naming TC24DF passes this check but is rejected by the TCTYPE overload.
			if (!IsTcTypeValid (tcType))
				return "00:00:00:00";
			TCTYPE tcT = TcTypeFromString (tcType);
			return Duration (start, end, tcT);
		}

		/// <summary>
		/// Duration of interval between start and end timecodes in binary frames
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <param name="tcType"></param>
		/// <returns></returns>
		public int DurationFrames(string start, string end, TCTYPE tcType)
		{
			// Invalid input returns 0, the same as equal start and end.
			if (!IsTcFormatValid (start) || !IsTcFormatValid (end) || !IsTcTypeValid(tcType))
				return 0;
			int nStartFrames = TcToBinaryFrames (start, tcType);
			int nEndFrames = TcToBinaryFrames (end, tcType);
			nEndFrames -= nStartFrames;
			if (nEndFrames < 0) nEndFrames += FramesPerDay (tcType);
			return nEndFrames;
		}


		/// <summary>
		/// Duration of interval between start and end timecodes in binary frames
		/// </summary>
		/// <param name="start"></param>
		/// <param name="end"></param>
		/// <param name="tcTypeString"></param>
		/// <returns></returns>
		public int DurationFrames(string start, string end, string tcType)
		{
			// An unrecognised rate string becomes TC_UNKNOWN, which the overload rejects with 0.
			TCTYPE tcT = TcTypeFromString (tcType);
			return DurationFrames (start, end, tcT);
		}

		/// <summary>
		/// Frames in 24 hours: 24, 25 or 30 times 86400 at the nominal rates, 2589408 in drop-frame.
		/// </summary>
		private int FramesPerDay(TCTYPE tt)
		{
			switch (tt)
			{
				case TCTYPE.TC24:
				case TCTYPE.TC24DF:
					return 2073600;
				case TCTYPE.TC25:
					return 2160000;
				case TCTYPE.TCDF:
					return 2589408;
				default:
					return 2592000;
			}
		}

		/// <summary>
		/// Determine whether tc is within the bounds determined by the start and end timecodes.
		/// If end is beyond 12 hours from start, failure will be assured.  Can match start but not 
		/// the end.
		/// Logic is similar to that for Within4800ths, above.
		/// </summary>
		/// <param name="start">String containing timecode for beginning of game</param>
		/// <param name="end">String containing timecode for end of game</param>
		/// <param name="tc">String containing timecode for candidate occurrence</param>
		/// <returns></returns>
		public bool TcWithin(string start, string end, string tc)
		{
			// All three are read at TC30 whatever the instance's TcType is.
			int s = TcToBinaryFrames (start, TCTYPE.TC30);
			int e = TcToBinaryFrames (end, TCTYPE.TC30);
			int c = TcToBinaryFrames (tc, TCTYPE.TC30);
			// Frame counts past 12 hours are moved back a day, so 23:00:00:00 (2484000) becomes
			// -108000 and lies before 01:00:00:00 (108000). This keeps an interval that crosses
			// midnight contiguous.
			s = (s > (12 * 3600 * 30) ? s - (24 * 3600 * 30) : s);
			e = (e > (12 * 3600 * 30) ? e - (24 * 3600 * 30) : e);
			c = (c > (12 * 3600 * 30) ? c - (24 * 3600 * 30) : c);
			if (c >= s && c <= e)
				return true;
			return false;
		}

        public bool PullDown
        {
            get
            {
                // The comparison is an exact double match. Pulldown is reported only when
                // AudioFrameRate holds exactly 23.976 with TC24, or 29.97 with TC30.
                switch (tcType)
                {
                    case TCTYPE.TC24:
                        return audioFrameRate == 23.976;
                    case TCTYPE.TC30:
                        return audioFrameRate == 29.97;
                    default:
                        return false;
                }
            }
        }
        private UInt32 audioSampleRate = 48000;
        private double audioFrameRate = 29.97;
		private TCTYPE tcType = TCTYPE.TC30;

        /// <summary>
        /// Calculate sample modulo based on sample rate and pulldown setting
        /// </summary>
        private long SamplesPerDay
        {
            get
            {
                // A uint times an int is computed as long, so 48000 * 86400 = 4147200000 does not
                // overflow. Pulldown adds a thousandth.
                long daysModulus = audioSampleRate * 60 * 60 * 24;
                if (PullDown) daysModulus += daysModulus / 1000;
                return daysModulus;
            }
        }
        /// <summary>
        /// compute the times 24 fold for which sample is in the range
        /// of 1, samplesPerDay
        /// </summary>
        /// <param name="sample"></param>
        /// <returns></returns>
        private long SampleMod24Hrs(long sample)
        {
            long daysModulus = SamplesPerDay;
            // The % operator keeps the sign of the dividend, so a negative sample needs one add to
            // land in 0 to SamplesPerDay - 1.
            sample %= daysModulus;
            if (sample < 0) sample += daysModulus;
            return sample;
        }

        private int Tc4800thsPerDay
        {
            get
            {
                // 24 * 3600 * 4800 = 414720000, independent of the frame rate.
                return 414720000;
            }
        }

        public int Tc4800thsMod24Hrs(int tc4800ths)
        {
            int daysModulus = Tc4800thsPerDay; 
            // The same sign rule applies here: -1 becomes 414719999.
            tc4800ths %= daysModulus;
            if (tc4800ths < 0) tc4800ths += daysModulus;
            return tc4800ths;
        }

        public UInt32 AudioSampleRate
        {
            get { return this.audioSampleRate; }
            set { this.audioSampleRate = value; }
        }
        public double AudioFrameRate
        {
            get { return this.audioFrameRate; }
            set { this.audioFrameRate = value; }
        }
        public TCTYPE TcType
		{
			get { return this.tcType; }
			set { this.tcType = value; }
		}

		public int Tc4800thsPerFrame()
		{
			return Tc4800thsPerFrame (tcType);
		}

		//
		//  we need to have a "virtual frame" which is a time interval 
		//  compatible with tcTypeA, but where an integer number of
		//  these virtual frames equals an integer number of tcTypeB
		//  frames
		//
		public int Tc4800thsPerAFrame(TCTYPE tcTypeA, TCTYPE tcTypeB)
        {
			// Adds A until the sum is a multiple of B. Example: A = 200 (TC24) and B = 160 (TC30)
			// give 200, 400 and 600, which fail, then 800 = 5 * 160, which is returned. If no
			// multiple is found within B steps, A itself is returned.
			int A = Tc4800thsPerFrame (tcTypeA);
			int B = Tc4800thsPerFrame (tcTypeB);
			int sum = 0;
			for (int ii = 0; ii < B; ++ii)
            {
				sum += A;
				if ((sum % B) == 0)
					return sum;
            }
			// ...not matched in non TC24 case, but whatever B is ok
			return A;
        }

		//
		//	For Timecode types, the TCTYPEs:  30, 30DF, 25 and 24 all relate to the number of
		//	bytes per frame. There will be 160, 160, 192 and 200 4800ths per frame
		//
		public int Tc4800thsPerFrame (TCTYPE tcType)
		{
			// The value is 4800 divided by frames per second: 4800 / 24 = 200, 4800 / 25 = 192,
			// 4800 / 30 = 160. TCDF and unknown types fall to 160.
			switch (tcType)
			{
			case TCTYPE.TC24:
			case TCTYPE.TC24DF:
				return 200;
			case TCTYPE.TC25:
				return 192;
			default:
				return 160;
			}
		}

		public TCTYPE TcTypeFromString (string tcType)
        {
			// Matching is exact and case sensitive. Anything else, including null, gives
			// TC_UNKNOWN.
			switch (tcType)
			{
			case "24":
			case "23.97":
			case "23.976":
			case "TC24":
				return TCTYPE.TC24;
			case "24DF":
			case "TC24DF":
				return TCTYPE.TC24DF;
			case "25":
			case "24.97":
			case "24.975":
			case "TC25":
				return TCTYPE.TC25;
			case "TCDF":
			case "30DF":
				return TCTYPE.TCDF;
			case "30":
			case "29.97":
            case "29.970":
			case "TC30":
				return TCTYPE.TC30;
			default:
				return TCTYPE.TC_UNKNOWN;
			}
		}

		public int Tc4800thsPerFrame(string tcTypeString)
        {
			TCTYPE tt = TcTypeFromString (tcTypeString);
			return Tc4800thsPerFrame (tt);
        }

		//
		//	In binary timecode frames, a frame is a frame;  we have no idea how long they are. 
		//	In other contexts, however, we will be using 4800 objects per second, and in these
		//	cases the number of 4800ths we get per frame depends on the type of time code: 30, 30 DF
		//	25 or 24.
		//

		public int TcToBinaryFrames(string tc)
		{
			return TcToBinaryFrames (tc, tcType);
		}

		//
		//  test whether the tc type is one of the supported types
		//
		public bool IsTcTypeValid(TCTYPE tcType)
		{
			// TC24DF and TC_UNKNOWN are rejected.
			switch (tcType)
			{
				case TCTYPE.TC24:
				case TCTYPE.TC25:
				case TCTYPE.TCDF:
				case TCTYPE.TC30:
					return true;
				default:
					return false;
			}

		}
		//
		//  overload to determine if TC type is valid given a text string
		//
		public bool IsTcTypeValid(object tcType)
		{
			try
			{
				// A non-string argument throws on the cast and is reported as invalid. Null casts
				// cleanly and gives TC_UNKNOWN.
				string s = (string) tcType;
				TCTYPE tct = TcTypeFromString (s);
				return (tct != TCTYPE.TC_UNKNOWN); 
			}
			catch
			{
				Console.WriteLine ("IsTcTypeValid");
				return false;
			}
		}
		//
		//  test whether tc is correctly formed and within value ranges for hh mm ss ff
		//
		public bool IsTcFormatValid(object tc)
		{
			// Null or non-string input lands in the catch and returns false.
			try
			{
				// parse timecode into int values:
				string s = (string) tc;
				// Both ':' and '.' split, so drop-frame text with a period parses the same as text
				// with colons.
				string[] tcParts = s.Split (':', '.');
				// if we have fewer than four or more than five elements, fail
				if (tcParts.GetUpperBound (0) < 3 || tcParts.GetUpperBound (0) > 4)
					return false;
				// Fields are read as hex so each BCD digit pair keeps its digits. "23" is 0x23 =
				// 35, "59" is 89 and "29" is 41, which are the upper bounds below. A fifth
				// subframe field is parsed but not range-checked.
				int[] tCode = new int[5];
				//
				//	convert the hex format tc values into integers, used below
				//
				for (int ii = 0; ii <= tcParts.GetUpperBound (0); ++ii)
					tCode [ii] = Convert.ToInt32 (tcParts [ii], 16);
				// hh
				if (tCode [0] < 0 || tCode [0] > 35)
					return false;
				// mm
				if (tCode [1] < 0 || tCode [1] > 89)
					return false;
				// ss
				if (tCode [2] < 0 || tCode [2] > 89)
					return false;
				// ff
				if (tCode [3] < 0 || tCode [3] > 41)
					return false;
				return true;
			}
			catch
			{
				Console.WriteLine ("IsTcFormatValid");
				return false;
			}
		}

		//
		// overload for typed arrays
		//
		public int TcToBinaryFrames(byte[] tc, TCTYPE tcType)
		{
			// tc[0] holds frames and tc[3] holds hours. High bits above the BCD digits are masked
			// off before conversion. An array shorter than four bytes throws.
			int hh = Convert.ToInt32 (tc [3]) & 0x3F;
			int mm = Convert.ToInt32 (tc [2]) & 0x7F;
			int ss = Convert.ToInt32 (tc [1]) & 0x7F;
			int ff = Convert.ToInt32 (tc [0]) & 0x3F;
			// these are in hex coding BCD, but not divided into nybbles
			hh = (hh >> 4) * 10 + (hh & 0xF);
			mm = (mm >> 4) * 10 + (mm & 0xF);
			ss = (ss >> 4) * 10 + (ss & 0xF);
			ff = (ff >> 4) * 10 + (ff & 0xF);
			return HHMMSSFFToBinaryFrames (hh, mm, ss, ff, tcType);
		}

		/// <summary>
		/// Returns a frame count from midnight at the given rate.
		/// </summary>
		private int HHMMSSFFToBinaryFrames (int hh, int mm, int ss, int ff, TCTYPE tcType)
        {
			switch (tcType)
			{
			case TCTYPE.TC24:
				ff = ff + 24 * (ss + mm * 60 + hh * 60 * 60);
				break;
			case TCTYPE.TC24DF:
				ff = ff + 24 * (ss + mm * 60 + hh * 60 * 60);
				// One frame in every 1001 is removed, so 1001 becomes 1000. BinaryFramesToTc adds
				// it back with ff / 1000.
				ff -= ff / 1001;
				break;
			case TCTYPE.TC25:
				ff = ff + 25 * (ss + mm * 60 + hh * 60 * 60);
				break;
			case TCTYPE.TCDF:
				int tenMin = mm / 10;
				int lastMin = mm % 10;
				// Drop-frame counts are 1800 - 2 = 1798 frames per minute, 18000 - 18 = 17982 per
				// ten-minute block, and six blocks per hour. Example: 01:00:00:00 gives 6 * 17982
				// = 107892.
				ff = ff + 30 * (ss) + ((1800 - 2) * lastMin) + (18000 - 18) * (tenMin + (6 * hh));
				break;
			default:
				ff = ff + 30 * (ss + mm * 60 + hh * 60 * 60);
				break;
			}
			return ff;
		}
		//
		//  Convert a BCD timecode HH:MM:SS:FF (for drop frame, the 1st semi colon is changed to a period)
		//  to an integer number of binary frames for the given tc type.
		//	We use this as an intermediate step in converting TC to nb frames, above, but also in determining
		//	tc duration and true delay of claims.
		//
		public int TcToBinaryFrames (string tc, TCTYPE tcType)
		{
			try
			{
				// Fewer than four fields, or any non-hex field, gives 0, the same value as
				// 00:00:00:00.
				string[] tcParts = tc.Split (':', '.');
				// if we have less than three elements, fail
				if (tcParts.GetUpperBound (0) < 3)
					return 0;
				// The hex read and masks match the byte-array overload, so both give the same
				// count for the same digits.
				int hh = Convert.ToInt32 (tcParts [0], 16) & 0x3F;
				int mm = Convert.ToInt32 (tcParts [1], 16) & 0x7F;
				int ss = Convert.ToInt32 (tcParts [2], 16) & 0x7F;
				int ff = Convert.ToInt32 (tcParts [3], 16) & 0x3F;
				// these are in hex coding BCD, but not divided into nybbles
				hh = (hh >> 4) * 10 + (hh & 0xF);
				mm = (mm >> 4) * 10 + (mm & 0xF);
				ss = (ss >> 4) * 10 + (ss & 0xF);
				ff = (ff >> 4) * 10 + (ff & 0xF);
				return HHMMSSFFToBinaryFrames (hh, mm, ss, ff, tcType);
			}
			catch
			{
				Console.WriteLine ("TcToBinaryFrames");
				return 0;
			}
		}


		//
		//  frames per second given tcType
		//
		public int FPS (TCTYPE tcType)
		{
			switch (tcType)
			{
			case TCTYPE.TC24:
			case TCTYPE.TC24DF:
				return 24;
			case TCTYPE.TC25:
				return 25;
			default:
				return 30;
			}
		}
		//
		//  convert tc to 4800ths based on stored value of tcType, returns 0 if tc has bad format
		//
		public int TcTo4800ths(string tc)
        {
			return TcTo4800ths (tc, tcType);
        }

		//
		//  convert tc to 4800ths based on indicated tcType
		//
		public int TcTo4800ths(byte[] tc, TCTYPE tcType)
        {
			try
			{
				// A short array throws inside and is caught here, returning 0.
				int binFr = TcToBinaryFrames (tc, tcType);	
				int ppf = Tc4800thsPerFrame (tcType);
				binFr = binFr * ppf;
				return binFr;
			}
			catch
			{
				Console.WriteLine ("TcTo4800ths");
				return 0;
			}
		}
		//
		//  convert tc to 4800ths based on indicated tcType, returns 0 if tc has bad format
		//
		public int TcTo4800ths(string tc, TCTYPE tcType)
		{
			try
			{
				// Validation runs first, so out-of-range fields give 0 rather than a wrapped
				// count.
				if (!IsTcFormatValid (tc))
					return 0;

				string[] tcParts = tc.Split (':', '.');
				// if we have less than three elements, fail
				if (tcParts.GetUpperBound (0) < 3)
					return 0;
				int binFr = TcToBinaryFrames (tc, tcType);	
				int ppf = Tc4800thsPerFrame (tcType);
				binFr = binFr * ppf;
				//
				// if there are subframes, we have a fifth element.  We want to adjust the tc4800ths
				//	value to include that.  The user interface puts the subframes at the end.
				if (tcParts.GetUpperBound (0) > 3)
				{
					// The fifth field is hundredths of a frame, read as decimal: ".50" at TC30
					// adds 50 * 160 / 100 = 80. Multiplying before dividing keeps precision.
					int subfr = Convert.ToInt32 (tcParts [4],10);
					subfr *= ppf;
					subfr /= 100;
					binFr += subfr;
				}
				return binFr;
			}
			catch
			{
				Console.WriteLine ("TcTo4800ths 2");
				return 0;
			}
		}
		//
		//  overload for string rate (e.g. 30, 29.97, 30DF)
		//
		public int TcTo4800ths(string tc, string tcType)
        {
			return TcTo4800ths (tc, TcTypeFromString(tcType));
        }
		public int Fr160thsTo4800ths(int fr160ths, TCTYPE tcType)
		{
			switch (tcType)
			{
				case TCTYPE.TC24:
				case TCTYPE.TC24DF:
					// Multiplying before dividing loses little: 100 at TC24 gives 3000 / 24 = 125.
					return fr160ths * 30 / 24;
				case TCTYPE.TC25:
					return fr160ths * 30 / 25;
				default:
					return fr160ths;
			}
		}
		//
		//  overload for string passed in the number.
		//
		public int Fr160thsTo4800ths(string fr160ths, TCTYPE tcType)
		{
			try
			{
				// Empty text gives 0. Non-numeric text or null is caught and also gives 0.
				if (fr160ths.Length == 0)
					return 0;
				int fr = Convert.ToInt32 (fr160ths);
				return Fr160thsTo4800ths (fr, tcType);
			}
			catch
			{
				Console.WriteLine ("Fr160thsTo4800ths exception");
				return 0;
			}
		}
		//
		//	overload giving a string description of the tcType
		//
		public int Fr160thsTo4800ths(string fr160ths, string tcTypeString)
		{
			TCTYPE tcType = TcTypeFromString (tcTypeString);
			return Fr160thsTo4800ths (fr160ths, tcType);
		}
		//
		//	Number of 4800ths in a frame given a type of timecode.
		//
		public int Fr4800ths(string tcTypeString)
        {
			return Fr4800ths (TcTypeFromString (tcTypeString));
        }
		/// <summary>
		/// Returns the same values as Tc4800thsPerFrame.
		/// </summary>
		public int Fr4800ths(TCTYPE tcType)
		{
			switch (tcType)
			{
				case TCTYPE.TC24:
				case TCTYPE.TC24DF:
					return 200;
				case TCTYPE.TC25:
					return 192;
				default:
					return 160;
			}
		}


		//
		//  Convert 4800ths to hh:mm:ss:ff based on fps -- original version, the user
		//  interface doesn't show subframes, only ff
		//
		public string Tc4800thsToTc (int tc4800ths, TCTYPE tcType)
		{
			// Half a frame is added before dividing, so the result rounds to the nearest frame:
			// 299 at TC24 gives (299 + 100) / 200 = 1.
			tc4800ths = Tc4800thsMod24Hrs (tc4800ths); 
			int nFr;
			switch (tcType)
			{
				case TCTYPE.TC24:
				case TCTYPE.TC24DF:
					nFr =  (tc4800ths + 100) / (200);
					break;
				case TCTYPE.TC25:
					nFr =  (tc4800ths + 96) / (192);
					break;
				default:
					nFr =  (tc4800ths + 80) / (160);
					break;
			}
			return BinaryFramesToTc (nFr, tcType);
		}



		/// <summary>
		/// Convert 4800ths per second to a tc string, optionally with subframes appended.
		/// </summary>
		/// <param name="tc4800ths">4800ths per second count to convert.</param>
		/// <param name="tcType">The rate we need to make the string in.</param>
		/// <param name="subfrs">Whether subframes are appended to the string.</param>
		/// <returns>a time code string.</returns>
		public string Tc4800thsToTc(int tc4800ths, TCTYPE tcType, bool subfrs)
        {
			// The add below moves negative remainders into range.
			tc4800ths = tc4800ths % Tc4800thsPerDay;
			int subfrsVal = 0;
            if (tc4800ths < 0) tc4800ths += Tc4800thsPerDay;
            int nFr = 0;
            switch (tcType)
            {
                case TCTYPE.TC24:
                case TCTYPE.TC24DF:
					// With subframes the frame is truncated and the remainder is shown as
					// hundredths; without them it rounds to the nearest frame. Example at TC30:
					// 250 gives frame 1 and (90 * 100) / 160 = 56, so ":01.56".
					nFr = (tc4800ths + (subfrs ? 0 : 100)) / (200);
					subfrsVal = ((tc4800ths % 200)*100) / 200;
					break;
                case TCTYPE.TC25:
					nFr = (tc4800ths + (subfrs ? 0 : 96)) / (192);
					subfrsVal = ((tc4800ths % 192)*100) / 192;
					break;
                default:
					nFr = (tc4800ths + (subfrs ? 0 : 80)) / (160);
					subfrsVal = ((tc4800ths % 160) * 100) / 160;
					break;
            }
			string binFrames = BinaryFramesToTc (nFr, tcType);
			if (subfrs)
            {
				binFrames += String.Format (".{0:d2}", subfrsVal);
            }
			return binFrames;
        }
		//
		//  overload for string indication of tc type
		//
		public string Tc4800thsToTc(int tc4800ths, string tcTypeString, bool subfrs)
		{
			TCTYPE tcT = TcTypeFromString (tcTypeString);
			return Tc4800thsToTc (tc4800ths, tcT, subfrs);
		}
		//
		//  overload includes string type of tc type
		//
		public string Tc4800thsToTc(int tc4800ths, string tcType)
		{
			return Tc4800thsToTc (tc4800ths, tcType, false);  // don't want subfrs, here
		}
		//
		//  overload to convert a hhmmssff tc string into binary frames based on a string indication of the tc type
		//
		public int TcToBinaryFrames(string tc, string tcTypeString)
		{
			TCTYPE tcT = TcTypeFromString (tcTypeString);
			return TcToBinaryFrames (tc, tcT);
		}
		//
		//  given binary frames and a tc type, convert to hh:mm:ss:ff
		//
		public string BinaryFramesToTc(int ff, TCTYPE tcType)
		{
			int hh, mm, ss;
			int fps = FPS (tcType);
			// Drop-frame uses its own day of 2589408 frames (24 * 107892), split into hours of
			// 107892 and ten-minute blocks of 17982. A block's first minute has 1800 frames and
			// the other nine 1798, labelled from 02: 2 is taken off to find the minute and put back
			// on its frames (the division truncates, so frames 0 and 1 stay in minute 0). The other
			// rates use fps * 86400.
			if (tcType == TCTYPE.TCDF)
			{
				ff %= 2589408;
				if (ff < 0) ff += 2589408;
				hh = ff / 107892;
				ff %= 107892;
				int tenMin = ff / 17982;
				ff %= 17982;
				mm = (ff - 2) / 1798;
				mm += tenMin * 10;
				ff = (ff - 2) % 1798 + 2;
				ss = ff / 30;
				ff %= 30;
			}
			else
			{
				if (tcType == TCTYPE.TC24DF)
					ff += ff / DF24Modulus;
				int framesPerDay = fps * 60 * 60 * 24;
				ff %= framesPerDay;
				if (ff < 0) ff += framesPerDay;
				hh = ff / (fps * 60 * 60);
				ff %= fps * 60 * 60;
				mm = ff / (fps * 60);
				ff %= fps * 60;
				ss = ff / fps;
				ff %= fps;
			}
			return String.Format ("{0:d2}:{1:d2}:{2:d2}:{3:d2}", hh, mm, ss, ff);
		}
		//
		//  given binary frames and a string indication of tc type, convert to hh:mm:ss:ff
		//
		public string BinaryFramesToTc(int ff, string tcTypeString)
		{
			TCTYPE tcT = TcTypeFromString (tcTypeString);
			return BinaryFramesToTc (ff, tcT);
		}


		//
		//	This function takes the starting and ending timecodes and produces the correct interval in 
		//	seconds that elapsed between them.  Notice that this should be independent of the start
		//	and end frames.
		//
		public double DeltaSeconds(string tcA, string tcB)
        {
			// Both are read at TC30, with subframes. The result is positive when tcA is later, and
			// no day wrap is applied. Example: "00:00:01:15" against "00:00:00:00" is (45 * 160) /
			// 4800 = 1.5 seconds.
			int a4800ths = this.TcTo4800ths (tcA, TCTYPE.TC30);
			int b4800ths = this.TcTo4800ths (tcB, TCTYPE.TC30);
			return (a4800ths - b4800ths) / 4800.0;
		}
		//
		//  The fastest and most accurate general method for determining whether a TC value occurs within the limits
		//	of a tc start and a seconds value to be added to the start is to use 4800ths.  If the starting TC value 
		//	plus seconds wraps past midnight, if we blindly perform the calc with 4800ths, there will be an additional 
		//	day added. If we just convert the value back to a 30 fps HH:MM:SS:FF TC value, then we lose the subframe values.
		//
		public bool WithinSeconds(string start, string within, int seconds)
		{
			int start4800ths = TcTo4800ths (start, TCTYPE.TC30);
			// The end may pass 24 hours. Within mods all three values, which turns it into a
			// wrapped interval.
			int end4800ths = start4800ths + (4800 * seconds);
			int within4800ths = TcTo4800ths (within, TCTYPE.TC30);
			return Within (start4800ths, end4800ths, within4800ths);

		}

		//
		//  The fastest and most accurate general method for determining whether a TC value occurs within the limits
		//	of a tc start and a seconds value to be added to the start is to use 4800ths.  If the starting TC value 
		//	plus seconds wraps past midnight, if we blindly perform the calc with 4800ths, there will be an additional 
		//	day added. If we just convert the value back to a 30 fps HH:MM:SS:FF TC value, then we lose the subframe values.
		//
		public bool WithinSecondsWindow(string start, string within, int seconds)
		{
			int start4800ths = TcTo4800ths (start, TCTYPE.TC30);
			int end4800ths = start4800ths + (4800 * seconds);
			// The window runs from seconds before start to seconds after it.
			start4800ths -= (4800 * seconds);
			int within4800ths = TcTo4800ths (within, TCTYPE.TC30);
			return Within (start4800ths, end4800ths, within4800ths);

		}
		/// <summary>
		/// Determines whether timecode is within time interval
		/// </summary>
		/// <param name="start">String containing beginning of interval.</param>
		/// <param name="end">String containing end of interval.</param>
		/// <param name="within">String containing timecode to test.</param>
		/// <returns></returns>
		public bool Within(string start, string end, string within)
        {
			int start4800ths = TcTo4800ths (start, TCTYPE.TC30);
			int end4800ths = TcTo4800ths (end, TCTYPE.TC30);
			int within4800ths = TcTo4800ths (within, TCTYPE.TC30);
			return Within (start4800ths, end4800ths, within4800ths);
		}
		//
		//	The function returns true if within is within start and end inclusive at the beginning of the
		//	interval, start, up to but not including the end of the interval.  The range of the interval
		//	is modded within 24 hours. These three timecode values all need to be converted to 4800ths
		//	---the underlying measurement for all timecode, first.  Also, for the calculation
		//	to work in comparing just the day parts of the TCs, it is important that the values all be
		//	in the range of 0 to 24 hours * 30 fps * 4800 frames = 414,720,000.
		//
		public bool Within(int start4800ths, int end4800ths, int within)
		{
			// All three are brought into 0 to 414719999 first, so the comparisons below work on
			// the time of day.
			start4800ths = Tc4800thsMod24Hrs (start4800ths);
			end4800ths = Tc4800thsMod24Hrs (end4800ths);
			within = Tc4800thsMod24Hrs (within);
			// Equal ends match only that exact instant.
			if (start4800ths == end4800ths)
				return start4800ths == within;
			// An end below the start means the interval crosses midnight, so either side matches:
			// start 23:00 and end 01:00 include both 23:30 and 00:30.
			if (end4800ths > start4800ths)
				return (within >= start4800ths) && (within < end4800ths);
			else
				return (within >= start4800ths) || (within < end4800ths);
		}

		/// <summary>
		/// TcTypeFromString reads back "23.97", "25" and "29.97" from these; the two DF strings are
		/// not among its cases.
		/// </summary>
		internal object StringFromTcType (TCTYPE tcType)
		{
			switch (tcType)
			{
				case TCTYPE.TC24:
					return "23.97";
				case TCTYPE.TC24DF:
					return "23.97DF";
				case TCTYPE.TC25:
					return "25";
				case TCTYPE.TCDF:
					return "29.97DF";
				default:
					return "29.97";
			}
		}

		internal int Compare4800ths(int a4800ths, int b4800ths)
        {
			a4800ths -= b4800ths;
			// The remainder keeps the sign of the difference. One further wrap brings it into plus
			// or minus 207360000, which is half a day.
			a4800ths %= Tc4800thsPerDay;
			if (a4800ths < (-207360000))
				a4800ths += Tc4800thsPerDay;
			else if (a4800ths > 207360000)
				a4800ths -= Tc4800thsPerDay;
			return a4800ths;
        }
	}
}
