/*
 * Adds a numeric score and a serialized scoring payload to AssetQueryResultAsset for model-based
 * query results. ToString prints the score alongside the inherited name, version, URN and
 * membership.
 */
namespace com.selrorex.external.library
{
	using System;
	
	public class ModelBasedQueryResultAsset : AssetQueryResultAsset
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		/// <summary>
		/// Stored and returned as the same array reference, so later changes the caller makes to
		/// the array show through.
		/// </summary>
		public sbyte[] iv_scoringInfo;
		/// <summary>
		/// Defaults to 0 until setScore is called.
		/// </summary>
		public int iv_score;

		public virtual int getScore()
		{
			return iv_score;
		}

		public virtual void  setSerializedScoringInfo(sbyte[] scoringInfo)
		{
			iv_scoringInfo = scoringInfo;
		}

		public virtual sbyte[] getSerializedScoringInfo()
		{
			return iv_scoringInfo;
		}

		public ModelBasedQueryResultAsset()
		{
		}

		public virtual void  setScore(int score)
		{
			iv_score = score;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();

			buffer.append("TCSResultAsset").append("\n Name: ").append(((AssetQueryResultAsset) this).getName()).append("\n Version: ").append(((AssetQueryResultAsset) this).getVersion()).append("\n Score: ").append(getScore()).append("\n URN: ").append(((AssetQueryResultAsset) this).getURN()).append("\n ResultAndSelectedMembership: ").append(((AssetQueryResultAsset) this).getResultAndSelectedMembership());
			return buffer.ToString();
		}
	}
}
