using System;

namespace com.selrorex.common
{
	/// <summary>
	/// Enhanced PrintWriter that has methods to output HTML.
	/// </summary>
	public class HtmlWriter:java.io.PrintWriter
	{
		/// <summary>
		/// Holds the filename argument as given. With the two-argument constructor this excludes
		/// the directory, so it is not a full path to the file.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(20)]
		public String htmlFilename;

		/// <summary>
		/// genWriter runs inside the base initializer, so the file is opened, and any missing
		/// directory created, before htmlFilename is set. If opening fails, the exception escapes
		/// and no writer is made. PrintWriter built this way does not flush automatically, so the
		/// page reaches the disk only on flush or close.
		/// </summary>
		public HtmlWriter(String filename) : 
			base(genWriter(null, filename))
		{
			htmlFilename = filename;
		}

		/// <summary>
		/// Same as the one-argument form, but the file is created in path; see genWriter for how
		/// the two are joined.
		/// </summary>
		public HtmlWriter(String path, String filename) : 
			base(genWriter(path, filename))
		{
			htmlFilename = filename;
		}

		/// <summary>
		/// Generates a <code>Writer</code> which uses the path and filename.
		/// </summary>
		/// <param name="path">If non-null and is the path where the html file will be created.
		/// If the path does not exist, it will be created.</param>
		/// <param name="filename">The filename for the HTML file to create.</param>
		/// <returns>A <code>Writer</code> object that can write out to the HTML file..</returns>
		/// <exception cref="java.io.FileNotFoundException">throws a <code>FileNotFoundException</code>
		/// if the path is not valid or the file cannot be opened for output.</exception>
		/// <exception cref="java.io.UnsupportedEncodingException">if the encoding is not supported by the</exception>
		/// <exception cref="java.io.IOException">standard Java OutputStreamWriter.</exception>
		public static java.io.Writer genWriter(String path, String filename)
		{
			java.io.FileOutputStream fileOut;
			java.io.File outPath;
			// A null path opens filename as given, relative to the working directory when it is
			// not absolute.
			if (path != null)
			{
				outPath = new java.io.File(path);
				// The result of mkdirs is not checked here; if the directory cannot be made,
				// opening the stream below throws FileNotFoundException instead.
				outPath.mkdirs();
				// An empty path adds no separator, so the file lands in the working directory.
				// Otherwise path and filename are joined by File.separator, e.g. "out" and
				// "a.html" give "out/a.html" on Unix.
				fileOut = new java.io.FileOutputStream(((System.String) new System.Text.StringBuilder(((path).Length <= 0)?"": path + java.io.File.separator).Append(filename).ToString()));
			}
			else
			{
				fileOut = new java.io.FileOutputStream(filename);
			}
            // No charset is given, so characters are encoded with the platform default encoding,
            // and pages with non-ASCII text depend on the machine that writes them.
            java.io.OutputStreamWriter outStream = new java.io.OutputStreamWriter(fileOut);
			return outStream;
		}

		/// <summary>
		/// Writes an begin <code>HTML</code> element to the file.
		/// </summary>
		public virtual void html()
		{
			println("<HTML>");
		}
		
		/// <summary>
		/// Writes an close <code>HTML</code> element to the file.
		/// </summary>
		public virtual void htmlEnd()
		{
			println("</HTML>");
		}

		/// <summary>
		/// Writes an begin <code>BODY</code> element to the file.
		/// </summary>
		public virtual void body()
		{
			println("<BODY>");
		}

		/// <summary>
		/// Writes an begin <code>BODY</code> element to the file.
		/// </summary>
		/// <param name="bgcolor">The background color to be set for this body.</param>
		public virtual void body(String bgcolor)
		{
			// bgcolor is placed between the quotes as given, without escaping, so it must not hold
			// a double quote. Every other writer here that takes a value inserts it the same way.
			println("<BODY BGCOLOR=\"" + bgcolor + "\">");
		}
		
		/// <summary>
		/// Writes an close <code>BODY</code> element to the file.
		/// </summary>
		public virtual void bodyEnd()
		{
			println("</BODY>");
		}

		/// <summary>
		/// Writes an begin <code>TITLE</code> element to the file.
		/// </summary>
		public virtual void title()
		{
			println("<TITLE>");
		}
		
		/// <summary>
		/// Writes an close <code>TITLE</code> element to the file.
		/// </summary>
		public virtual void titleEnd()
		{
			println("</TITLE>");
		}

