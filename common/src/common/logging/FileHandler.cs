/*
 * Writes log records to a file named by a pattern, with settings taken from logging properties
 * keyed by the handler's type name or from constructor arguments. Each constructor that has a
 * pattern stores it with a size limit and a file count, then calls initialize. initialize swaps
 * '/' for the platform separator and picks a mode from the '%g' placeholder, the limit and the
 * count. In cycling mode, cycle moves to the next numbered file, wrapping at count, and clears or
 * creates it.
 */
using System;
using com.selrorex.common;
using com.selrorex.common.logging;
using System.IO;
using java.io;
using java.lang;
using java.util;
using StringBuffer = java.lang.StringBuffer;
using LLException = com.selrorex.common.LLException;

namespace com.selrorex.common.logging
{
public partial class FileHandler:Handler
{
	private System.String pattern;
	/// <summary>
	/// 0 means no size limit; initialize forces 0 whenever cycling is off.
	/// </summary>
	public int limit;
	private int count = 1;
	/// <summary>
	/// Text before and after '%g', set only in cycling mode; cycle joins the two around the cycle
	/// number.
	/// </summary>
	private System.String firstPart;
	private System.String lastPart;
	public bool cycling;
	public java.io.File file;
	private int currentCycle;
	/// <summary>
	/// NONE or XMLFORMAT; cycle writes an XML header into a reused file only when this is 2.
	/// </summary>
	public int formatter;
	public const int NONE = 0;
	public const int XMLFORMAT = 2;
	public static System.String HANDLER_NAME = "com.selrorex.common.logging.FileHandler";
	private System.String handlerName;

	/// <summary>
	/// Keys start with the runtime type name, so IncidentHandler reads its own settings. With no
	/// pattern property the constructor returns before initialize, and file stays null.
	/// </summary>
	public FileHandler():base()
	{
		pattern = LogManager.getLogManager().getProperty(new StringBuffer().append(getHandlerName()).append(".pattern").toString());
		if (pattern == null)
		{
			System.Console.Out.WriteLine(new StringBuffer().append("File handler property \"").append(getHandlerName()).append(".pattern\" not found! File handler is disabled").toString());
			return ;
		}
		System.String lString = LogManager.getLogManager().getProperty(new StringBuffer().append(getHandlerName()).append(".limit").toString());
		if (lString != null) {
			limit = java.lang.Integer.parseInt(lString.Trim());
		}
		else {
			limit = 0;
		}
		System.String cString = LogManager.getLogManager().getProperty(new StringBuffer().append(getHandlerName()).append(".count").toString());
		if (cString != null) {
			count = java.lang.Integer.parseInt(cString.Trim());
		}
		else {
			count = 1;
		}
		initialize();
	}
	
	/// <summary>
	/// Limit and count are read from the FileHandler keys whatever the runtime type.
	/// </summary>
	public FileHandler(System.String pattern):base()
		{
			this.pattern = pattern;
			System.String lString = LogManager.getLogManager().getProperty(new StringBuffer().append("com.selrorex.common.logging.FileHandler").append(".limit").toString());
			if (lString != null) {
				limit = java.lang.Integer.parseInt(lString.Trim());
			}
			else {
				limit = 0;
			}
			System.String cString = LogManager.getLogManager().getProperty(new StringBuffer().append("com.selrorex.common.logging.FileHandler").append(".count").toString());
			if (cString != null) {
				count = java.lang.Integer.parseInt(cString.Trim());
			}
			else {
				count = 1;
			}
			initialize();
		}//end FileHandler
	
	public FileHandler(System.String pattern, int limit, int count):base()
		{
			this.pattern = pattern;
			this.limit = limit;
			this.count = count;
			initialize();
		}//end FileHandler

	//When output exceeds limit, cycle to next file
	public virtual void  cycle()
		{
					
			// With count 3 the numbers run 1, 2, 0, 1. Pattern 'app%g.log' gives firstPart 'app'
			// and lastPart '.log', so number 2 opens 'app2.log'.
			this.currentCycle++;
			if (currentCycle >= count) {
				currentCycle = 0;
			}
			try
			{	
				//prepare setting for next cycle - go back to beginning
				this.file = new java.io.File(firstPart+Integer.toString(currentCycle)+lastPart);
				bool fileExists;
				lock(this)
				{
					fileExists = file.exists();
					if (fileExists)
					{
						// FileWriter truncates the existing file, discarding the previous round's
						// records; the XML declaration and DOCTYPE are then written only in XML
						// mode.
						java.io.FileWriter fileWriter = new java.io.FileWriter(this.file);
						if (this.formatter == 2)
						{
							java.io.BufferedWriter writer = new java.io.BufferedWriter(fileWriter);
							writer.write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"no\"?>");
							writer.newLine();
							writer.write("<!DOCTYPE log SYSTEM \"logger.dtd\">");
							writer.newLine();
							writer.flush();
						}
						fileWriter.close();
					}
					else
					{
						java.io.FileOutputStream fileStream = new java.io.FileOutputStream(this.file);
						fileStream.close();
					}
				}
			}
			catch (java.io.IOException e)
			{
				e.printStackTrace();
				System.Console.Out.WriteLine(new StringBuffer().append("!!!Can't log to file \"").append(this.file.getAbsolutePath()).append("\". Log to file is disabled for this logger.").toString());
				this.file = null;
			}
		}//end cycle
	
