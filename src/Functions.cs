/*
 * Static helpers for angle and time arithmetic: wrapping numbers into a range such as (0, 360],
 * converting between decimal fractions and an hours.minutes notation where the digits after the
 * point are minutes (5.30 is 5 hours 30 minutes), adding a decimal amount to a date, and small
 * text lookups. Most conversions are built on Fix, which truncates toward zero, and Fract, which
 * returns the signed part left after Fix. The methods share no state, so they can be called in any
 * order.
 */
using System;

namespace HoroFunctions
{
    public static class Functions
    {

        /// <summary>
        /// Unit of the decimal amount given to AddDecValToDate; there is no member with value 2, so
        /// a cast 2 matches no branch there and the date comes back unchanged.
        /// </summary>
        public enum DecDateTypes
        {
            DecDateYear = 1,
            DecDateDay = 3,
            DecDateHour = 4,
            DecDateMinute = 5,
            DecDateSecond = 6
        }

        /// <summary>
        /// Days counted per year when AddDecValToDate turns the fractional part of a year into
        /// days.
        /// </summary>
        public const double YEARSPAN = 365.2564;
        /// <summary>
        /// Wraps into (0, 360], so 0 gives 360, 725 gives 5 and -30 gives 330; each loop pass moves
        /// one turn, so time grows with the size of the input.
        /// </summary>
        public static double Expunger360<T>(T arg)
        {

            double dblValue = Convert.ToDouble(arg);

            while (dblValue > 360)
                dblValue = dblValue - 360;

            while (dblValue <= 0)
                dblValue = dblValue + 360;

            return dblValue;
        }

        /// <summary>
        /// Same wrapping into (0, 12], so 13 gives 1 and 0 gives 12.
        /// </summary>
        public static double Expunger12<T>(T arg)
        {

            double dblValue = Convert.ToDouble(arg);

            while (dblValue > 12)
                dblValue = dblValue - 12;

            while (dblValue <= 0)
                dblValue = dblValue + 12;

            return dblValue;
        }

        /// <summary>
        /// Keeps the sign of the input, so 2.75 gives 0.75 and -2.75 gives -0.75 because Fix(-2.75)
        /// is -2.
        /// </summary>
        public static double Fract(double Value)

        {

            return Value - Fix(Value);

        }

        /// <summary>
        /// Result lies in (0, Expunger]; Expunger must be positive for the loops to reach that
        /// range.
        /// </summary>
        public static double ExpungeCustom(double ExpungeFrom, double Expunger)
        {
            while (ExpungeFrom > Expunger)
                ExpungeFrom = ExpungeFrom - Expunger;

            while (ExpungeFrom <= 0)
                ExpungeFrom = ExpungeFrom + Expunger;

            return ExpungeFrom;

        }



        public static double STRFract(double value)

        {

            return Fract(value);

        }

        /// <summary>
        /// Each block adds the whole part of its unit, then turns the fraction into the next
        /// smaller unit and rewrites ValType so the following block picks it up; anything under a
        /// second is dropped. A negative DecVal gives negative parts at each step, so it subtracts.
        /// </summary>
        public static DateTime AddDecValToDate(DateTime DateToUse, double DecVal, DecDateTypes ValType)

        {

            
            if (ValType == DecDateTypes.DecDateYear)

            {

                DateToUse = DateToUse.AddYears(Fix(DecVal));

                // Example: 0.5 year is 182.6282 days, so 182 days are added, then 15 hours, 4
                // minutes and 36 seconds.
                DecVal = YEARSPAN * Fract(DecVal);  //convert to number of days

                ValType = DecDateTypes.DecDateDay;

            }



            if (ValType == DecDateTypes.DecDateDay)

            {

                DateToUse = DateToUse.AddDays(Fix(DecVal));

                DecVal = 24.0 * Fract(DecVal);   //convert to number of hours

                ValType = DecDateTypes.DecDateHour;

            }



            if (ValType == DecDateTypes.DecDateHour)

            {

                DateToUse = DateToUse.AddHours(Fix(DecVal));

                DecVal = 60 * Fract(DecVal); //convert to number of minutes

                ValType = DecDateTypes.DecDateMinute;

            }



            if (ValType == DecDateTypes.DecDateMinute)

            {

                DateToUse = DateToUse.AddMinutes(Fix(DecVal));

                DecVal = 60 * Fract(DecVal);   //convert to number of seconds

                ValType = DecDateTypes.DecDateSecond;

            }

            if (ValType == DecDateTypes.DecDateSecond)

                DateToUse = DateToUse.AddSeconds(Fix(DecVal));



            return DateToUse;

        }