		/// <summary>
		/// Writes an begin list <code>UL</code> element to the file.
		/// </summary>
		public virtual void ul()
		{
			println("<UL>");
		}

		/// <summary>
		/// Writes an close list <code>UL</code> element to the file.
		/// </summary>
		public virtual void ulEnd()
		{
			println("</UL>");
		}
		
		/// <summary>
		/// Writes an begin entry <code>LI</code> element to the file.
		/// </summary>
		public virtual void li()
		{
			// print, not println, so the entry text written next stays on the same line as the
			// tag. Inline tags below use print for the same reason, and block tags use println.
			print("<LI>");
		}

		/// <summary>
		/// Writes an begin entry <code>LI</code> element to the file.
		/// </summary>
		/// <param name="type">The type of bullet this entry should display.</param>
		public virtual void li(String type)
		{
			print("<LI TYPE=\"" + type + "\">");
		}

		/// <summary>
		/// Writes an open heading <code>H1</code> element to the file.
		/// </summary>
		public virtual void h1()
		{
			println("<H1>");
		}
		
		/// <summary>
		/// Writes an close heading <code>H1</code> element to the file.
		/// </summary>
		public virtual void h1End()
		{
			println("</H1>");
		}
		
		/// <summary>
		/// Writes an heading <code>H1</code> element with an value to the file.
		/// </summary>
		/// <param name="text">The heading text for this heading.</param>
		public virtual void h1(String text)
		{
			// The text goes on its own line between the tags. It is written unescaped, so it may
			// carry markup.
			h1();
			println(text);
			h1End();
		}

		/// <summary>
		/// Writes an open heading <code>H2</code> element to the file.
		/// </summary>
		public virtual void h2()
		{
			println("<H2>");
		}
		
		/// <summary>
		/// Writes an heading <code>H2</code> element with an value to the file.
		/// </summary>
		/// <param name="text">The heading text for this heading.</param>
		public virtual void h2(String text)
		{
			h2();
			println(text);
			h2End();
		}

		/// <summary>
		/// Writes an close heading <code>H2</code> element to the file.
		/// </summary>
		public virtual void h2End()
		{
			println("</H2>");
		}

		/// <summary>
		/// Writes an open heading <code>H3</code> element to the file.
		/// </summary>
		public virtual void h3()
		{
			println("<H3>");
		}

		/// <summary>
		/// Writes an heading <code>H3</code> element with an value to the file.
		/// </summary>
		/// <param name="text">The heading text for this heading.</param>
		public virtual void h3(String text)
		{
			h3();
			println(text);
			h3End();
		}

		/// <summary>
		/// Writes an close heading <code>H3</code> element to the file.
		/// </summary>
		public virtual void h3End()
		{
			println("</H3>");
		}

		/// <summary>
		/// Writes an open heading <code>H4</code> element to the file.
		/// </summary>
		public virtual void h4()
		{
			println("<H4>");
		}
		
		/// <summary>
		/// Writes an close heading <code>H4</code> element to the file.
		/// </summary>
		public virtual void h4End()
		{
			println("</H4>");
		}
		
		/// <summary>
		/// Writes an heading <code>H4</code> element with an value to the file.
		/// </summary>
		/// <param name="text">The heading text for this heading.</param>
		public virtual void h4(String text)
		{
			h4();
			println(text);
			h4End();
		}

		/// <summary>
		/// Writes an open heading <code>H5</code> element to the file.
		/// </summary>
		public virtual void h5()
		{
			println("<H5>");
		}
		
		/// <summary>
		/// Writes an close heading <code>H5</code> element to the file.
		/// </summary>
		public virtual void h5End()
		{
			println("</H5>");
		}

		/// <summary>
		/// Writes an image <code>IMG</code> element to the file.
		/// </summary>
		/// <param name="imggif">The image filename.</param>
		/// <param name="imgname">The alt image name.</param>
		/// <param name="width">The width of the image.</param>
		/// <param name="height">The height of the image.</param>
		public virtual void img(String imggif, String imgname, int width, int height)
		{
			// The images/ prefix and .gif suffix are added here, so pass only the base name:
			// "logo" gives SRC="images/logo.gif". The path is relative, so it resolves against the
			// page's own location.
			println("<IMG SRC=\"images/" + imggif + ".gif\"" + " WIDTH=\"" + width + "\" HEIGHT=\"" + height + "\" ALT=\"" + imgname + "\">");
		}

