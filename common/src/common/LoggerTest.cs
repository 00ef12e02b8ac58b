/*
 * Exercises a Logger held in the static field mytest: the constructor sends one message at each
 * level between entering and exiting calls, and main sends a severe message between its own
 * entering and exiting calls. Both do nothing when mytest is null.
 */
using System;

namespace com.selrorex.common
{
	/// <summary>
	/// Summary description for LoggerTest.
	/// </summary>
	public class LoggerTest
	{
		public LoggerTest()
		{
			{
                // mytest is declared without an initializer here, so this guard keeps the calls
                // off a null reference.
                if (mytest != null)
                {
                    System.Console.Out.WriteLine("inside LoggerTest");
                    mytest.entering("LoggerTester", "LoggerTest()");
                    mytest.fine("LoggerTest()");
                    // The three-argument forms are called next to the one-argument forms so both
                    // overloads of each level get exercised.
                    mytest.fine("test", "test", "testing fine");
                    mytest.finer("test", "test", "testing finer");
                    mytest.finer("test");
                    mytest.finest("test", "test", "testing finest");
                    mytest.finest("test");
                    mytest.config("test config");
                    mytest.info("test info");
                    mytest.info("test", "test", "testing info");
                    mytest.warning("test warning");
                    mytest.warning("test", "test", "testing warning");
                    mytest.severe("test message");
                    mytest.exiting("LoggerTester", "LoggerTest()");
                }
			}
		}

		public static void  main(String[] args)
		{
			// Forces the static constructor of ObjectImpl to run before any logging call.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(com.ms.vjsharp.lang.ObjectImpl).TypeHandle);

            if (mytest != null)
            {
                mytest.entering("LoggerTester", "main()");
                mytest.severe("test message");
                mytest.exiting("LoggerTester", "main()");
            }
			com.ms.vjsharp.util.Utilities.cleanupAfterMainReturns();
		}
		
		static com.selrorex.common.logging.Logger mytest;
        
        [com.ms.vjsharp.cor.JavaFlags(25)] 
		public static System.String COPYRIGHT = com.ms.vjsharp.lang.StringImpl.valueOf((char) 169) + " Example Software Inc. 1990-2003\nALL RIGHTS RESERVED.";
	}
}