        public static double Expunger<T>(T arg, double expVal)

        {

            double dblValue = Convert.ToDouble(arg);



            while (dblValue > expVal)

                dblValue = dblValue - expVal;



            while (dblValue <= 0)

                dblValue = dblValue + expVal;



            return dblValue;
        }

        /// <summary>
        /// 12.5 gives "12:30:0": seconds are truncated and no part is zero-padded. For negative
        /// input each part carries the sign.
        /// </summary>
        public static string DecToDeg(double ConvertMe)

        {

            double MinDec = STRFract(ConvertMe) * 60;

            double SecDec = ((int)(STRFract(MinDec) * 60));

            string sep = ":";

            return Fix(ConvertMe) + sep + Fix(MinDec) + sep + SecDec;

        }



        public static double DegToDec(double convertMe)
        {
            // 0.12 = 12 minutes
            // 36.12 = 36 degrees + 12 minutes



            // 12 →  12 / 60 * 100 = 20

            // 36.12 → 36.20

            double fract = Fract(convertMe)/60 * 100 ;

            return  (int)convertMe + fract ;        



        }
        /// <summary>
        /// Only the time of day is kept: the sign is dropped and whole days removed, so 25.5
        /// becomes 1.5, giving 01:30:00.
        /// </summary>
        public static DateTime DecToTime(double convertMe)
        {

            convertMe = Math.Abs(convertMe);

            while (convertMe >= 24)
            {
                convertMe = convertMe - 24;
            }

            // 7.25 gives 07:15:00 on a fixed date.
            int hours = (int)convertMe;
            double minutes = Fract(convertMe) * 60;

            int seconds = (int)(Fract(minutes) * 60);
            // The date part is fixed, so only the time fields carry meaning; minutes and seconds
            // are truncated, not rounded.
            return new DateTime(1900, 1, 1, hours, (int)minutes, seconds);
        }


        /// <summary>
        /// Truncates toward zero: 2.7 gives 2 and -2.7 gives -2.
        /// </summary>
        public static int Fix(double num)
        {
            return (num > 0) ? (int)Math.Floor(num) : (int)Math.Ceiling(num);

        }

        /// <summary>
        /// Reads hours.minutes and returns total minutes: 2.30 gives 120 + 30 = 150.
        /// </summary>
        public static double MinToDec(double num)
        {
            double FullHours = Math.Floor(num);

            return (FullHours * 60) + (num - FullHours) * 100;

        }

        /// <summary>
        /// Inverse of MinToDec: 150 minutes is 2.5 hours, giving 2 + 0.5 * 0.6 = 2.30.
        /// </summary>
        public static double DecToMin(double num)
        {
            return  ((int)Math.Floor(num/60) + Fract(num/60)*(36.0/60));

        }


        /// <summary>
        /// The tag is passed with its brackets; the closing tag is built by putting "/" after its
        /// first character. Matching ignores case and uses the first hit of each; a closing tag
        /// found before the opening one makes Substring throw.
        /// </summary>
        public static string GetTextBetween(string content, string tag)
        {
            // <HeliocentricLatitude>-3:30:3.3</HeliocentricLatitude>

                int startTagIndex = content.IndexOf(tag, 0, StringComparison.OrdinalIgnoreCase);
            if (startTagIndex == -1)
                return "";
            
                    int endTagIndex = content.IndexOf(tag.Substring(0,1) + "/" + tag.Substring(1), 0, StringComparison.OrdinalIgnoreCase);
            if (endTagIndex == -1)
                return "";


            return content.Substring(startTagIndex + tag.Length, endTagIndex - startTagIndex - tag.Length);
        }

