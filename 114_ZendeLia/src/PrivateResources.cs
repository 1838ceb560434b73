/*
 * Looks up resource strings and objects in the ZendeLia resources first, falling back to the
 * shared resources. A string beginning with '|' is a template: GetString passes it to
 * GetResourceString, which splits it on '|', resolves pieces through GetString, and formats
 * earlier pieces with the pieces after them.
 */
using System;
using System.Linq;
using System.Resources;
using ZendeLia;
using ZendeLia.St.Diagnostics;
using ZendeLia.St.Resources.Sdk;

namespace ZendeLia
{
	public static class PrivateResources
	{
		public static string GetString(string name)
		{
			string text = null;
			if (string.IsNullOrEmpty(text))
			{
				text = global::ZendeLia.Properties.Resources.ResourceManager.GetString(name);
			}
			if (string.IsNullOrEmpty(text))
			{
				string text2 = name;
				// A name ending in a three-character bracket suffix, such as "Title[0]", is looked
				// up without the suffix, and "[0]" is appended to the result.
				if (name.Length >= 3 && name[name.Length - 3] == '[' && name[name.Length - 1] == ']')
				{
					text2 = name.Substring(0, name.Length - 3);
					text = string.Format("{0}[0]", global::ZendeLia.SharedResources.Properties.Resources.ResourceManager.GetString(text2));
				}
				else
				{
					text = global::ZendeLia.SharedResources.Properties.Resources.ResourceManager.GetString(text2);
				}
			}
			if (!string.IsNullOrEmpty(text) && text.StartsWith("|"))
			{
				text = text.GetResourceString();
			}
			return text;
		}

		public static object GetObject(string name)
		{
			object obj = global::ZendeLia.Properties.Resources.ResourceManager.GetObject(name);
			if (obj == null)
			{
				obj = global::ZendeLia.SharedResources.Properties.Resources.ResourceManager.GetObject(name);
			}
			return obj;
		}

		public static string GetResourceString(this string theString)
		{
			if (!string.IsNullOrEmpty(theString))
			{
				string[] array = theString.Split(new char[]
				{
					'|'
				}, StringSplitOptions.RemoveEmptyEntries);
				if (array.Length != 0)
				{
					for (int i = 0; i < array.Length; i++)
					{
						// A piece such as ".Key" is replaced by the string for "Key", while a lone
						// "." stays literal.
						if (array[i].Length > 1 && array[i][0] == '.')
						{
							try
							{
								array[i] = PrivateResources.GetString(array[i].Substring(1));
							}
							catch (MissingManifestResourceException ex)
							{
								Console.WriteLine(ex.Message);
							}
						}
					}
					// Walks backward from the second-to-last piece, so later pieces are already
					// formatted before they become arguments of earlier ones.
					for (int j = array.Length - 2; j >= 0; j--)
					{
						if (!string.IsNullOrEmpty(array[j]))
						{
							// A placeholder is a brace or bracket pair with one character between,
							// and brackets become braces before formatting: "|Hello [0]|World"
							// yields "Hello World".
							if ((array[j].Contains('{') && array[j].Contains('}') && array[j].IndexOf('}') - array[j].IndexOf('{') == 2) || (array[j].Contains('[') && array[j].Contains(']') && array[j].IndexOf(']') - array[j].IndexOf('[') == 2))
							{
								string[] array2 = new string[array.Length - j - 1];
								Array.Copy(array, j + 1, array2, 0, array.Length - j - 1);
								array[j] = string.Format(StringEx.Replace(array[j], new string[]
								{
									"[",
									"]"
								}, new string[]
								{
									"{",
									"}"
								}), array2);
							}
						}
					}
				}
				return array[0];
			}
			return theString;
		}
	}
}
