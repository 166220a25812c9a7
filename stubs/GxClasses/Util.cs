// Stand-in for the GeneXus .NET runtime (GxClasses): string, number and date functions, messages and files.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
	public class msglist : List<string>
	{
		public void addItem( string text )
		{
			Add(text);
		}

		public void addItem( string text, int type, string attribute )
		{
			Add(text);
		}
	}

	public static class StringUtil
	{
		public static int StrCmp( string a, string b )
		{
			return string.CompareOrdinal((a ?? "").TrimEnd(' '), (b ?? "").TrimEnd(' '));
		}

		public static string RTrim( string s )
		{
			return (s ?? "").TrimEnd(' ');
		}

		public static string LTrim( string s )
		{
			return (s ?? "").TrimStart(' ');
		}

		public static string Trim( string s )
		{
			return (s ?? "").Trim(' ');
		}

		public static string Upper( string s )
		{
			return (s ?? "").ToUpper();
		}

		public static string Lower( string s )
		{
			return (s ?? "").ToLower();
		}

		public static int Len( string s )
		{
			return (s ?? "").Length;
		}

		/* 1-based, as in GeneXus; out of range gives what is left, or "". */
		public static string Substring( string s, int start, int length )
		{
			s = s ?? "";
			int from = Math.Max(start, 1) - 1;
			if ( from >= s.Length || length <= 0 )
				return "";
			return s.Substring(from, Math.Min(length, s.Length - from));
		}

		public static string StringReplace( string s, string from, string to )
		{
			return string.IsNullOrEmpty(from) ? s ?? "" : (s ?? "").Replace(from, to ?? "");
		}

		/* The number right-aligned in length characters, with dec decimals. */
		public static string Str( decimal value, int length, int dec )
		{
			string s = Math.Round(value, dec, MidpointRounding.AwayFromZero).ToString("F" + dec, CultureInfo.InvariantCulture);
			return s.Length > length ? new string('*', length) : s.PadLeft(length);
		}

		public static string LTrimStr( decimal value, int length, int dec )
		{
			return Str(value, length, dec).TrimStart(' ');
		}

		public static string NToC( decimal value, int length, int dec, string decimalPoint, string thousands )
		{
			return Str(value, length, dec).Replace(".", decimalPoint);
		}

		public static string PadL( string s, int length, string fill )
		{
			return (s ?? "").PadLeft(length, fill[0]);
		}
	}

	public static class NumberUtil
	{
		/* The number at the start of the text, or 0. */
		public static decimal Val( string s, string decimalPoint )
		{
			s = (s ?? "").Trim();
			int end = 0;
			while ( end < s.Length && (char.IsDigit(s[end]) || s[end] == decimalPoint[0] || (end == 0 && (s[end] == '-' || s[end] == '+'))) )
				end++;
			decimal value;
			return decimal.TryParse(s.Substring(0, end).Replace(decimalPoint, "."), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
	}

	public static class DateTimeUtil
	{
		static readonly string[] spanishMonths = {"enero", "febrero", "marzo", "abril", "mayo", "junio", "julio", "agosto", "septiembre", "octubre", "noviembre", "diciembre"};

		public static DateTime Today( IGxContext context )
		{
			return DateTime.Today;
		}

		/// <summary>
		/// The context and provider are ignored in this stub, which reads this machine's clock and
		/// drops fractions of a second, unlike GeneXus, whose ServerNow gives the date and time of
		/// the database server.
		/// </summary>
		public static DateTime ServerNow( IGxContext context, IDataStoreProvider provider )
		{
			DateTime now = DateTime.Now;
			return new DateTime(now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
		}

		/* The time of day alone. */
		public static DateTime ResetDate( DateTime d )
		{
			return DateTime.MinValue.Add(d.TimeOfDay);
		}

		/* The date alone. */
		public static DateTime ResetTime( DateTime d )
		{
			return d.Date;
		}

		public static string CMonth( DateTime d, string language )
		{
			if ( d == DateTime.MinValue )
				return "";
			return language == "spa" ? spanishMonths[d.Month - 1] : CultureInfo.InvariantCulture.DateTimeFormat.GetMonthName(d.Month);
		}

		public static DateTime DAdd( DateTime d, int days )
		{
			return d.AddDays(days);
		}

		public static int Day( DateTime d )
		{
			return d.Day;
		}

		public static int Year( DateTime d )
		{
			return d.Year;
		}

		/* A date as a URL parameter, yyyyMMdd; ParseDateParm reads it back. */
		public static string FormatDateParm( DateTime d )
		{
			return d == DateTime.MinValue ? "" : d.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
		}

		public static DateTime ParseDateParm( string s )
		{
			DateTime d;
			return DateTime.TryParseExact(s ?? "", "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d) ? d : DateTime.MinValue;
		}

		public static DateTime DateEndOfMonth( DateTime d )
		{
			return new DateTime(d.Year, d.Month, DateTime.DaysInMonth(d.Year, d.Month));
		}
	}

	public static class GXUtil
	{
		/* The workstation: the client's address, else this machine's name. */
		public static string WrkSt( IGxContext context )
		{
			string address = context.GetRemoteAddress();
			return string.IsNullOrEmpty(address) ? Environment.MachineName : address;
		}

		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	public class GxFile
	{
		string baseDirectory;

		public GxFile( string baseDirectory )
		{
			this.baseDirectory = baseDirectory ?? "";
		}

		public string Source { get; set; }

		string FullName
		{
			get { return Path.Combine(baseDirectory, (Source ?? "").Trim()); }
		}

		public bool Exists( )
		{
			return File.Exists(FullName);
		}

		public void Delete( )
		{
			File.Delete(FullName);
		}
	}
}
