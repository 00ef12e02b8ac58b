/*
 * Gathers asset functions and function mappings from mapping engines into two vectors and writes
 * each vector to its own file as one Java-serialized object. The constructor creates the vectors
 * and recreates both files empty. The concat methods are then called once per engine, each passing
 * that engine's items to CommonUtils.addAll together with al or am. writeOutFiles comes last and
 * serializes al into the function file and am into the mapping file. The vectors are created only
 * in the constructor, so one instance gathers items from every engine passed to it.
 */
using com.selrorex.common;
using com.selrorex.common.fileio;
using com.selrorex.common.logging;

namespace com.selrorex.tools.mapping
{
	/// <summary>
	/// Contains a set of Utility methods to aid the
	/// javaMapper in publishing the reference model.
	/// Collects asset functions and function mappings and
	/// writes them out to two files.
	/// </summary>
	public class PublishHelper
	{
		/// <summary>
		/// Determines the copyright of this file...
		/// </summary>
		public static string COPYRIGHT = "Copyright (c) 2003 Example Corp., All rights reserved.";

		/// <summary>
		/// Used by the system to report progress and error messages.
		/// </summary>
		private static Logger logger = Logger.getLogger("com.selrorex.tools.mapping.PublishHelper");

		/// <summary>
		/// These are the two output files and the vectors whose contents go to them: al goes to
		/// ivConcatFunctionFile and am to ivConcatFunctionMappingFile.
		/// </summary>
		public java.io.File ivConcatFunctionFile;
		public java.io.File ivConcatFunctionMappingFile;
		public java.util.Vector al;
		public java.util.Vector am;

		/// <summary>
		/// Creates the two (empty) output files, replacing any existing ones.
		/// </summary>
		public PublishHelper(java.io.File concatFunctionFile, java.io.File concatFunctionMappingFile)
		{
			// InitBlock first nulls all four fields; the constructor then sets the vectors here
			// and the files at the end.
			InitBlock();
			logger.entering("PublishHelper", "PublishHelper(File,File)");

			al = new java.util.Vector();
			am = new java.util.Vector();

			if (concatFunctionFile == null)
				logger.warning("Function file is null");
			else
				logger.finer("concatFunctionFile: " + concatFunctionFile.getAbsolutePath());

			if (concatFunctionMappingFile == null)
				logger.warning("Function Mapping file is null");
			else
				logger.finer("concatFunctionMappingFile: " + concatFunctionMappingFile.getAbsolutePath());

			// When the create call reports false, the existing file is deleted and created again
			// so output starts from an empty file. Both results are only logged, so construction
			// continues whatever they are.
			if (!FileUtils.createFileUtils().createNewFile(concatFunctionFile))
			{
				bool success = concatFunctionFile.delete();
				logger.finer("deleting :" + concatFunctionFile.getAbsolutePath() + " Delete Success :" + success);
				bool created = FileUtils.createFileUtils().createNewFile(concatFunctionFile);
				logger.finer("creating new file :" + concatFunctionFile.getAbsolutePath() + " Create Success :" + created);
			}

			if (!FileUtils.createFileUtils().createNewFile(concatFunctionMappingFile))
			{
				bool success = concatFunctionMappingFile.delete();
				logger.finer("deleting :" + concatFunctionMappingFile.getAbsolutePath() + " Delete Success :" + success);
				bool created = FileUtils.createFileUtils().createNewFile(concatFunctionMappingFile);
				logger.finer("creating new file :" + concatFunctionMappingFile.getAbsolutePath() + " Delete Success :" + created);
			}

			ivConcatFunctionFile = concatFunctionFile;
			ivConcatFunctionMappingFile = concatFunctionMappingFile;

			logger.exiting("PublishHelper", "PublishHelper(File,File)");
		}

		public virtual void concatAssetFunctions(MappingEngine me)
		{
			logger.entering("PublishHelper", "concatAssetFunctions(MappingEngine)");

			if (me == null)
				logger.warning("Mapping Engine is null");

			java.util.Collection assetFns = me.getAssetFunctionsForPublish();

			// A null or empty result leaves al as it is and returns early.
			if (assetFns == null || assetFns.size() == 0)
			{
				logger.finer("No assetFunctions to add");
				logger.exiting("PublishHelper", "concatAssetFunctions(MappingEngine)");
				return ;
			}

			com.selrorex.common.CommonUtils.create().addAll(al, assetFns);

			logger.exiting("PublishHelper", "concatAssetFunctions(MappingEngine)");
		}

		public virtual void concatFunctionMappings(MappingEngine me)
		{
			logger.entering("PublishHelper", "concatFunctionMappings(MappingEngine me)");

			if (me == null)
				logger.warning("Mapping Engine is null");

			// The controller is cast to FunctionMappingInfoController to reach
			// getFunctionMappingInfosForPublish; a null or empty result leaves am unchanged.
			java.util.Collection fnMappings =
                ((FunctionMappingInfoController)me.getFunctionMappingInfoController()).getFunctionMappingInfosForPublish();
			;

			if (fnMappings == null || fnMappings.size() == 0)
			{
				logger.finer("No function mappings to add");
				logger.exiting("PublishHelper", "concatFunctionMappings(MappingEngine me)");
				return ;
			}

			com.selrorex.common.CommonUtils.create().addAll(am, fnMappings);

			logger.exiting("PublishHelper", "concatFunctionMappings(MappingEngine me)");
		}

		/// <summary>
		/// Writes from:
		///
		/// al.. Asset Functions
		/// am.. Function Mappings
		///
		/// hence the names of the files: concatFunctionFile, and concatFunctionMappingFile.
		/// </summary>
		public virtual void writeOutFiles()
		{

			logger.entering("PublishHelper", "writeOutFiles()");

			// Missing files only raise warnings; writing goes ahead regardless.
			if (!ivConcatFunctionFile.exists())
				logger.warning("ivConcactFunctionFile doesnt exist at :" + ivConcatFunctionFile.getAbsolutePath());
			if (!ivConcatFunctionMappingFile.exists())
				logger.warning("ivConcactFunctionMappingFile doesnt exist at :" + ivConcatFunctionMappingFile.getAbsolutePath());

			// Each file receives a single writeObject call holding the whole vector, so a reader
			// must read one object and cast it to a Vector. Its elements must be serializable for
			// the write to succeed.
			java.io.FileOutputStream fout = new java.io.FileOutputStream(ivConcatFunctionFile);
			java.io.ObjectOutput s = new java.io.ObjectOutputStream(fout);
			s.writeObject(al);
			s.flush();
			s.close();

			java.io.FileOutputStream fo = new java.io.FileOutputStream(ivConcatFunctionMappingFile);
			java.io.ObjectOutput so = new java.io.ObjectOutputStream(fo);
			so.writeObject(am);
			so.flush();
			so.close();
			logger.exiting("PublishHelper", "writeOutFiles()");
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		private void InitBlock()
		{
			ivConcatFunctionFile = null;
			ivConcatFunctionMappingFile = null;
			al = null;
			am = null;
		}
	}
}