		/// <summary>
		/// Writes an begin list <code>MENU</code> element to the file.
		/// </summary>
		public virtual void menu()
		{
			println("<MENU>");
		}

		/// <summary>
		/// Writes an close list <code>MENU</code> element to the file.
		/// </summary>
		public virtual void menuEnd()
		{
			println("</MENU>");
		}

		/// <summary>
		/// Writes an begin preformatted <code>PRE</code> element to the file.
		/// </summary>
		public virtual void pre()
		{
			println("<PRE>");
		}

		/// <summary>
		/// Writes an close preformatted <code>PRE</code> element to the file.
		/// </summary>
		public virtual void preEnd()
		{
			println("</PRE>");
		}

		/// <summary>
		/// Writes <code>HR</code> element to the file.
		/// </summary>
		public virtual void hr()
		{
			println("<HR>");
		}
		
		/// <summary>
		/// Writes <code>HR</code> element to the file.
		/// </summary>
		/// <param name="size">The size of the horizontal rule.</param>
		/// <param name="widthPercent">The width of the horizontal rule as a percent of page width.</param>
		public virtual void hr(int size, int widthPercent)
		{
			// The percent sign is appended here, so widthPercent is a bare number: 2 and 50 give
			// SIZE="2" WIDTH="50%".
			println("<HR SIZE=\"" + size + "\" WIDTH=\"" + widthPercent + "%\">");
		}
		
		/// <summary>
		/// Writes <code>HR</code> element to the file.
		/// </summary>
		/// <param name="size">The size of the horizontal rule.</param>
		/// <param name="noshade">Set noshade to get noshade created.</param>
		public virtual void hr(int size, System.String noshade)
		{
			println("<HR SIZE=\"" + size + "\" NOSHADE>");
		}
		
		/// <summary>
		/// Returns an begin bold <code>B</code> element.
		/// </summary>
		public virtual System.String getBold()
		{
			// These getters return markup instead of writing it, for building strings that are
			// later passed to print or to another writer method.
			return "<B>";
		}

		/// <summary>
		/// Returns an close bold <code>B</code> element.
		/// </summary>
		public virtual System.String getBoldEnd()
		{
			return "</B>";
		}

		/// <summary>
		/// Writes an begin bold <code>BOLD</code> element to the file.
		/// </summary>
		public virtual void bold()
		{
			print("<B>");
		}

		/// <summary>
		/// Writes an close bold <code>BOLD</code> element to the file.
		/// </summary>
		public virtual void  boldEnd()
		{
			print("</B>");
		}

		/// <summary>
		/// Writes an bolded string with an begin bold <code>BOLD</code> element
		/// and close bold <code>BOLD</code> element to the file.
		/// </summary>
		/// <param name="text">The text content to be bolded.</param>
		public virtual void bold(System.String text)
		{
			bold();
			print(text);
			boldEnd();
		}

		/// <summary>
		/// Writes an italiced string with an begin italics <code>I</code> element
		/// and close italics a <code>I</code> element to the file.
		/// </summary>
		/// <param name="text">The text content to be italiced.</param>
		public virtual void italics(System.String text)
		{
			print("<I>");
			print(text);
			// Unlike bold(text), this ends with println, so content written next starts on a new
			// line.
			println("</I>");
		}

		/// <summary>
		/// Call to get the HTML text to use inside a string paramater for italic text.
		/// </summary>
		/// <param name="text">The text to display as italic.</param>
		/// <returns>A string that has the style italic around the text.</returns>
		public virtual System.String italicsText(System.String text)
		{
			return "<I>" + text + "</I>";
		}

		/// <summary>
		/// Call to get the HTML text to use inside a string paramater for code text.
		/// </summary>
		/// <param name="text">The text to display as code.</param>
		/// <returns>A string that has the style code around the text.</returns>
		public virtual System.String codeText(System.String text)
		{
			return "<CODE>" + text + "</CODE>";
		}

		/// <summary>
		/// Writes an non-breaking space.
		/// </summary>
		public virtual void space()
		{
			print("&nbsp;");
		}

		/// <summary>
		/// Writes an begin definition list <code>DL</code> element to the file.
		/// </summary>
		public virtual void dl()
		{
			println("<DL>");
		}

		/// <summary>
		/// Writes an close definition list <code>DL</code> element to the file.
		/// </summary>
		public virtual void dlEnd()
		{
			println("</DL>");
		}

