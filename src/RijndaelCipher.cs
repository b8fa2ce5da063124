using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

public sealed class RijndaelCipher
{

    // Encrypts a string
	public static string Encrypt(string plainText, string passPhrase)
	{
		// CreateEncryptor throws unless these bytes match the 16-byte default block size.
		byte[] ivBytes = Encoding.UTF8.GetBytes(StringTable.Get(587981587));


		byte[] plainBytes = Encoding.UTF8.GetBytes(plainText);
		PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null);
		// 256 / 8 = 32 bytes, giving a 256-bit key.
		byte[] keyBytes = password.GetBytes(256 / 8);
		RijndaelManaged rijndael = new RijndaelManaged();
		rijndael.Mode = CipherMode.CBC;
		ICryptoTransform encryptor = rijndael.CreateEncryptor(keyBytes, ivBytes);
		MemoryStream memoryStream = new MemoryStream();
		CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
		cryptoStream.Write(plainBytes, 0, plainBytes.Length);
		// Writes the final padded block. Empty input still yields 16 bytes, which is 24 Base64
		// characters.
		cryptoStream.FlushFinalBlock();
		byte[] cipherBytes = memoryStream.ToArray();
		memoryStream.Close();
		cryptoStream.Close();
		return Convert.ToBase64String(cipherBytes);
	}

	public static string Decrypt(string cipherText, string passPhrase)
	{
		byte[] ivBytes = Encoding.ASCII.GetBytes(StringTable.Get(587981587));
		byte[] cipherBytes = Convert.FromBase64String(cipherText);
		PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, null);
		byte[] keyBytes = password.GetBytes(256 / 8);
		RijndaelManaged rijndael = new RijndaelManaged();
		rijndael.Mode = CipherMode.CBC;
		ICryptoTransform decryptor = rijndael.CreateDecryptor(keyBytes, ivBytes);
		MemoryStream memoryStream = new MemoryStream(cipherBytes);
		CryptoStream cryptoStream = new CryptoStream(memoryStream, decryptor, CryptoStreamMode.Read);
		// Plaintext is never longer than the ciphertext, so this buffer always fits. Read may
		// return fewer bytes than asked, so it loops until it returns 0.
		byte[] plainBytes = new byte[cipherBytes.Length];
		int byteCount = 0;
		for (int n; (n = cryptoStream.Read(plainBytes, byteCount, plainBytes.Length - byteCount)) > 0; byteCount += n) { }
		memoryStream.Close();
		cryptoStream.Close();
		return Encoding.UTF8.GetString(plainBytes, 0, byteCount);
	}
}
