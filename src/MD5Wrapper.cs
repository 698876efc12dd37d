/*
 * Returns the MD5 hash of a string's UTF-8 bytes as 32 lowercase hexadecimal characters.
 */
using UnityEngine;
using System;
using System.Security.Cryptography;
using System.Text;

[NotConverted]
public static class MD5Wrapper
{
    public static string Md5Sum(string strToEncrypt)
    {
        UTF8Encoding ue = new UTF8Encoding();
        byte[] bytes = ue.GetBytes(strToEncrypt);

        // hash bytes
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        byte[] hashBytes = md5.ComputeHash(bytes);
        
        // Convert the hash bytes to a string (base 16)
        string hashString = string.Empty;

        for (int i = 0; i < hashBytes.Length; i++)
        {
            // Each byte becomes two hex digits, e.g. 10 gives "0a", so 16 bytes make 32 characters
            // and the final PadLeft changes nothing.
            hashString += Convert.ToString(hashBytes[i], 16).PadLeft(2, '0');
        }

        return hashString.PadLeft(32, '0');
    }
}