		/// <summary>
		/// Writes an begin definition term <code>DT</code> element to the file.
		/// </summary>
		public virtual void dt()
		{
			print("<DT>");
		}

		/// <summary>
		/// Writes an begin definition data <code>DD</code> element to the file.
		/// </summary>
		public virtual void dd()
		{
			print("<DD>");
		}

		/// <summary>
		/// Writes an close definition data <code>DD</code> element to the file.
		/// </summary>
		public virtual void ddEnd()
		{
			println("</DD>");
		}

		/// <summary>
		/// Writes an begin superscript <code>SUP</code> element to the file.
		/// </summary>
		public virtual void sup()
		{
			println("<SUP>");
		}

		/// <summary>
		/// Writes an end superscript <code>SUP</code> element to the file.
		/// </summary>
		public virtual void supEnd()
		{
			println("</SUP>");
		}       

		/// <summary>
		/// Writes an begin font element to set font for certain text.
		/// </summary>
		/// <param name="size">The size of the font.</param>
		public virtual void font(System.String size)
		{
			println("<FONT SIZE=\"" + size + "\">");
		}

		/// <summary>
		/// Writes an begin font element to set font for certain text.
		/// </summary>
		/// <param name="stylename">The name of the style of the font.</param>
		public virtual void fontStyle(System.String stylename)
		{
			print("<FONT CLASS=\"" + stylename + "\">");
		}

		/// <summary>
		/// Writes an begin font element to set font for certain text.
		/// </summary>
		/// <param name="size">The size of the font.</param>
		/// <param name="stylename">The name of the style of the font.</param>
		public virtual void  fontSizeStyle(System.String size, System.String stylename)
		{
			println("<FONT size=\"" + size + "\" CLASS=\"" + stylename + "\">");
		}

		/// <summary>
		/// Writes an end font element to end the set font.
		/// </summary>
		public virtual void fontEnd()
		{
			print("</FONT>");
		}

		/// <summary>
		/// Returns an begin font element to set font for certain text.
		/// </summary>
		/// <param name="color">The color of the font.</param>
		public virtual System.String getFontColor(System.String color)
		{
			return "<FONT COLOR=\"" + color + "\">";
		}

		/// <summary>
		/// Returns an end font element to end the set font.
		/// </summary>
		public virtual System.String getFontEnd()
		{
			return "</FONT>";
		}

		/// <summary>
		/// Writes an begin center element to set position of text.
		/// </summary>
		public virtual void center()
		{
			println("<CENTER>");
		}

		/// <summary>
		/// Writes an end center element to end setting the position of text.
		/// </summary>
		public virtual void centerEnd()
		{
			println("</CENTER>");
		}

		/// <summary>
		/// Writes an open anchorname element to mark a spot within a file.
		/// </summary>
		/// <param name="name">The name of the anchorname.</param>
		public virtual void aName(System.String name)
		{
            print("<A NAME=\"" + name + "\">");
		}

		/// <summary>
		/// Writes an end anchorname element to end the anchorname setting.
		/// </summary>
		public virtual void aEnd()
		{
			print("</A>");
		}

		/// <summary>
		/// Writes an begin italic element to the file.
		/// </summary>
		public virtual void italic()
		{
			print("<I>");
		}

		/// <summary>
		/// Writes an end italic element to end the italic setting.
		/// </summary>
		public virtual void italicEnd()
		{
			print("</I>");
		}

		/// <summary>
		/// Writes an anchorname area to mark a spot within a file.
		/// </summary>
		/// <param name="name">The name of the anchorname.</param>
		/// <param name="content">The internal HTML content of the anchorname tag.</param>
		public virtual void anchor(System.String name, System.String content)
		{
			aName(name);
			print(content);
			aEnd();
		}

		/// <summary>
		/// Writes an anchorname area to mark a spot within a file.
		/// </summary>
		/// <param name="name">The name of the anchorname.</param>
		public virtual void anchor(System.String name)
		{
			aName(name);
			// An empty comment is written as content so the A element is never empty, while adding
			// nothing visible.
			print("<!-- -->");
			aEnd();
		}

		/// <summary>
		/// Writes an paragraph element to the file.
		/// </summary>
		public virtual void p()
		{
			// The current line is ended first so the tag starts on its own line, even after inline
			// output written with print.
			println();
			println("<P>");
		}

