namespace com.selrorex.common
{
    /// <summary>
    /// Class that assists with utilities such as collections, strings and SQL encoding.
    /// @version 1.0.0.0
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// Copyright notice.
        /// </summary>
        [com.ms.vjsharp.cor.JavaFlags(25)]
        public static System.String COPYRIGHT;
        
        /// <summary>
        /// Builds a string from the signed bytes through the J# string helper, so the result
        /// depends on how that helper maps bytes to characters.
        /// </summary>
        public static System.String toByteArrayString(sbyte[] arr)
        {
            System.String str = com.ms.vjsharp.lang.StringImpl.createString(arr);
            return str;
        }
        
        /// <summary>
        /// Copy the contents of the array list into a new object array.
        /// If the array passed is large enough, it is copied there instead.
        /// @param a an array to contain the array list contents
        /// @return an array containing a copy of the array list entire contents.
        /// </summary>
        public static System.Object[] toArray(java.util.ArrayList iv_arrayList, System.Object[] a)
        {
            // The size is read once. If the list changes while it is being copied, the index and
            // the array length no longer agree.
            int size = iv_arrayList.size();
            // Follows the Java toArray contract. When the array is too short, a new one with the
            // same element type is created. Elements that do not fit that type throw on
            // assignment.
            if (a.Length < size)
            {
                a = (System.Object[]) System.Array.CreateInstance(a.GetType().GetElementType(), size);
            }
            int i = 0;
            
            java.util.Iterator it = iv_arrayList.iterator();
            while (it.hasNext())
            {
                a[i] = it.next();
                i++;
            }
            // When the array is larger than the list, the slot just after the last element is set
            // to null to mark the end. Example: a list of size 2 copied into a length-5 array
            // leaves a[2] null and a[3] and a[4] untouched.
            if (a.Length > size)
                a[size] = null;
            return a;
        }
        
        /// <summary>
        /// Test to see if the JDK is 1.1, but not 1.2.
        /// @return true if version is 45.x
        /// @exception none
        /// </summary>
        public static bool isJDK11only()
        {
            // The property is read once and cached in a static field. When the property is absent,
            // "44.0" is used, and that value makes the test false.
            if (version == null)
            {
                version = java.lang.System.getProperty("java.class.version", "44.0");
            }
            // Ordinal string comparison that accepts versions from "45.3" up to, but not
            // including, "46.0". Example: "45.3" returns true, while "46.0" and "44.0" return
            // false.
            return System.String.CompareOrdinal("46.0", version) > 0 && System.String.CompareOrdinal("45.3", version) <= 0;
        }
        
        /// <summary>
        /// Copy the elements of a source vector to the destination vector.
        /// Entireties of source Vector are added to destination Vector.
        /// @param source source Vector
        /// @param dest destination Vector.
        /// </summary>
        public static void vectorPutAll(java.util.Vector source, java.util.Vector dest)
        {
            java.util.Enumeration e = source.elements();
            while (e.hasMoreElements())
            {
                dest.addElement(e.nextElement());
            }
        }

        /// <summary>
        /// Copy the elements of a source list to the destination vector.
        /// Entireties of source List are added to destination Vector.
        /// @param source source List
        /// @param dest destination Vector.
        /// </summary>
        public static void vectorPutAll(java.util.List source, java.util.Vector dest)
        {
            java.util.Iterator it = source.iterator();
            while (it.hasNext())
            {
                dest.addElement(it.next());
            }
        }

        /// <summary>
        /// Copy the elements of a source list to the destination list.
        /// Entireties of source List are added to destination List.
        /// @param source source List
        /// @param dest destination List.
        /// </summary>
        public static void listPutAll(java.util.List source, java.util.List dest)
        {
            java.util.Iterator it = source.iterator();
            while (it.hasNext())
            {
                dest.add(it.next());
            }
        }
        
        /// <summary>
        /// Copy the elements of a source array to the destination vector.
        /// Entireties of source array are added to destination Vector.
        /// @param source source array
        /// @param dest destination Vector.
        /// </summary>
        public static void vectorPutAll(System.Object[] source, java.util.Vector dest)
        {
            for (int i = 0; i < source.Length; i++)
            {
                dest.addElement(source[i]);
            }
        }
        
        /// <summary>
        /// Convert a Vector to an Object array.
        /// If the source Vector is null, then the returned
        /// array will have a length of zero.
        /// @param source vector
        /// @return array
        /// </summary>
        public static System.Object[] vectorToArray(java.util.Vector source)
        {
            System.Object[] array;
            
            // A null source produces an empty array instead of throwing.
            int len = source == null?0:source.size();
            array = new System.Object[len];
            for (int i = 0, size = array.Length; i < size; i++)
            {
                array[i] = source.elementAt(i);
            }
            return array;
        }
        
