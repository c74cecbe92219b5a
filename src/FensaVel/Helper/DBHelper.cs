/*
 * Saves objects as JSON encrypted with a Rijndael cipher and Base64-encoded, either in PlayerPrefs
 * under a key or in .txt files in a SaveData folder. Saving runs serialize, then encrypt. Loading
 * runs decrypt, then deserialize, and returns null when the key or file is missing. Every file
 * method rebuilds its path into the shared dirPath field, so a loader that calls IsFileExists gets
 * the same path back. Path is only pointed at persistentDataPath in OnInit, so file calls made
 * before initialization use the relative default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

namespace FensaVel.Helper
{
    public class DBHelper : MonoSingleton<DBHelper>
    {
        /// <summary>
        /// Relative default that OnInit replaces with an absolute folder under
        /// Application.persistentDataPath.
        /// </summary>
        public string Path = "/SaveData";

        /// <summary>
        /// EncryptString and DecryptString both use this string's UTF-8 bytes directly as the
        /// cipher key. The byte length must be one Rijndael accepts, and changing the string makes
        /// every earlier save undecryptable.
        /// </summary>
        readonly string strkeyValue = "PLACEHOLDER_KEY_0123456789ABCDEF";

        /// <summary>
        /// Scratch path shared by the file methods. Each method overwrites it before use, so it
        /// only holds the last file path built.
        /// </summary>
        string dirPath;

        protected override void OnInit()
        {
            base.OnInit();
            Path = Application.persistentDataPath + "/SaveData";
        }

        /// <summary>
        /// 清除key(PlayPref save)
        /// </summary>
        /// <param name="key"></param>
        public void ClearData(string key)
        {
            PlayerPrefs.DeleteKey(key);
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void SavePlayerPrefs(string key, object value)
        {
            // The stored value is Base64 text of encrypted JSON, so only LoadPlayerPref or
            // LoadPlayerPrefs can read it back.
            string json = JsonHelper.Serialize(value);
            json = EncryptString(json);
            PlayerPrefsX.SetString(key, json);
        }

        /// <summary>
        /// 加载(单个)
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public T LoadPlayerPref<T>(string key) where T : class
        {
            // A missing key returns null rather than an empty or default object.
            if (PlayerPrefsX.HasKey(key))
            {
                string json = PlayerPrefsX.GetString(key);
                json = DecryptString(json);
                var list = JsonHelper.Deserialize<T>(json);
                return list;
            }
            return null;
        }

        /// <summary>
        /// 加载某个节点所有内容
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="key"></param>
        /// <returns></returns>
        public List<T> LoadPlayerPrefs<T>(string key) where T : class
        {
            if (PlayerPrefsX.HasKey(key))
            {
                string json = PlayerPrefsX.GetString(key);
                json = DecryptString(json);
                // The stored JSON must be an array; JsonToClasses reads it as T[] and copies it
                // into a new list.
                return JsonHelper.JsonToClasses<T>(json);
            }
            return null;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="value"></param>
        public void SaveData(string fileName, object value)
        {
            // The folder is created first because File.CreateText throws when the directory does
            // not exist.
            CreateDirectory(Path);
            dirPath = Path + "/" + fileName + ".txt";

            // File.CreateText overwrites any existing file of that name, so each save replaces the
            // whole file.
            using (StreamWriter sw = File.CreateText(dirPath))
            {
                sw.Write(EncryptString(JsonHelper.Serialize(value)));
                sw.Close();
            }
        }

        /// <summary>
        /// 加载(List)
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public List<T> LoadDatas<T>(string fileName) where T : class
        {
            dirPath = Path + "/" + fileName + ".txt";
            // IsFileExists rebuilds the same dirPath from fileName, so the check and the read
            // refer to one file.
            if (IsFileExists(fileName))
            {
                string json;
                using (StreamReader sr = File.OpenText(dirPath))
                {
                    json = sr.ReadToEnd();
                    // An empty file yields null here instead of being passed to DecryptString.
                    if (string.IsNullOrEmpty(json))
                        return null;

                    json = DecryptString(json);

                    sr.Close();
                    return JsonHelper.JsonToClasses<T>(json);
                }
            }

            return null;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public T LoadData<T>(string fileName) where T : class
        {
            dirPath = Path + "/" + fileName + ".txt";
            if (IsFileExists(fileName))
            {
                string json;
                using (StreamReader sr = File.OpenText(dirPath))
                {
                    json = sr.ReadToEnd();
                    json = DecryptString(json);

                    sr.Close();
                    // Unlike LoadDatas, the JSON is read as a single object of type T, not an
                    // array.
                    return JsonHelper.Deserialize<T>(json);
                }
            }
            return null;
        }

        /// <summary>
        /// 检查文件是否存在
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool IsFileExists(string fileName)
        {
            dirPath = Path + "/" + fileName + ".txt";
            return File.Exists(dirPath);
        }

        /// <summary>
        /// 检查目录是否存在
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool IsDirectoryExists(string fileName)
        {
            // The argument is used as a full directory path, despite the parameter name.
            return Directory.Exists(fileName);
        }

        /// <summary>
        /// 创建目录
        /// </summary>
        /// <param name="fileName"></param>
        public void CreateDirectory(string fileName)
        {
            if (IsDirectoryExists(fileName))
                return;

            Directory.CreateDirectory(fileName);
        }


        /// <summary>
		/// 解密
		/// </summary>
		/// <param name="Message">加密数据</param>
		/// <returns>解密后的数据</returns>
		public string DecryptString(string Message)
        {
            // The settings below must match EncryptString exactly, or decryption fails.
            byte[] keyValue = Encoding.UTF8.GetBytes(strkeyValue);

            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Key = keyValue;
            rijndael.Mode = CipherMode.ECB;
            rijndael.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rijndael.CreateDecryptor();

            // Message must be valid Base64, or FormatException is thrown. A wrong key or damaged
            // data usually surfaces as a CryptographicException from the padding check in
            // TransformFinalBlock.
            byte[] Buffer = Convert.FromBase64String(Message);
            byte[] enBuffer = cTransform.TransformFinalBlock(Buffer, 0, Buffer.Length);

            return Encoding.UTF8.GetString(enBuffer);
        }

        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="Message">加密数据</param>
        /// <returns>加密后的数据</returns>
        string EncryptString(string Message)
        {
            byte[] keyValue = Encoding.UTF8.GetBytes(strkeyValue);

            RijndaelManaged rijndael = new RijndaelManaged();
            rijndael.Key = keyValue;
            rijndael.Mode = CipherMode.ECB;
            rijndael.Padding = PaddingMode.PKCS7;

            ICryptoTransform cTransform = rijndael.CreateEncryptor();

            byte[] Buffer = Encoding.UTF8.GetBytes(Message);
            // PKCS7 pads to whole 16-byte blocks. For example, 20 bytes of UTF-8 JSON become 32
            // bytes of ciphertext, which Base64-encode to 44 characters.
            byte[] enBuffer = cTransform.TransformFinalBlock(Buffer, 0, Buffer.Length);

            return Convert.ToBase64String(enBuffer, 0, enBuffer.Length);
        }

        /// <summary>
        /// Joins the numbers with commas and no trailing comma, so [3,5,8] gives "3,5,8" and an
        /// empty list gives an empty string.
        /// </summary>
        public static string GetStringFromIntList(List<int> list)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < list.Count; i++)
            {
                sb.Append(list[i]);
                if (i != list.Count - 1)
                    sb.Append(',');
            }
            return sb.ToString();
        }

        /// <summary>
        /// The inverse of GetStringFromIntList: null or empty input gives an empty list. Any piece
        /// int.Parse rejects, such as the blank piece in "1,,2", throws.
        /// </summary>
        public static List<int> GetIntListFromString(string stringData)
        {
            List<int> list = new List<int>();
            if (!string.IsNullOrEmpty(stringData))
            {
                string[] temp = stringData.Split(',');
                for (int i = 0; i < temp.Length; i++)
                {
                    list.Add(int.Parse(temp[i]));
                }
            }
            return list;
        }
    }
}