		/// <summary>
		/// Writes an break element to the file.
		/// </summary>
		public virtual void br()
		{
			// As in p(), the current line is ended before the tag.
			println();
			println("<BR>");
		}

		/// <summary>
		/// Writes an begin address element to the file.
		/// </summary>
		public virtual void address()
		{
			println("<ADDRESS>");
		}

		/// <summary>
		/// Writes an end address element to the file.
		/// </summary>
		public virtual void addressEnd()
		{
			println("</ADDRESS>");
		}

		/// <summary>
		/// Writes an begin head element to the file.
		/// </summary>
		public virtual void head()
		{
			println("<HEAD>");
		}

		/// <summary>
		/// Writes an end head element to the file.
		/// </summary>
		public virtual void headEnd()
		{
			println("</HEAD>");
		}

		/// <summary>
		/// Writes an begin code element to the file.
		/// </summary>
		public virtual void code()
		{
			print("<CODE>");
		}

		/// <summary>
		/// Writes an end code element to the file.
		/// </summary>
		public virtual void codeEnd()
		{
			print("</CODE>");
		}

		/// <summary>
		/// Writes an begin emphasis element to the file.
		/// </summary>
		public virtual void em()
		{
			println("<EM>");
		}

		/// <summary>
		/// Writes an end emphasis element to the file.
		/// </summary>
		public virtual void emEnd()
		{
			println("</EM>");
		}

		/// <summary>
		/// Writes an begin table element to the file.
		/// </summary>
		/// <param name="border">The table border size.</param>
		/// <param name="width">integer or string of an percent</param>
		public virtual void table(int border, System.String width, int cellpadding, int cellspacing)
		{
			// The leading newline plus println put the TABLE tag on its own line after a blank
			// line. width is quoted as given, so it may be a pixel count or a percent such as
			// "100%".
			println("\n<TABLE BORDER=\"" + border + "\" WIDTH=\"" + width + "\"" + " CELLPADDING=\"" + cellpadding + "\" CELLSPACING=\"" + cellspacing + "\"" + ">");
		}

		/// <summary>
		/// Writes an begin table element to the file.
		/// </summary>
		/// <param name="border">The table border size.</param>
		/// <param name="cellpadding">The table cell padding.</param>
		public virtual void table(int border, int cellpadding, int cellspacing)
		{
			println("\n<TABLE BORDER=\"" + border + "\"" + " CELLPADDING=\"" + cellpadding + "\" CELLSPACING=\"" + cellspacing + "\"" + ">");

		}

		/// <summary>
		/// Writes an begin table element to the file.
		/// </summary>
		/// <param name="border">The table border size.</param>
		/// <param name="width">integer or string of an percent</param>
		public virtual void table(int border, System.String width)
		{
			println("\n<TABLE BORDER=\"" + border + "\"" + " WIDTH=\"" + width + "\"" + ">");
		}

		/// <summary>
		/// "Writes an begin table element to the file.
		/// </summary>
		public virtual void table()
		{
			// Defaults are no border and full page width.
			table(0, "100%");
		}
		
		/// <summary>
		/// Writes an end table element to the file.
		/// </summary>
		public virtual void tableEnd()
		{
			println("</TABLE>");
		}

		/// <summary>
		/// Writes an begin table row element to the file.
		/// </summary>
		public virtual void tr()
		{
			println("<TR>");
		}

		/// <summary>
		/// Writes an end table row element to the file.
		/// </summary>
		public virtual void trEnd()
		{
			println("</TR>");
		}

		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void td()
		{
			print("<TD>");
		}

		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdNowrap()
		{
			print("<TD NOWRAP>");
		}
		
		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdWidth(System.String width)
		{
			print("<TD WIDTH=\"" + width + "\">");
		}

		/// <summary>
		/// Writes an end table data element to the file.
		/// </summary>
		public virtual void tdEnd()
		{
			println("</TD>");
		}

		/// <summary>
		/// Writes an link element to the file.
		/// </summary>
		public virtual void link(System.String str)
		{
			// str is placed inside the tag as is, so it must hold the complete attribute list.
			println("<LINK " + str + ">");
		}

		/// <summary>
		/// Writes a start of the comment.
		/// </summary>
		public virtual void commentStart()
		{
			// commentStart uses print and commentEnd uses println, so comment text can follow on
			// the same line and what comes after the comment starts on a new line.
			print("<!-- ");
		}

