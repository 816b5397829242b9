using System.IO;
using System.Xml.Serialization;

namespace CarParkingGame.Utils
{
	/// <summary>
	/// Saves and loads objects as XML files, optionally obfuscated byte by byte.
	/// </summary>
	public static class Serializer
	{
		public enum EncryptionType
		{
			None,
			Byte
		}

		/// <summary>
		/// Changing these bytes makes files saved with Byte unreadable.
		/// </summary>
		private static readonly byte[] ByteKey = { 0x6C, 0xF6, 0x64, 0xAF, 0x0F, 0xA9, 0x37, 0xE7 };

		public static void Save<T>(T obj, string path, EncryptionType type)
		{
			using (var stream = new MemoryStream())
			{
				new XmlSerializer(typeof(T)).Serialize(stream, obj);
				File.WriteAllBytes(path, Transform(stream.ToArray(), type));
			}
		}

		public static T Load<T>(string path, EncryptionType type)
		{
			// The type must match the one Save used.
			using (var stream = new MemoryStream(Transform(File.ReadAllBytes(path), type)))
			{
				return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
			}
		}

		/// <summary>
		/// XOR with a repeating key: the same call obfuscates and restores the data.
		/// </summary>
		private static byte[] Transform(byte[] data, EncryptionType type)
		{
			if (type == EncryptionType.Byte)
			{
				for (var i = 0; i < data.Length; i++)
				{
					// Uses key byte i mod 8 and works in place, so the length is kept and a second
					// pass restores the data.
					data[i] ^= ByteKey[i % ByteKey.Length];
				}
			}
			return data;
		}
	}
}
