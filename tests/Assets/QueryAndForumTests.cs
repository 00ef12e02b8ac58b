using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using com.selrorex.logidex.plugins.core;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls;
using com.selrorex.VSAddIn.AssetUserAddIn.Controls.Forms;
using com.selrorex.VSAddIn.AssetUserAddIn.Core;
using LibraryAPI = com.selrorex.library.stubs.LibraryAPI;
using Xunit;

namespace Tests.Assets
{
    // Jobs D3 (a standard query opened from the Explorer, edited on its tabs and saved) and E6 (the forum form).
    [Collection("AddIn")]
    public class QueryAndForumTests
    {
        readonly AddInFixture f;
        public QueryAndForumTests(AddInFixture f) { this.f = f; }

        [Fact] // D3
        public void EditAndSaveAStandardQuery()
        {
            string urn = "urn:selrorex:TAQ:seed-1";
            f.Ui(() =>
            {
                f.Select(n => n.Tag is AssetQueryIdentifierWrapper && ((AssetQueryIdentifierWrapper)n.Tag).getURN() == urn);
                f.Explorer.LibraryTreeCtrl_DoubleClick(null, null);
                QueryInfoTabCtrl query = (QueryInfoTabCtrl)f.Info.FindPage(urn, PageType.ASSET_QUERY_PAGE);
                object general = AddInFixture.Field<object>(query, "m_AQ_GeneralPage"), criteria = AddInFixture.Field<object>(query, "m_Q_ClassificationPage");
                TreeView nfrs = AddInFixture.Field<TreeView>(AddInFixture.Field<object>(criteria, "nfrSetEditor"), "treeViewNFR");
                // Waits until the general page has loaded its info and the criteria tree has
                // nodes. Editing earlier would act on empty controls.
                f.WaitFor(() => ((ITabPage)general).GetInfo() != null && nfrs.Nodes.Count > 0);
                AddInFixture.Field<LabelTextControl>(general, "m_descControl").ValueTextBox.Text = "Currency parts, edited";
                nfrs.Nodes.Cast<TreeNode>().Single(n => n.Text == "asset-type").Nodes.Cast<TreeNode>().Single(n => n.Text == "Component").Checked = true;
                object notes = AddInFixture.Field<object>(query, "m_Q_HistoryPage");
                Crownwood.Magic.Controls.TabControl tabs = AddInFixture.Field<Crownwood.Magic.Controls.TabControl>(query, "m_TabCtrl");
                // The notes tab is selected before Add is clicked.
                tabs.SelectedTab = tabs.TabPages.Cast<Crownwood.Magic.Controls.TabPage>().Single(t => t.Control == notes);
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(notes, "m_btAdd"));
                // The note holder created by Add is the first entry of the list to save.
                AddInFixture.Field<TextBox>(((System.Collections.ArrayList)AddInFixture.Field<System.Collections.ArrayList>(notes, "m_noteHoldersToSave"))[0], "m_textBox").Text = "Checked with the team";
                // One Save stores the description, the criterion and the note together.
                AddInFixture.Click(AddInFixture.Field<LLToolBarButton>(query, "m_btSave"));
            });
            LibraryAPI.AssetQuery stored = f.Server.Server.Store.Queries[urn];
            Assert.Equal("Currency parts, edited", stored.iv_description);
            Assert.Equal(new[] { "Component" }, ((LibraryAPI.EnumClassifierCriteria)stored.iv_NFRs.Single(c => c.iv_name == "asset-type")).iv_selectedValues);
            Assert.Equal("Checked with the team", f.Server.Server.Store.Notes[urn].Single().iv_text);
        }

        [Fact] // E6
        public void DiscussWritesTheLoggedInForumForm()
        {
            string urn = "urn:selrorex:asset:LIB-1:A-1001";
            // One second of slack, so a file written in the same second still passes the >=
            // comparison.
            DateTime before = DateTime.Now.AddSeconds(-1);
            f.Ui(() =>
            {
                f.Select(n => n.Tag is DisplayAssetWrapper && ((DisplayAssetWrapper)n.Tag).getURN() == urn);
                f.Explorer.LibraryTreeCtrl_Discuss_Asset(null, null);
            });
            // Single requires exactly one forum page written since the test started.
            FileInfo page = new DirectoryInfo(ApplicationTempFolder.GetInstance().GetApplicationTempPath()).GetFiles("launchForum.html", SearchOption.AllDirectories).Single(p => p.LastWriteTime >= before);
            string html = File.ReadAllText(page.FullName);
            Assert.Equal("http://" + f.Server.Host + "/selrorex/application/access/launchForum.aspx", Regex.Match(html, "<form action=\"([^\"]*)\" method='POST'>").Groups[1].Value);
            var posted = Regex.Matches(html, "<input type=hidden name='([^']*)' value=\"([^\"]*)\">").Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
            // Checks both the order of the hidden fields and their values.
            Assert.Equal(new[] { "libraryName=Demo Library", "accountName=alice", "accountPassword=alice", "assetURN=" + urn, "process=login" }, posted.Select(p => p.Key + "=" + p.Value));
            // The form as the browser posts it: the server's forum page shows the asset's discussion.
            using (var web = new System.Net.WebClient())
            {
                var fields = new System.Collections.Specialized.NameValueCollection();
                // The values are HTML-encoded in the page, so they are decoded before being posted
                // the way a browser would post them.
                foreach (var p in posted) fields.Add(p.Key, System.Net.WebUtility.HtmlDecode(p.Value));
                Assert.Contains("Discussion: Currency Converter 1.0", System.Text.Encoding.UTF8.GetString(web.UploadValues(Regex.Match(html, "<form action=\"([^\"]*)\"").Groups[1].Value, fields)));
            }
        }
    }
}