		/// <summary>
		/// Writes a close the comment. The close of comment string is followed by new line.
		/// </summary>
		public virtual void commentEnd()
		{
			println("-->");
		}
		
		/// <summary>
		/// Writes an begin table row element to the file.
		/// </summary>
		public virtual void trBgcolorStyle(System.String color, System.String stylename)
		{
			println("<TR BGCOLOR=\"" + color + "\" CLASS=\"" + stylename + "\">");
		}

		/// <summary>
		/// Writes an begin table row element to the file.
		/// </summary>
		public virtual void trBgcolor(System.String color)
		{
			println("<TR BGCOLOR=\"" + color + "\">");
		}
		
		/// <summary>
		/// Writes an begin table row element to the file.
		/// </summary>
		public virtual void trAlignVAlign(System.String align, System.String valign)
		{
			println("<TR ALIGN=\"" + align + "\" VALIGN=\"" + valign + "\">");
		}
		
		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdColspan(int i)
		{
			// The colspan value is an int, so it is written without quotes.
			print("<TD COLSPAN=" + i + ">");
		}
		
		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdBgcolorStyle(System.String color, System.String stylename)
		{
			print("<TD BGCOLOR=\"" + color + "\" CLASS=\"" + stylename + "\">");
		}

		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdColspanBgcolorStyle(int i, System.String color, System.String stylename)
		{
			print("<TD COLSPAN=" + i + " BGCOLOR=\"" + color + "\" CLASS=\"" + stylename + "\">");
		}

		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdAlign(System.String align)
		{
			print("<TD ALIGN=\"" + align + "\">");
		}

		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdVAlignClass(System.String align, System.String stylename)
		{
			print("<TD VALIGN=\"" + align + "\" CLASS=\"" + stylename + "\">");
		}
				
		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdVAlign(System.String valign)
		{
			print("<TD VALIGN=\"" + valign + "\">");
		}

		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdAlignVAlign(System.String align, System.String valign)
		{
			print("<TD ALIGN=\"" + align + "\" VALIGN=\"" + valign + "\">");
		}

		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdAlignRowspan(System.String align, int rowspan)
		{
			print("<TD ALIGN=\"" + align + "\" ROWSPAN=" + rowspan + ">");
		}

		/// <summary>
		/// Writes an begin table data element to the file.
		/// </summary>
		public virtual void tdAlignVAlignRowspan(System.String align, System.String valign, int rowspan)
		{
			print("<TD ALIGN=\"" + align + "\" VALIGN=\"" + valign + "\" ROWSPAN=" + rowspan + ">");
		}
		
		/// <summary>
		/// Writes an begin blockquote element to the file.
		/// </summary>
		public virtual void blockquote()
		{
			println("<BLOCKQUOTE>");
		}
		
		/// <summary>
		/// Writes an end blockquote element to the file.
		/// </summary>
		public virtual void blockquoteEnd()
		{
			println("</BLOCKQUOTE>");
		}
		
		/// <summary>
		/// Called to get the html begin code string.
		/// </summary>
		public virtual System.String getCode()
		{
			return "<CODE>";
		}
		
		/// <summary>
		/// Called to get the html end code string.
		/// </summary>
		public virtual System.String getCodeEnd()
		{
			return "</CODE>";
		}
		
		/// <summary>
		/// Writes an start noframe element to the file.
		/// </summary>
		public virtual void noFrames()
		{
			println("<NOFRAMES>");
		}
		
		/// <summary>
		/// Writes an close noframe element to the file.
		/// </summary>
		public virtual void noFramesEnd()
		{
			println("</NOFRAMES>");
		}
		
		/// <summary>
		/// Called to write out the source start HTML.
		/// </summary>
		public virtual void source()
		{
			println("<SOURCE>");
		}
		
		/// <summary>
		/// Called to write out the source end HTML.
		/// </summary>
		public virtual void sourceEnd()
		{
			println("</SOURCE>");
		}

		/// <summary>
		/// Called to write out the script start HTML.
		/// </summary>
		public virtual void script()
		{
			println("<SCRIPT>");
		}
		
		/// <summary>
		/// Called to write out the script end HTML.
		/// </summary>
		public virtual void scriptEnd()
		{
			println("</SCRIPT>");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static System.String urlsep;	
		static HtmlWriter()
		{
			// %3F is the percent-encoded form of '?', so a URL built with it keeps the character
			// as data instead of starting a query string.
			urlsep = "%3F";
		}
	}
}
