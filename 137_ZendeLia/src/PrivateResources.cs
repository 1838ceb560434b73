/*
 * Looks up localized strings and objects in two resource managers, trying the OP10_Net resources
 * first and falling back on SharedResources. A string value that begins with '|' is treated as a
 * template. GetResourceString splits it on '|', resolves each '.'-prefixed segment back through
 * GetString, and fills placeholders in a segment with the segments that follow it. Because
 * GetString and GetResourceString call each other, one resource value can refer to other
 * resources.
 */
using System;
using System.Linq;

namespace ZendeLia
{
    public static class PrivateResources
    {
        public static string GetString(string name)
        {
            var result = string.Empty;
            // OP10_Net is consulted first, and SharedResources is reached only when this lookup
            // gives null or empty.
            if (String.IsNullOrEmpty(result)) result = OP10_Net.Properties.Resources.ResourceManager.GetString(name);
            if (String.IsNullOrEmpty(result))
            {
                var nm = name;
                // A name shaped like "Title[0]" (third-from-last character '[', last character
                // ']') is looked up as "Title" in SharedResources, and a literal "[0]" is appended
                // whatever the middle character was.
                if (name.Length >= 3 && name[name.Length - 3] == '[' && name[name.Length - 1] == ']')
                {
                    nm                  = name.Substring(0, name.Length - 3);
                    result = String.Format("{0}[0]", SharedResources.Properties.Resources.ResourceManager.GetString(nm));
                }
                else result                      = SharedResources.Properties.Resources.ResourceManager.GetString(nm);
            }

            // Values that begin with '|' are templates and are expanded before they are returned.
            if (!string.IsNullOrEmpty(result) && result.StartsWith("|"))
                result = GetResourceString(result);

            return result;
        }

        public static object GetObject(string name)
        {
            var result = OP10_Net.Properties.Resources.ResourceManager.GetObject(name);
            // A null from OP10_Net falls back to SharedResources, and a second null is returned as
            // is.
            if (result == null)
                result = SharedResources.Properties.Resources.ResourceManager.GetObject(name);

            return result;
        }

        public static string GetResourceString(this string theString)
        {
            if (!string.IsNullOrEmpty(theString))
            {
                var results = theString.Split(new[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
                if (results.Length > 0)
                {
                    for (var i = 0; i < results.Length; i++)
                    {
                        // Segments that start with '.' are resource keys, while a lone '.' is kept
                        // as literal text. A missing resource only writes its message to the
                        // console and leaves the segment unchanged.
                        if (results[i].Length > 1 && results[i][0] == '.')
                        {
                            try
                            {
                                results[i] = GetString(results[i].Substring(1));
                            }
                            catch (System.Resources.MissingManifestResourceException ex)
                            {
                                Console.WriteLine(ex.Message);
                            }
                        }
                    }

                    // The loop walks backward from the second-to-last segment. Any segment holding
                    // {x} or [x] (brackets two characters apart) is formatted with every later
                    // segment as its arguments, so those later segments are already expanded. For
                    // example, ["Found [0]", "3"] becomes "Found 3". The last segment is never
                    // formatted because nothing follows it.
                    for (var i = results.Length - 2; i >= 0; i--)
                    {
                        if (string.IsNullOrEmpty(results[i])) continue;
                        
                        if (results[i].Contains('{') && results[i].Contains('}') && results[i].IndexOf('}') - results[i].IndexOf('{') == 2 ||
                            results[i].Contains('[') && results[i].Contains(']') && results[i].IndexOf(']') - results[i].IndexOf('[') == 2)
                        {
                            var parameters = new string[results.Length - i - 1];
                            Array.Copy(results, i + 1, parameters, 0, results.Length - i - 1);
                            results[i] = String.Format(StringEx.Replace(results[i], new[] {"[", "]"}, new[] {"{", "}"}), parameters);
                        }
                    }
                    // Only the first segment is returned; the later segments matter only as format
                    // arguments.
                    return results[0];
                }
            }

            return theString;
        }
    }
}