        /// <summary>
        /// Convert a Vector to an String array.
        /// If the source Vector is null, then the returned
        /// array will have a length of zero.
        /// @param source vector
        /// @return array
        /// </summary>
        public static System.String[] vectorToStringArray(java.util.Vector source)
        {
            System.String[] array;
            
            int len = source == null?0:source.size();
            array = new System.String[len];
            for (int i = 0, size = array.Length; i < size; i++)
            {
                // Each element is cast to string, so a non-string element throws an invalid cast
                // exception.
                array[i] = (System.String) source.elementAt(i);
            }
            return array;
        }
        
        /// <summary>
        /// Convert a List to an String array.
        /// If the source List is null, then the returned
        /// array will have a length of zero.
        /// @param source list
        /// @return array
        /// </summary>
        public static System.String[] arrayListToStringArray(java.util.ArrayList source)
        {
            System.String[] array;
            
            int len = source == null?0:source.size();
            array = new System.String[len];
            for (int i = 0, size = array.Length; i < size; i++)
            {
                // Each element is cast to string, so a non-string element throws an invalid cast
                // exception.
                array[i] = (System.String) source.get(i);
            }
            return array;
        }
        
        /// <summary>
        /// Creates a new Vector that contains the Collection objects.
        /// @param col Collection containing objects to put into a Vector.
        /// @return Vector containing the enumerations.
        /// </summary>
        public static java.util.Vector newVector(java.util.Collection col)
        {
            // A null collection returns null, not an empty Vector.
            if (col == null)
                return null;
            java.util.Vector v = new java.util.Vector();
            System.Object[] objs = col.toArray();
            vectorPutAll(objs, v);
            return v;
        }
        
        /// <summary>
        /// Takes the values of removeList and removes from removeFrom.
        /// @param removeList the list of objects to remove.
        /// @param removeFrom the Vector that contains the values to remove.
        /// @return the boolean value true if any removal occurred.
        /// </summary>
        public static bool vectorRemoveAll(java.util.Vector removeList, java.util.Vector removeFrom)
        {
            if (removeList == null || removeFrom == null)
                return false;

            bool removed = false;
            
            java.util.Enumeration e = removeList.elements();
            while (e.hasMoreElements())
            {
                System.Object o = e.nextElement();
                // removeElement drops only the first match. A value that appears twice in
                // removeFrom needs two entries in removeList to be removed completely.
                if (removeFrom.contains(o))
                {
                    removeFrom.removeElement(o);
                    removed = true;
                }
            }
            return removed;
        }
        
        /// <summary>
        /// Converts a Vector into a List.
        /// This is useful for using Vectors the special case of turning a Vector
        /// into a List.
        /// @param sourceVector the vector to convert to a List.
        /// @return the List object of the originalVector.
        /// </summary>
        public static java.util.List asList(java.util.Vector sourceVector)
        {
            // Always returns a new ArrayList, never null, even when the input is null or empty.
            java.util.ArrayList l = new java.util.ArrayList();
            
            if (sourceVector == null)
                return l;
            if (sourceVector.size() <= 0)
                return l;
            
            java.util.Enumeration e = sourceVector.elements();
            while (e.hasMoreElements())
            {
                l.add(e.nextElement());
            }
            return l;
        }
        
        public static void hashtablePutAll(java.util.HashMap source, java.util.Hashtable dest)
        {
            if (source == null || dest == null)
                return ;
            java.util.Iterator it = source.keySet().iterator();
            System.Object key = null;
            while (it.hasNext())
            {
                key = it.next();
                // The destination is a Hashtable, which rejects null keys and null values. A
                // HashMap source that holds either will make this call throw partway through the
                // copy.
                dest.put(key, source.get(key));
            }
        }
        
        /// <summary>
        /// Copy the elements of a source array to the destination list.
        /// Entireties of source array are added to destination List.
        /// @param source source array
        /// @param dest destination List.
        /// </summary>
        public static void listPutAll(System.Object[] source, java.util.List dest)
        {
            if (source == null || dest == null)
                return ;
            for (int i = 0; i < source.Length; i++)
            {
                dest.add(source[i]);
            }
        }
        
        /// <summary>
        /// Copy the elements of a source vector to the destination list.
        /// Entireties of source vector are added to destination List.
        /// @param source source vector
        /// @param dest destination List.
        /// </summary>
        public static void listPutAll(java.util.Vector source, java.util.List dest)
        {
            if (source == null || dest == null)
                return ;
            java.util.Enumeration e = source.elements();
            while (e.hasMoreElements())
            {
                dest.add(e.nextElement());
            }
        }

        public static void propertiesPutAll(java.util.Properties source, java.util.Properties dest)
        {
            if (source == null || dest == null)
                return ;
            
            java.util.Enumeration keys = source.keys();
            System.Object key = null;
            while (keys.hasMoreElements())
            {
                key = keys.nextElement();
                // Copies only the source's own entries. Defaults held inside the source Properties
                // are not enumerated by keys(), so they are not copied.
                dest.put(key, source.get(key));
            }
        }
        
