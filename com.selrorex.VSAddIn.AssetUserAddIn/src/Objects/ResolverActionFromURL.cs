/*
 * Maps a URL to an Action by looking for known page names as case-sensitive substrings anywhere in
 * the string.
 */
using System;
using java.util;
using java.io;
using com.selrorex.external.library;
using com.selrorex.logidex.plugins.core;

namespace com.selrorex.VSAddIn.AssetUserAddIn.Objects
{
	/// <summary>
	/// Summary description for ResolverActionFromURL.
	/// </summary>
	public class ResolverActionFromURL
	{
		public const string COPYRIGHT = "Copyright (c) 2003 SelroRex, Inc. All Rights Reserved.";

		public enum Action
		{
			AddICToModelBasedQuery			= 1,
			DRMQuery						= 2,
			AssetSearch						= 3,

			ActionUnspecified				= -1
		}

		private ResolverActionFromURL()
		{
			//empty constructor
		}
		public static ResolverActionFromURL.Action ResolveActionFromURL(string URL)
		{
            // Groups are tested in order and the first match wins, so a URL holding names from two
            // groups resolves to the earlier one. For example, ".../msearch.do?x=1" misses the
            // first group and returns AssetSearch. A null URL throws on IndexOf, and a URL with no
            // match returns ActionUnspecified.
            if (URL.IndexOf("AddICFToTCS.jsp") != -1
                || URL.IndexOf("AddICFToTCS.aspx") != -1
                || URL.IndexOf("shop.do") != -1)
			{
				return ResolverActionFromURL.Action.AddICToModelBasedQuery;
			}
            else if (URL.IndexOf("b_asset_search_ic.jsp") != -1
                || URL.IndexOf("b_asset_search_ic.aspx") != -1
                || URL.IndexOf("msearch.do") != -1)
			{
				return ResolverActionFromURL.Action.AssetSearch;
			}
            else if (URL.IndexOf("b_drm_query.jsp") != -1
                || URL.IndexOf("b_drm_query.aspx") != -1
                || URL.IndexOf("page_search.do") != -1)
			{
				return ResolverActionFromURL.Action.DRMQuery;
			}
			else	
			{
				return ResolverActionFromURL.Action.ActionUnspecified;
			}
		}// end of ResolveActionFromURL method
	}// end of ResolverActionFromURL class
}
