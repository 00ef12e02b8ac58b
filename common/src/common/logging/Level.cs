/*
 * Named logging levels with numeric ranks, where a higher number is more severe. ALL and OFF sit
 * at the int extremes, so every record or no record passes. Levels are found by name through a
 * lazily built table or by exact number through lookup, and parse combines both for property
 * values.
 */
using System;
using com.selrorex.common.logging;
using java.io;
using java.util;

namespace com.selrorex.common.logging
{
public class Level:java.io.Serializable
{
	private new const long serialVersionUID = 4429970987261775798;
	public static System.String COPYRIGHT = "@selrorex Copyright 2003";
	
	public static Level ALL = new Level("ALL", int.MinValue);	//make a new ALL type, name it and give it a min value
	public static Level SEVERE = new Level("SEVERE", 1000);
	public static Level WARNING = new Level("WARNING", 925);
	public static Level INFO = new Level("INFO", 800);
	public static Level CONFIG = new Level("CONFIG", 700);
	public static Level FINE = new Level("FINE", 500);
	public static Level FINER = new Level("FINER", 400);
	public static Level FINEST = new Level("FINEST", 300);
	public static Level OFF = new Level("OFF", int.MaxValue);
	
	private int intvalue;	
	private System.String stringValue;
	/// <summary>
	/// Built on the first getLevels call and keyed by the upper-case level names.
	/// </summary>
	private static Hashtable levels;
	
	public Level(System.String name, int value) {
		intvalue = value;
		stringValue = name;
	}
	
	public static Hashtable getLevels() {
		if (levels == null){
			levels = new Hashtable();
			levels.put("ALL", ALL);
			levels.put("SEVERE", SEVERE);
			levels.put("WARNING", WARNING);
			levels.put("INFO", INFO);
			levels.put("CONFIG", CONFIG);
			levels.put("FINE", FINE);
			levels.put("FINER", FINER);
			levels.put("FINEST", FINEST);
			levels.put("OFF", OFF);
		}
		return levels;
	}
	
	public int intValue() {
		return intvalue;
	}
    public static Level lookup(int param) {
        Level returnLevel = null;
        // Linear search for an exact value. A value with no level, such as 850, throws
        // IllegalArgumentException instead of returning the nearest level.
        Enumeration enumeration = getLevels().elements();
        while (enumeration.hasMoreElements()) {
            Level levelToCompare = (Level)enumeration.nextElement();
            if (levelToCompare.intvalue == param){
                return levelToCompare;
            }
        }
        throw new java.lang.IllegalArgumentException(param + " is not a valid level value");    
    }
    /// <summary>
    /// Level of a name (any case) or number, as written in the logging properties; null or
    /// unknown text gives INFO.
    /// </summary>
    public static Level parse(System.String name) {
        if (name == null) return INFO;
        Level level = (Level)getLevels().get(name.Trim().ToUpper());
        int value;
        // Names are tried first, then numbers: ' 500 ' gives FINE and 'warning' gives WARNING, but
        // a number with no level, such as '42', throws from lookup.
        if (level == null) level = int.TryParse(name.Trim(), out value) ? lookup(value) : INFO;
        return level;
    }
	public sealed override System.String ToString()
	{
		return stringValue;
	}

	public new virtual System.Object MemberwiseClone()
	{
		return base.MemberwiseClone();
	}
}
}
