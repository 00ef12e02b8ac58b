/*
 * Extends SelectedAsset with a numeric score and a serialized scoring byte array for model-based
 * queries. ToString prints the inherited fields together with the score.
 */
namespace com.selrorex.external.library
{
	using System;
	
	public class ModelBasedQuerySelectedAsset : SelectedAsset
	{
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static String COPYRIGHT;
		public int iv_score;
		public sbyte[] iv_scoringInfo;

		public virtual int getScore()
		{
			return iv_score;
		}

		/// <summary>
		/// Fills the inherited name, version, URN and id through SelectedAsset's setters. The score
		/// stays 0 and the scoring info stays null.
		/// </summary>
		public ModelBasedQuerySelectedAsset(System.String name, System.String version, System.String urn, System.String id)
		{
			((SelectedAsset) this).setName(name);
			((SelectedAsset) this).setVersion(version);
			((SelectedAsset) this).setURN(urn);
			((SelectedAsset) this).setId(id);
		}

		public ModelBasedQuerySelectedAsset()
		{
		}

		public virtual void  setSerializedScoringInfo(sbyte[] scoringInfo)
		{
			iv_scoringInfo = scoringInfo;
		}

		public virtual sbyte[] getSerializedScoringInfo()
		{
			return iv_scoringInfo;
		}

		public virtual void  setScore(int score)
		{
			iv_score = score;
		}

		public override System.String ToString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();

			// The score is printed after the inherited fields, including the isValid flag; the
			// scoring bytes are not printed.
			buffer.append("TCSSelectedAsset").append("\n Name: ").append(((SelectedAsset) this).getName()).append("\n Version: ").append(((SelectedAsset) this).getVersion()).append("\n URN: ").append(((SelectedAsset) this).getURN()).append("\n id: ").append(((SelectedAsset) this).getId()).append("\n isValid: ").append(((SelectedAsset) this).isValid()).append("\n Score: ").append(getScore());
			return buffer.ToString();
		}
	}
}