        /// <summary>
        /// return the path + (file name) portion of the URL, up to and not including the
        /// '?' and anything that may follow.
        /// @return path portion of the URL
        /// </summary>
        public static System.String getPath(java.net.URL url)
        {
            System.String filename = url.getFile();
            // Cuts the text at the first '?'. Example: a file part of "/a/b.jsp?x=1" returns
            // "/a/b.jsp".
            int i = filename.IndexOf('?');
            if (i >= 0)
            {
                filename = filename.Substring(0, i);
            }
            return filename;
        }
        
        /// <summary>
        /// Build a URL from a File
        /// @returns a URL for the given File
        /// </summary>
        public static java.net.URL fileToURL(java.io.File f)
        {
            System.String s = f.getAbsolutePath();
            // Windows separators are turned into '/', and a leading '/' is added, so that an
            // absolute path with a drive letter forms a valid file URL. Example: the directory
            // C:\data becomes "/C:/data/".
            if (java.io.File.separatorChar != '/')
                s = s.Replace(java.io.File.separatorChar, '/');
            if (!(s.StartsWith("/", System.StringComparison.Ordinal)))
                s = "/" + s;
            // A trailing '/' is added only for existing directories, so that relative URLs
            // resolved against this URL land inside the directory.
            if (!(s.EndsWith("/", System.StringComparison.Ordinal)) && f.isDirectory())
                s = s + '/';
            return new java.net.URL("file", "", s);
        }
        
        /// <summary>
        /// The elements that will be ordered must implement Comparable.
        /// @param list the elements to order.
        /// @param comp the mechanism to do the ordering of the elements,
        ///             can be <code>null</code>
        /// @exception none
        /// </summary>
        public static System.Object[] sortElements(java.util.List list, java.util.Comparator comp)
        {
            // Sorts a copy, so the caller's list is never reordered. A null comparator sorts by
            // natural ordering, which requires every element to be Comparable.
            java.util.List l = new java.util.ArrayList(list);
            if (l.size() > 1)
                java.util.Collections.sort(l, comp);
            return l.toArray();
        }
        
        /// <summary>
        /// Returns a Timestamp of the current time.
        /// </summary>
        public static java.sql.Timestamp getCurrentTime()
        {
            java.util.Date now = new java.util.Date();
            return new java.sql.Timestamp(now.getTime());
        }
        
        /// <summary>
        /// Return if the string is empty or null.
        /// @param inString String to check if it's empty.
        /// </summary>
        public static bool isEmpty(System.String inString)
        {
            if (inString == null || inString.Length < 1)
                return true;
            return false;
        }        
        
        /// <summary>
        /// Gets a version of the timestamp which is local to the default or given
        /// TimeZone and Locale.
        /// </summary>
        public static System.String displayTime(java.sql.Timestamp time, java.util.Locale locale, java.util.TimeZone timezone)
        {
            if (locale == null)
                locale = java.util.Locale.getDefault();
            if (timezone == null)
                timezone = java.util.TimeZone.getDefault();
            java.util.GregorianCalendar calendar = new java.util.GregorianCalendar(timezone, locale);
            // A null time leaves the calendar at its creation time, so the current time is shown.
            if (time != null)
                calendar.setTime(time);
            java.util.Date date = calendar.getTime();
            java.text.DateFormat format = java.text.DateFormat.getDateTimeInstance(java.text.DateFormat.MEDIUM, java.text.DateFormat.DEFAULT, locale);
            return format.format(date);
        }
        