	public virtual int getFormatter()
	{
		return this.formatter;
	}
	
	public virtual System.String getHandlerName()
	{
		// Cached on first use; GetType returns the runtime class, so each subclass gets its own
		// name.
		if (this.handlerName == null)
		{
			this.handlerName = GetType().FullName;
		}
		return handlerName;
	}
	
	//Create fully qualified filenames for cycling
	private void  initialize()
		{
			java.lang.StringBuffer tempStringBuffer;
			tempStringBuffer = new java.lang.StringBuffer();
			java.util.StringTokenizer tempStringTokenizer;
			// Delimiters come back as tokens, so each '/' can be swapped: 'logs/app%g.log' becomes
			// 'logs\app%g.log' where the separator is a backslash.
			tempStringTokenizer = new java.util.StringTokenizer(this.pattern, "/", true);
			System.String element;
			
			//make OS independent:  replace / with java.io.File.separator
			while (tempStringTokenizer.hasMoreTokens())
			{
				element = tempStringTokenizer.nextToken();
				if (element.Equals("/"))
					tempStringBuffer.append(java.io.File.separator);
				else
					tempStringBuffer.append(element);
			}
			this.pattern = tempStringBuffer.toString();
			// Without '%g' the pattern is the file name and any limit is dropped. With limit 0 or
			// count below 1, number 0 is used with no limit, as in 'app0.log'. Otherwise cycling
			// is on.
			int pos = pattern.IndexOf("%g");
			if (pos < 0) {
				//no variable filenames
				cycling = false;
				//access the base filename
				file = this.accessFile(pattern);
				if (limit > 0) {
					System.Console.Out.WriteLine(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("File Handler: *Warning* %g required in pattern to use specified file limit of ").append(limit).toString()).append(". Using file \"").toString()).append(file.getAbsolutePath()).toString()).append("\" with no size limit!").toString());
					limit = 0;
				}
			}
			else if (limit == 0) {
				//limit = 0 means no file size limit
				cycling = false;
				//use the base pattern for the filename
				file = this.accessFile(pattern.Substring(0, pos) + "0" + pattern.Substring(pos + 2));
				System.Console.Out.WriteLine(new StringBuffer().append(new StringBuffer().append("File Handler: *Warning* specified limit=0 disables cycling of output files. Using file \"").append(file.getAbsolutePath()).toString()).append("\" with no size limit!").toString());
			}
			else if (count < 1) {
				//no more than one file
				cycling = false;
				//this disables limit cycling to the next file
				limit = 0;
				//use the base pattern for the filename
				file = this.accessFile(pattern.Substring(0, pos) + "0" + pattern.Substring(pos + 2));
				System.Console.Out.WriteLine(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append(new StringBuffer().append("File Handler: *Warning* specified count of ").append(count).toString()).append("must be at least 1. Using file \"").toString()).append(file.getAbsolutePath()).toString()).append("\" with no size limit!").toString());
			}
			else {
				//cycling - % was found
				cycling = true;
				// '%g' is two characters long, so lastPart starts at pos + 2.
				firstPart = pattern.Substring(0, (System.Int32) (pos - 0));
				lastPart = pattern.Substring(pos + 2);
				//cycle through file names and open for writing (clear old content)
				initCurrentCycle();
			}
			// Always read under the FileHandler key. Only 'xmlformat', in any case and with
			// surrounding spaces, selects XML; any other value leaves the formatter as it is.
			System.String output =LogManager.getLogManager().getProperty(new StringBuffer().append("com.selrorex.common.logging.FileHandler").append(".formatter").toString());
			if (output != null && output.Trim().ToLower().Equals("xmlformat"))
				setFormatter(XMLFORMAT);
		}

	public virtual void  setFormatter(int newFormatter)
	{
		this.formatter = newFormatter;
	}
}
}
