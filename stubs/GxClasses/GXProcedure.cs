// Stand-in for the GeneXus .NET runtime (GxClasses): the base of the generated procedures.
using System;
using System.Globalization;
using System.Threading;
using GeneXus.Application;
using GeneXus.Encryption;
using GeneXus.Utils;

namespace GeneXus.Procedure
{
	public class GXProcedure
	{
		public IGxContext context;
		protected bool IsMain;

		public msglist GX_msglist
		{
			get { return context.GX_msglist; }
			set { context.GX_msglist = value; }
		}

		public virtual void initialize( )
		{
		}

		public virtual void cleanup( )
		{
		}

		protected void exitApplication( )
		{
		}

		public string Encrypt64( string value, string key )
		{
			return Crypto.Encrypt64(value, key);
		}

		public string Decrypt64( string value, string key )
		{
			return Crypto.Decrypt64(value, key);
		}

		/* The submitted call runs under the culture of the thread that submitted it. */
		public static WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			return state =>
			{
				Thread.CurrentThread.CurrentCulture = culture;
				callback(state);
			};
		}
	}
}

namespace GeneXus.Encryption
{
	using System.Security.Cryptography;
	using System.Text;

	public static class Crypto
	{
		static readonly string serverKey = Guid.NewGuid().ToString("N");

		/* The key of this server's run. */
		public static string GetServerKey( )
		{
			return serverKey;
		}

		/* AES under a key derived from the given text; the same text and key always give the same result. */
		public static string Encrypt64( string value, string key )
		{
			if ( string.IsNullOrEmpty(value) )
				return "";
			using ( Aes aes = Create(key) )
			using ( ICryptoTransform t = aes.CreateEncryptor() )
			{
				byte[] data = Encoding.UTF8.GetBytes(value);
				return Convert.ToBase64String(t.TransformFinalBlock(data, 0, data.Length));
			}
		}

		public static string Decrypt64( string value, string key )
		{
			try
			{
				using ( Aes aes = Create(key) )
				using ( ICryptoTransform t = aes.CreateDecryptor() )
				{
					byte[] data = Convert.FromBase64String(value ?? "");
					return Encoding.UTF8.GetString(t.TransformFinalBlock(data, 0, data.Length));
				}
			}
			catch ( Exception )
			{
				return "";
			}
		}

		static Aes Create( string key )
		{
			Aes aes = Aes.Create();
			using ( SHA256 sha = SHA256.Create() )
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
			using ( MD5 md5 = MD5.Create() )
				aes.IV = md5.ComputeHash(Encoding.UTF8.GetBytes(key ?? ""));
			return aes;
		}
	}
}