        /// <summary>
        /// Only 1 through 12 are covered; any other number gives an empty string.
        /// </summary>
        public static string GetRomanNumeral(int num)
        {

            switch (num)
            {
                case 1:
                    return "I";
                case 2:
                    return "II";
                case 3:
                    return "III";
                case 4:
                    return "IV";
                case 5:
                    return "V";
                case 6:
                    return "VI";
                case 7:
                    return "VII";
                case 8:
                    return "VIII";
                case 9:
                    return "IX";
                case 10:
                    return "X";
                case 11:
                    return "XI";
                case 12:
                    return "XII";
                default:
                    return "";
            }

        }

        /// <summary>
        /// Zero or a negative count gives an empty string.
        /// </summary>
        public static string GetEnter(int num)
        {

            string output = "";

            for (int i = 1; i <= num; i++ )
                output = output + Environment.NewLine;


            return output;
        }

        /// <summary>
        /// Accepts full names and three-letter forms in any case; an unknown name gives 0, and a
        /// null name throws.
        /// </summary>
        public static int GetMonthNumFromName(string monthName)
        {

            switch (monthName.ToUpper())
            {

                case "JANUARY":
                case "JAN":
                    return 1;
                case "FEBRUARY":
                case "FEB":
                    return 2;
                case "MARCH":
                case "MAR":
                    return 3;
                case "APRIL":
                case "APR":
                    return 4;
                case "MAY":
                    return 5;
                case "JUNE":
                case "JUN":
                    return 6;
                case "JULY":
                case "JUL":
                    return 7;
                case "AUGUST":
                case "AUG":
                    return 8;
                case "SEPTEMBER":
                case "SEP":
                    return 9;
                case "OCTOBER":
                case "OCT":
                    return 10;
                case "NOVEMBER":
                case "NOV":
                    return 11;
                case "DECEMBER":
                case "DEC":
                    return 12;
            }

            return 0;

        }


        public static double AddHourMins(double hr1, double hr2)
        {
            double output = hr1 + hr2;

            // Minutes that reach 1.00 have already become one hour of 100 minutes; give back 40.
            if (Math.Round(Fract(hr1) + Fract(hr2), 10) >= 1)
                output = output + 0.40;

            // Both inputs are hours.minutes. Each time the minutes part exceeds .59, 60 minutes
            // become one hour, so 1.45 + 0.30 = 1.75 becomes 2.15 and 1.50 + 1.50 becomes 3.40.
            // Rounding to 10 places keeps binary noise such as 1.59 - 1 = 0.5900000000000001 from
            // counting as more than .59.
            while (Math.Round(output - (int)output, 10) > 0.59)
            {

                // Each pass moves 60 minutes into the hours; rounding keeps the next comparison
                // free of drift.
                output = Math.Round(output - 0.60 + 1, 10);
            }

            return output;
        }

        /// <summary>
        /// Same formula as DegToDec: 5.30 gives 5.5.
        /// </summary>
        public static double DegFractToDec(double degf)
        {

            return (int)degf + Fract(degf) / 60 * 100;
        }

        /// <summary>
        /// Inverse of DegFractToDec: 5.5 gives 5 + 0.5 * 0.6 = 5.30.
        /// </summary>
        public static double DecFractToDeg(double hourDec)
        {

            /*
             5.54 → 5 + 0.54 * (36/60)
             siderealTime = 5 + (0.54 * (36/60))
             */

            return (int)hourDec + Fract(hourDec) * (36.0 / 60);
        }

        /// <summary>
        /// Milliseconds are ignored; 07:15:30 gives 7.258333, and DecToTime turns that back into
        /// 07:15:30.
        /// </summary>
        public static double TimeToDec(DateTime time)
        {
            return time.Hour + time.Minute / 60.0 + time.Second / 3600.0;

        }

    }

}
