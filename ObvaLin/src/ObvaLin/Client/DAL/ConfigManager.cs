/*
 * Keeps string settings in memory, loaded from and saved to a UTF-8 text file of key=value lines.
 * The constructor loads at once, so every getter reads the dictionary that Load filled. SetConfig
 * and RemoveConfig change only that dictionary until Save rewrites the whole file. The typed
 * getters all go through GetString. They return the caller's default when the key is missing, the
 * value is empty, or parsing throws one of the exception types that getter catches.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ObvaLin.Components.Utilities;
using System.Text;

namespace ObvaLin.Client.DAL
{
	internal class ConfigManager
	{
		/// <summary>
		/// Maps each key to its raw value text. Each Load replaces it entirely, so unsaved
		/// SetConfig changes are lost if Load is called again.
		/// </summary>
		Dictionary<string,string> values;
		/// <summary>
		/// Fixed at construction and used by both Load and Save.
		/// </summary>
		string configFile;

        public ConfigManager(string configFile)
		{
            Contract.Assert("!string.IsNullOrEmpty(configFile)",
                !string.IsNullOrEmpty(configFile));

			this.configFile = configFile;
			Load();
		}

		public void Load()
		{
            // A new dictionary is made first, so a reload drops old entries and a missing file
            // simply yields an empty configuration.
            values = new Dictionary<string,string>();
			if (File.Exists(configFile))
			{
				using (StreamReader sr = new StreamReader(configFile, UnicodeEncoding.UTF8))
				{
					string line;
					while ((line = sr.ReadLine()) != null)
					{
						if (!string.IsNullOrEmpty(line))
						{
							// The line is split at the first '=' only, so "a=b=c" gives key "a"
							// and value "b=c". Nothing is trimmed, so "a = b" gives key "a " and
							// value " b".
							int p = line.IndexOf('=');
							// A line with no '=' (p is -1) or a line starting with '=' (empty key,
							// p is 0) is skipped.
							if (p > 0)
							{
								string k = line.Substring(0, p);
								string v = line.Substring(p + 1);
								// When a key repeats in the file, the first occurrence wins and
								// later ones are ignored.
								if (!values.ContainsKey(k))
									values.Add(k, v);
							}
						}
					}
				}
			}
		}

        public void Save()
        {
            // Passing false overwrites the file rather than appending to it. Line order follows
            // Dictionary enumeration, which is not specified, so it may differ from the order in
            // which the file was read.
            using (StreamWriter writer = new StreamWriter(configFile, false, UnicodeEncoding.UTF8))
            {
                foreach (string k in values.Keys)
                {
                    writer.WriteLine("{0}={1}", k, values[k]);
                }
            }
        }

        /// <summary>
        /// Inserts or overwrites in memory only; nothing reaches the file until Save. A null key
        /// throws from ContainsKey.
        /// </summary>
        public void SetConfig(string key, string value)
        {
            if (values.ContainsKey(key))
                values[key] = value;
            else
                values.Add(key, value);
        }

        /// <summary>
        /// Returns null for a missing key, and each typed getter treats that the same as an empty
        /// value.
        /// </summary>
        public string GetString(string key)
        {
            if (values.ContainsKey(key))
                return values[key];
            else
                return null;
        }

        /// <summary>
        /// Convert.ToBoolean accepts only "True" or "False" in any letter case, so text such as
        /// "yes" or "1" throws FormatException and yields the default.
        /// </summary>
        public bool GetBool(string key, bool defaultValue)
        {
            string tmp = GetString(key);
            if (string.IsNullOrEmpty(tmp))
                return defaultValue;
            else
            {
                try
                {
                    return Convert.ToBoolean(tmp);
                }
                catch (FormatException)
                {
                    return defaultValue;
                }
            }
        }

        /// <summary>
        /// Convert.ToDateTime parses with the current culture's date formats, so text written under
        /// one culture may fall back to the default under another.
        /// </summary>
        public DateTime GetDateTime(string key, DateTime defaultValue)
        {
            string tmp = GetString(key);
            if (string.IsNullOrEmpty(tmp))
                return defaultValue;
            else
            {
                try
                {
                    return Convert.ToDateTime(tmp);
                }
                catch (FormatException)
                {
                    return defaultValue;
                }
            }
        }

        /// <summary>
        /// Enum.Parse is case-sensitive and accepts member names or numeric text. An unknown name
        /// throws ArgumentException, which yields the default.
        /// </summary>
        public T GetEnum<T>(string key, T defaultValue) where T : struct
        {
            string tmp = GetString(key);
            if (string.IsNullOrEmpty(tmp))
                return defaultValue;
            else
            {
                try
                {
                    return (T)Enum.Parse(typeof(T), tmp);
                }
                catch (ArgumentException)
                {
                    return defaultValue;
                }
            }
        }

        /// <summary>
        /// Text such as "12a" throws FormatException and "3000000000" throws OverflowException;
        /// either one yields the default.
        /// </summary>
        public int GetInt(string key, int defaultValue)
        {
            string tmp = GetString(key);
            if (string.IsNullOrEmpty(tmp))
                return defaultValue;
            else
            {
                try
                {
                    return Int32.Parse(tmp);
                }
                catch (FormatException)
                {
                    return defaultValue;
                }
                catch (OverflowException)
                {
                    return defaultValue;
                }
            }
        }

        public long GetLong(string key, long defaultValue)
        {
            string tmp = GetString(key);
            if (string.IsNullOrEmpty(tmp))
                return defaultValue;
            else
            {
                try
                {
                    return Int64.Parse(tmp);
                }
                catch (ArgumentException)
                {
                    return defaultValue;
                }
                catch (FormatException)
                {
                    return defaultValue;
                }
                catch (OverflowException)
                {
                    return defaultValue;
                }
            }
        }

        /// <summary>
        /// double.Parse reads the text with the current culture's number format.
        /// </summary>
        internal double GetDouble(string key, double defaultValue)
        {
            string tmp = GetString(key);
            if (string.IsNullOrEmpty(tmp))
                return defaultValue;
            else
            {
                try
                {
                    return double.Parse(tmp);
                }
                catch (ArgumentException)
                {
                    return defaultValue;
                }
                catch (FormatException)
                {
                    return defaultValue;
                }
                catch (OverflowException)
                {
                    return defaultValue;
                }
            }
        }

        /// <summary>
        /// A missing key is a no-op, and a removal reaches the file only after Save.
        /// </summary>
        internal void RemoveConfig(string key)
        {
            if (values.ContainsKey(key))
                values.Remove(key);
        }
	}
}