        /// <summary>
        /// This method takes in a searchString
        /// and returns a modified string in the following manner:
        /// 1) enclose the string in single quotes.
        /// 2) single quotes contained in the string are duplicated.
        /// 3) star (*) is converted to percent (%).
        /// 4) question mark (?) is converted to underscore (_) for SQL pattern matching.
        /// 5) Always do a wildcard match by enclosing the contents in %.
        /// Check for nulls and always return %.
        /// *** NOTE *** All queries should be in UPPER CASE
        /// @param searchString a String containing the string being searched for.
        /// @return string.
        /// </summary>
        public static System.String encodeSQLSearchString(System.String searchString)
        {
            // Example: "o'b*?" becomes "'%O''B%_%'". A null input becomes "'%'".
            return new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("'").Append(encodeSQLSearchStringNoQuotes(searchString)).ToString()).Append("'").ToString();
        }
        
        /// <summary>
        /// This is really a modified version of SQLSearchString where
        /// the result is not enclosed in quotes.
        /// This method takes in a searchString
        /// and returns a modified string in the following manner:
        /// 1) single quotes contained in the string are duplicated.
        /// 2) star (*) is converted to percent (%).
        /// 3) question mark (?) is converted to underscore (_) for SQL pattern matching.
        /// 4) Always do a wildcard match by enclosing the contents in %.
        /// Check for nulls and always return %.
        /// *** NOTE *** All queries should be in UPPER CASE
        /// @param searchString a String containing the string being searched for.
        /// @return string.
        /// </summary>
        public static System.String encodeSQLSearchStringNoQuotes(System.String searchString)
        {
            // Quotes are doubled first, and only then are the wildcards mapped. The replacements
            // never produce a quote, so this order does not change the result, but the doubling
            // has to stay in place for the output to remain a valid literal.
            System.String tmp = replace(encodeSQLNoQuotes(searchString), "*", "%");
            System.String tmp2 = replace(tmp, "?", "_");

            if (tmp2 != null)
                return new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("%").Append(tmp2.ToUpper()).ToString()).Append("%").ToString();
            else
                return "%";
        }
        
        /// <summary>
        /// Takes a search string for and encodes for list lookup.
        /// This method takes in a searchString
        /// and returns a modified string in the following manner:
        /// 1) enclose the string in single quotes.
        /// 2) single quotes contained in the string are duplicated.
        /// 3) star (*) is converted to percent (%).
        /// 4) question mark (?) is converted to underscore (_) for SQL pattern matching.
        /// 5) Wrap string in the list delimiter.
        /// 6) Always do a wildcard match by enclosing the contents in %.
        /// Check for nulls and always return %.
        /// *** NOTE *** All queries should be in UPPER CASE
        /// @param searchString a String containing the string being searched for.
        /// @return string.
        /// </summary>
        public static System.String encodeListSQLSearchString(System.String searchString)
        {
            return new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("'").Append(encodeListSQLSearchStringNoQuotes(searchString)).ToString()).Append("'").ToString();
        }
        
        /// <summary>
        /// Encodes without quotes a search string for a field
        /// that is used to maintain delimited lists of values.
        /// This method takes in a searchString
        /// and returns a modified string in the following manner:
        /// 1) single quotes contained in the string are duplicated.
        /// 2) star (*) is converted to percent (%).
        /// 3) question mark (?) is converted to underscore (_) for SQL pattern matching.
        /// 4) Wrap string in the list delimiter.
        /// 5) Always do a wildcard match by enclosing the contents in %.
        /// Check for nulls and always return %.
        /// *** NOTE *** All queries should be in UPPER CASE
        /// @param searchString a String containing the string being searched for.
        /// @return string.
        /// </summary>
        public static System.String encodeListSQLSearchStringNoQuotes(System.String searchString)
        {
            System.String tmp = replace(encodeSQLNoQuotes(searchString), "*", "%");
            System.String tmp2 = replace(tmp, "?", "_");

            if (tmp2 != null)
                return new System.Text.StringBuilder().Append("%").Append(LIST_DELIMITER).Append("%").Append(tmp2.ToUpper()).Append("%").Append(LIST_DELIMITER).Append("%").ToString();
            else
                return "%";
        }
        
        /// <summary>
        /// Takes a list of strings and encodes the values for delimited lists.
        /// @param inList Vector containing strings to encode.
        /// @return string containing deliminted list.
        /// </summary>
        public static System.String encodeList(java.util.Vector inList)
        {
            System.String inString = "";
            if (inList == null)
                return inString;
            if (inList.size() <= 0)
                return inString;
            java.util.Enumeration e = inList.elements();
            while (e.hasMoreElements())
            {
                // The delimiter is added only between items, never at the ends. Example: ["A","B"]
                // becomes "A˜B". Elements are cast to string, so a non-string element throws.
                if (inString.Length > 0)
                    inString = new java.lang.StringBuffer().append(inString).append(LIST_DELIMITER).ToString();
                inString = new java.lang.StringBuffer().append(inString).append((System.String) e.nextElement()).ToString();
            }
            return inString;
        }
        
        /// <summary>
        /// Takes a string and decodes the values for delimited lists.
        /// @param inString String containing delimited list.
        /// @return Vector containing strings.
        /// </summary>
        public static java.util.Vector decodeList(System.String inString)
        {
            java.util.Vector values = new java.util.Vector();
            if (inString == null)
                return values;
            if (inString.Length <= 0)
                return values;
            // StringTokenizer skips empty tokens, so "A˜˜B" decodes to [A, B]. Empty items written
            // by encodeList are lost when the list is read back, and an item that contains the
            // delimiter is split in two.
            java.util.StringTokenizer st = new java.util.StringTokenizer(inString, LIST_DELIMITER, false);
            while (st.hasMoreTokens())
            {
                values.addElement(st.nextToken());
            }

            return values;
        }
        
        /// <summary>
        /// Takes a string that will be used in an SQL query and encodes
        /// it so that it doesn't cause problems.
        /// This method takes in a string
        /// and returns a modified string in the following manner:
        /// 1) enclose the string in single quotes.
        /// 2) single quotes contained in the string are duplicated.
        /// @param InSQL the string to encode.
        /// @return string.
        /// </summary>
        public static System.String encodeSQL(System.String InSQL)
        {
            return new System.Text.StringBuilder().Append(new System.Text.StringBuilder().Append("'").Append(encodeSQLNoQuotes(InSQL)).ToString()).Append("'").ToString();
        }
        
        /// <summary>
        /// Takes a string that will be used in an SQL query and encodes
        /// it so that it doesn't cause problems.
        /// This method takes in a string
        /// and returns a modified string in which
        /// single quotes contained in the string are duplicated.
        /// @param InSQL the string to encode.
        /// @return string.
        /// </summary>
        public static System.String encodeSQLNoQuotes(System.String InSQL)
        {
            // Doubling single quotes keeps the value inside one SQL string literal. A null input
            // returns null.
            return replace(InSQL, "'", "''");
        }
        
        /// <summary>
        /// This method replaces a string in a string with the second string.
        /// All occurrences of the old are replaced with the new.
        /// @param InString String to modify.
        /// @param oldString String to search and replace.
        /// @param newString String to replace old w/ new.
        /// @return modified InString.
        /// </summary>
        public static System.String replace(System.String InString, System.String oldString, System.String newString)
        {
            System.Text.StringBuilder results = new System.Text.StringBuilder();
            if (InString == null)
                return null;
            for (int i = 0; i < InString.Length; i++)
            {
                // Searching starts from the current position, and the matched text is copied
                // through in one step. After a replacement, the loop variable jumps to the last
                // character of the match, so the i++ resumes right after the match and the
                // replacement text is never scanned again.
                int current = InString.IndexOf(oldString, i, System.StringComparison.Ordinal);
                if (current >= i)
                {
                    if (current > i)
                        results.Append(InString.Substring(i, current - i));
                    i = current + oldString.Length - 1;
                    results.Append(newString);
                }
                else
                {
                    // When no further match exists, the rest of the string is copied and the loop
                    // ends.
                    results.Append(InString.Substring(i));
                    i = InString.Length;
                }
            }
            return results.ToString();
        }
        
        /// <summary>
        /// Read the stream contents and return as a String.
        /// This method uses an InputStreamReader
        /// to read the contents of the InputStream.
        /// It returns a string object containing the
        /// character data read from the stream.
        /// @param in the stream to read from.
        /// @return String containing the character data read from the stream.
        /// @exception IOException error reading the InputStream.
        /// </summary>
        public static System.String slurp(java.io.InputStream @in)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            // No charset is given, so the platform default encoding is used to decode the bytes.
            // The caller's stream is closed on normal completion.
            java.io.InputStreamReader isr = new java.io.InputStreamReader(@in);
            int read;

            int l = 2048;
            char[] chars = new char[l];
            while ((read = isr.read(chars)) != (-1))
            {
                s.Append(chars, 0, read);
            }
            isr.close();
            return s.ToString();
        }
        
        /// <summary>
        /// Read the stream contents and return as a String.
        /// This method uses a BufferedReader
        /// to read the contents of the Reader.
        /// It returns a string object containing the
        /// character data read from the stream, with a newline
        /// added at each break in the stream (an EOL in the file).
        /// @param in the Reader to read from.
        /// @return String containing the character data read from the stream.
        /// @exception IOException error reading the Reader.
        /// </summary>
        public static System.String slurp(java.io.Reader @in)
        {
            System.Text.StringBuilder s = new System.Text.StringBuilder();
            System.String theLine = null;
            java.io.BufferedReader reader = new java.io.BufferedReader(@in);
            // readLine strips \r\n, \r and \n alike, and each line is then ended with "\n". Line
            // endings are therefore normalized, and the result always ends with "\n", even when
            // the input did not.
            while ((theLine = reader.readLine()) != null)
                s.Append(new System.Text.StringBuilder().Append(theLine).Append("\n").ToString());
            reader.close();
            return s.ToString();
        }
        
        /// <summary>
        /// This method returns the result of a compare an arbitrary object.
        /// @param o1 Object compared to
        /// @param o2 Object to compare with
        /// @return result of o1.equals(o2) or the various null pointer checks
        ///         any java.util.Vector's will be resolved as well
        /// </summary>
        public static bool equal(System.Object o1, System.Object o2)
        {
            // Element-by-element Vector comparison happens only when isJDK11only is true.
            // Otherwise both branches use plain Equals, with two nulls treated as equal.
            if (isJDK11only())
            {
                if (o1 is java.util.Vector && o2 is java.util.Vector)
                {
                    java.util.Vector v1 = (java.util.Vector) o1;
                    java.util.Vector v2 = (java.util.Vector) o2;
                    if (v2.size() != v1.size())
                        return false;
                    java.util.Enumeration el1 = v1.elements();
                    java.util.Enumeration el2 = v2.elements();
                    while (el1.hasMoreElements() && el2.hasMoreElements())
                    {
                        System.Object o11 = el1.nextElement();
                        System.Object o22 = el2.nextElement();
                        // Within that comparison, two null elements count as the same, and a null
                        // against a non-null element does not.
                        bool same = (o11 == null)?((o22 == null)?true:false):o11.Equals(o22);
                        if (!same)
                            return false;
                    }
                    return true;
                }
                else
                    return ((o1 == null && o2 == null) || ((o1 != null && o2 != null) && o1.Equals(o2)))?true:false;
            }
            else
                return ((o1 == null && o2 == null) || ((o1 != null && o2 != null) && o1.Equals(o2)))?true:false;
        }
        
        /// <summary>
        /// method to replace blanks with %20 in case the userid contains blanks.
        /// @param url URL to be encoded
        /// </summary>
        public static System.String encodeURL(System.String url)
        {
            System.Text.StringBuilder out_Renamed = new System.Text.StringBuilder();
            //strip blanks out of URL string
            java.util.StringTokenizer st = new java.util.StringTokenizer(url.Trim(), " ");
            while (st.hasMoreTokens())
            {
                //put the token  with %20 appended on the new string
                out_Renamed.Append(new System.Text.StringBuilder().Append(st.nextToken()).Append("%20").ToString());
            }
            //remove %20 the overage of%20 added above in the while loop
            url = out_Renamed.ToString().Substring(0, out_Renamed.ToString().Length - 3);
            return url;
        }
        
        /// <summary>
        /// This method generates a unique id tying
        /// the ip of the deployed machine and the current time together.
        /// returns the unique in string format.
        /// @param libraryName string containing the library name of the session.
        /// </summary>
        public static System.String generateUID(System.String libraryName)
        {
            System.String versionNumber = "1.0";
            System.String stringTime;
            System.String strIPAddress;
            System.String results;
            java.net.InetAddress localMachine = java.net.InetAddress.getLocalHost();

            //generate IP address
            strIPAddress = localMachine.getHostAddress();
            //generate time
            stringTime = java.lang.System.currentTimeMillis().ToString();
            //generate piece of UID
            results = new System.Text.StringBuilder().Append(versionNumber).Append(":").Append(stringTime).Append(com.ms.vjsharp.lang.StringImpl.hashCode(new java.lang.StringBuffer().append(libraryName).append(strIPAddress).ToString())).ToString();
            return results;
        }
        
        /// <summary>
        /// Strip empty spaces out of a url passed and and replace them with %20
        /// which the http protocol understands as an empty space in a query string.
        /// </summary>
        public static System.String encodeSpacesInQuery(System.String url)
        {
            if (url == null)
                return null;
            System.Text.StringBuilder out_Renamed = new System.Text.StringBuilder();
            //strip blanks out of URL string
            java.util.StringTokenizer st = new java.util.StringTokenizer(url.Trim(), " ");
            while (st.hasMoreTokens())
            {
                //put the token  with %20 appended on the new string
                out_Renamed.Append(new System.Text.StringBuilder().Append(st.nextToken()).Append("%20").ToString());
            }
            //remove %20 the overage of%20 added above in the while loop
            System.String modified = out_Renamed.ToString().Substring(0, out_Renamed.ToString().Length - 3);
            return modified;
        }
        
        /// <summary>
        /// Converts a string array into a string.
        /// @param array
        /// @return string
        /// </summary>
        public static System.String arrayToString(System.String[] array)
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            buf.Append("[");
            for (int i = 0; i < array.Length; i++)
            {
                // A null element throws when ToString is called on it.
                buf.Append(array[i].ToString());
                buf.Append(", ");
            }
            // Removes the trailing ", ". An empty array produces "[]" because the buffer then
            // holds only "[".
            if (buf.Length > 1)
                buf.Length = buf.Length - 2;
            buf.Append("]");
            return buf.ToString();
        }
        
        /// <summary>
        /// Dumps the exception and the chained exception to a single
        /// string.
        /// @param ex the exception to dump.
        /// @return a string containing the exception and its chained exception.
        /// </summary>
        public static System.String dumpException(java.lang.Throwable ex)
        {
            java.io.ByteArrayOutputStream baos = new java.io.ByteArrayOutputStream();
            java.io.PrintStream printer = new java.io.PrintStream(baos);
            ex.printStackTrace(printer);
            // follow any LLExceptions down the chain for each exception that might occur
            java.lang.Throwable tempEx;
            java.lang.Throwable currEx = ex;
            // The loop follows getChainedException only through LLException links, and it stops at
            // the first cause that is not an LLException. Every trace goes into the same buffer.
            while (currEx is LLException && ((tempEx = ((LLException) currEx).getChainedException()) != null))
            {
                printer.print("   Chained exception:");
                tempEx.printStackTrace(printer);
                currEx = tempEx;
            }
            return new java.lang.StringBuffer().append("Exception Message: ").append(ex.getMessage()).append("\nException Stack:\n").append(baos.ToString()).ToString();
        }
        
        /// <summary>
        /// Pattern match the string with with a given char array.
        /// The input string will be look through to find if it matches
        /// the requirements given in the pattern parameters.
        ///  checkLetter - indicate that letters are allowed
        ///  checkDigit - indicate that digits are allowed
        ///  charArray - indicates which kind of special character can appear in the string
        /// @param inStr indicates the string which need to be pattern matched
        /// @param checkLetter
        /// @param checkDigit
        /// @param charArray
        /// </summary>
        public static bool strPatternMatch(System.String inStr, bool checkLetter, bool checkDigit, char[] charArray)
        {
            return strPatternMatch(inStr, false, checkLetter, checkDigit, charArray);
        }
        
        /// <summary>
        /// Pattern match the string with a char array list.
        /// @param inStr
        /// @param charArray the approved list of character
        ///                 that can be selected from.
        /// </summary>
        public static bool strPatternMatch(System.String inStr, char[] charArray)
        {
            return strPatternMatch(inStr, false, true, true, charArray);
        }
        
        /// <summary>
        /// Pattern match the string with rules and a char array list.
        /// Allow letters then set checkLetter and use charArray
        /// to show any additional characters not part of the
        /// Character.isLetter method.
        /// Allow digits then set checkDigit and use charArray to
        /// show any non-digit characters that are to be allowed.
        /// To check that the first character is a letter, then call
        /// this method with the firstCharAsLetter boolean set.
        /// @param inStr
        /// @param firstCharAsLetter
        /// @param checkLetter
        /// @param checkDigit
        /// @param charArray the approved list of character
        ///                 that can be selected from.
        /// </summary>
        public static bool strPatternMatch(System.String inStr, bool firstCharAsLetter, bool checkLetter, bool checkDigit, char[] charArray)
        {
            char[] chars = inStr.ToCharArray();
            
            for (int i = 0; i < chars.Length; i++)
            {
                bool foundInCharArray = false;
                char c = chars[i];
                // firstCharAsLetter only rejects a first character that is not a letter. That
                // first character must still pass the letter, digit or charArray checks that
                // follow.
                if (i == 0)
                {
                    if (firstCharAsLetter && !java.lang.Character.isLetter(c))
                        return false;
                }
                if (checkLetter && (java.lang.Character.isLetter(c)))
                {
                    continue;
                }
                if (checkDigit && (java.lang.Character.isDigit(c)))
                {
                    continue;
                }
                // A null charArray allows nothing beyond letters and digits. An empty inStr always
                // matches.
                if (charArray != null)
                {
                    for (int j = 0; !foundInCharArray && j < charArray.Length; j++)
                    {
                        if (c == charArray[j])
                        {
                            foundInCharArray = true;
                            break;
                        }
                    }
                }
                if (!foundInCharArray)
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Takes a string and determines if any part of it contains
        /// characters in the array.
        /// @param inStr
        /// @param invalidChars a array list of invalid characters in the string.
        ///                 e.g. (&lt;,&gt;,&amp;,"), etc.
        /// </summary>
        public static bool isValidString(System.String inStr, char[] invalidChars)
        {
            for (int i = 0; i < invalidChars.Length; i++)
            {
                // Any occurrence of an invalid character rejects the string. A null inStr or a
                // null array throws.
                if (inStr.IndexOf(invalidChars[i]) > (-1))
                    return false;
            }
            return true;
        }
        
        /// <summary>
        /// Takes a string and determines if the beginning or the end contain
        /// characters in the third array and if any part of it contains
        /// characters in the second array.
        /// @param inStr
        /// @param invalidChars a array list of invalid characters in the string.
        ///                 e.g. (&lt;,&gt;,&amp;,"), etc.
        /// @param invalidEndBeginChars a array list of invalid characters as the
        ///                 first and last character in the string.
        /// </summary>
        public static bool isValidString(System.String inStr, char[] invalidChars, char[] invalidEndBeginChars)
        {
            if (!isValidString(inStr, invalidChars))
                return false;
            if (inStr.Length == 0)
                return true;
            for (int i = 0; i < invalidEndBeginChars.Length; i++)
            {
                if (inStr.IndexOf(invalidEndBeginChars[i]) == 0 || inStr.LastIndexOf(invalidEndBeginChars[i]) == inStr.Length - 1)
                    return false;
            }
            return true;
        }        
        
        /// <summary>
        /// takes a string and returns the email address only.
        /// </summary>
        public static System.String stripEmail(System.String email)
        {
            int start = email.IndexOf('<');
            if (start < 0) return email;
            int end = email.IndexOf('>');
            if (end < 0) return email;
            return email.Substring(start + 1, end - (start + 1));
        }

        /// <summary>
        /// Converts a null string into an empty one.
        /// @param stringIn string to check.
        /// </summary>
        public static System.String nullToEmptyString(System.String stringIn)
        {
            if (stringIn == null)
                return "";
            return stringIn;
        }
        
        /// <summary>
        /// If no search string is provided for a query, that is null or an
        /// empty string, then the query should find everything. To do this
        /// we query using just the wildcard queries.
        /// LIKE '%' or LIKE '*'
        /// Returns true if all.
        /// @param queryString the query.
        /// @return true if all.
        /// </summary>
        public static bool queryforAll(System.String queryString)
        {
            if (queryString == null || queryString.Equals(""))
                return true;
            for (int i = 0; i < queryString.Length; i++)
            {
                char c = queryString[i];
                // Only '*' and '%' count as wildcard characters. Example: "*%*" returns true, and
                // "*a" returns false.
                if (c != '*' && c != '%')
                {
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Create a properties table from two arrays of strings.
        /// @param propertyKeys arrays of keys.
        /// @param propertyValues array of values.
        /// </summary>
        public static java.util.Properties getProperties(System.String[] propertyKeys, System.String[] propertyValues)
        {
            java.util.Properties properties = new java.util.Properties();
            for (int i = 0; i < propertyKeys.Length; i++)
            {
                // The two arrays are paired by index, so the values array must be at least as long
                // as the keys array. A null key or null value throws because Properties is a
                // Hashtable.
                properties.put(propertyKeys[i], propertyValues[i]);
            }
            return properties;
        }
        
        /// <summary>
        /// Takes an object array and turns it into a Collection.
        /// </summary>
        public static java.util.Collection arrayToCollection(System.Object[] objArray)
        {
            if (objArray == null)
                return new java.util.ArrayList();
            java.util.ArrayList result = new java.util.ArrayList();
            for (int i = 0; i < objArray.Length; i++)
            {
                result.add(objArray[i]);
            }
            return result;
        }
        
        /// <summary>
        /// Takes an array of string objects and creates SQL IN set.
        /// e.g. ('somevalue', 'someOtherValue', 'someFinalValue')
        /// </summary>
        public static System.String createSQLSet(System.String[] values)
        {
            System.Text.StringBuilder buffer = new System.Text.StringBuilder("(");
            for (int i = 0; i < values.Length; i++)
            {
                // Each value is quoted through encodeSQL. A null element becomes "'null'", because
                // the null returned by the encoding is appended as text. An empty array produces
                // "()".
                buffer.Append(encodeSQL(values[i]));
                if (i < values.Length - 1)
                    buffer.Append(", ");
            }
            buffer.Append(")");
            return buffer.ToString();
        }
        
        /// <summary>
        /// Takes a byte and determines if it is ascii.
        /// @param test
        /// </summary>
        public static bool isAscii(sbyte test)
        {
            // Accepts 32 to 123 inclusive. This includes the space and excludes control bytes,
            // negative bytes, and 124 to 127.
            if ((test >= 33 && test <= 123) || test == 32)
                return true;
            return false;
        }
        
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        [com.ms.vjsharp.cor.JavaFlags(32772)]
        public virtual object MemberwiseClone()
        {
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }
        public Helper()
        {
        }
        [com.ms.vjsharp.cor.JavaFlags(32769)]
        public override System.String ToString()
        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
        /// <summary>
        /// Private representation of the logger.
        /// </summary>
        private static com.selrorex.common.logging.Logger logger;
        /// <summary>
        /// Delimiter used in encoding lists.
        /// </summary>
        public static System.String LIST_DELIMITER = new System.String(new char[] { '˜' });
        /// <summary>
        /// Cached value of the "java.class.version" system property.
        /// </summary>
        private static System.String version;

        /// <summary>The file name separator of this system ("/" or "\\").</summary>
        public static System.String getFileSeparator()
        {
            return java.io.File.separator;
        }

        /// <summary>
        /// A deep copy of the object, as writing it out and reading it back gives: the objects it
        /// refers to are copied too (each once), strings and other immutable values are shared.
        /// </summary>
        public static System.Object copySerializedObject(System.Object source)
        {
            return deepCopy(source, new System.Runtime.Serialization.ObjectIDGenerator(), new System.Collections.Generic.Dictionary<long, System.Object>());
        }

        private static System.Object deepCopy(System.Object o, System.Runtime.Serialization.ObjectIDGenerator ids, System.Collections.Generic.Dictionary<long, System.Object> copies)
        {
            if (o == null || o is System.String || o is System.Type || o.GetType().IsPrimitive || o.GetType().IsEnum)
                return o;
            bool first;
            long id = ids.GetId(o, out first);
            if (!first)
                return copies[id];
            if (o is System.Array)
            {
                System.Array array = (System.Array) ((System.Array) o).Clone();
                copies[id] = array;
                if (array.Rank == 1)
                    for (int i = 0; i < array.Length; i++)
                        array.SetValue(deepCopy(array.GetValue(i), ids, copies), i);
                return array;
            }
            System.Object copy = typeof(System.Object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(o, null);
            copies[id] = copy;
            for (System.Type t = o.GetType(); t != null; t = t.BaseType)
                foreach (System.Reflection.FieldInfo f in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                    if (!f.FieldType.IsPrimitive)
                        f.SetValue(copy, deepCopy(f.GetValue(o), ids, copies));
            return copy;
        }
    }
}
